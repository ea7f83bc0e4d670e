/*
 * Checks the tail of the tip: the artifact description taken from mDesp2 and the soul-chain
 * section. The section shows whether the chain is active, its value and its maximum from the group
 * table, and the need line from the position table. Its wording is chosen by the target's job.
 */
using InterMsg;
using Xunit;

namespace InterMsg.Tests
{
	public class SoulChainTipTests
	{
		readonly InterClient client = TipClient.Create ();

		[Fact]
		public void ArtifactDescriptionEndsTheTip ()
		{
			InterItemDef def = new InterItemDef { mTypeID = 100, mHpRecover = 2, mDesp2 = "上古神器" };
			InterItem item = new InterItem { mTypeID = 100 };
			// A non-empty mDesp2 follows the stat lines after a <br>; an empty one adds nothing.
			Assert.Equal (PromptString.cColorValueBaseNew + "生命恢复: 2%[-]<br>上古神器", client.tip_make_item (item, def, null, null, false, -1));
			def.mDesp2 = "";
			Assert.Equal (PromptString.cColorValueBaseNew + "生命恢复: 2%[-]", client.tip_make_item (item, def, null, null, false, -1));
		}

		[Fact]
		public void ActivatedChainWithItsMaximumAndNeed ()
		{
			InterItemDef def = new InterItemDef { mTypeID = 100, SubType = 11003 };
			// In rankAttrFlag 3105, the element digit 3 gives 水属性 and flag 105 matches the maximum
			// row whose 300 shows as 30%. A rankValue of 125 shows as 12.50%, and position 0 picks
			// the 项链 row.
			InterItem item = new InterItem { mTypeID = 100, rankAttrFlag = 3105, rankValue = 125, activeFlag = 1 };
			Assert.Equal ("[fdf7dd][灵魂锁链[00ff00](已激活)[-]][-]\n[fcebc6]物理防御增加:12.50%(30%)[-]\n[fcebc6]激活需要:[0084FF]水属性[-]项链[-]",
			              client.tip_make_item (item, def, null, null, false, -1));
		}

		[Fact]
		public void JobOfTheTargetChoosesTheWording ()
		{
			InterItemDef def = new InterItemDef { mTypeID = 100, SubType = 11003 };
			// Flag 101 reads 最大魔攻增加 for job 101 (target 7) and 最大物攻增加 for job 100 (ghost 9). The
			// unknown target 5 gets the value with no label, and an inactive chain is shown in
			// grey.
			InterItem item = new InterItem { mTypeID = 100, rankAttrFlag = 1101, rankValue = 120 };
			Assert.Equal ("[fdf7dd][灵魂锁链[666666](未激活)[-]][-]\n[666666]最大魔攻增加:12%(20%)[-]\n[fcebc6]激活需要:[FFFF00]金属性[-]项链[-]",
			              client.tip_make_item (item, def, null, null, false, 7));
			Assert.Contains ("\n[666666]最大物攻增加:12%(20%)[-]\n", client.tip_make_item (item, def, null, null, false, 9));
			Assert.Contains ("\n[666666]12%(20%)[-]\n", client.tip_make_item (item, def, null, null, false, 5));
		}

		[Fact]
		public void NoTableRowLeavesTheMaximumAndNeedEmpty ()
		{
			InterItemDef def = new InterItemDef { mTypeID = 101, SubType = 11003 };
			InterItem item = new InterItem { mTypeID = 101, rankAttrFlag = 3105, rankValue = 125, activeFlag = 1 };
			// Position 1 has no row in either table, so the maximum's brackets are empty and the
			// need line is left blank.
			Assert.EndsWith ("\n[fcebc6]物理防御增加:12.50%()[-]\n", client.tip_make_item (item, def, null, null, false, -1));
		}

		[Fact]
		public void UnrolledChainShowsThePlaceholder ()
		{
			// An item with no chain roll shows the placeholder in place of values.
			Assert.Equal ("[fdf7dd][灵魂锁链][-]\n[fcebc6]?????[-]",
			              client.tip_make_item (new InterItem (), new InterItemDef { SubType = 1500 }, null, null, false, -1));
		}

		[Fact]
		public void DefinitionAloneGivesDescriptionAndPlaceholder ()
		{
			// SubType 1999 gives the uncoloured placeholder, while 2000 gives no chain section,
			// and with no mDesp2 that leaves the tip empty.
			Assert.Equal ("神兵<br>[fdf7dd][灵魂锁链][-]\n?????", client.tip_make_itemdef (new InterItemDef { SubType = 1999, mDesp2 = "神兵" }));
			Assert.Equal ("", client.tip_make_itemdef (new InterItemDef { SubType = 2000 }));
		}
	}
}
