/*
 * Checks how random extra attributes are ordered and formatted. Those the definition itself
 * carries, here attack since mDCMax is 1, come first in their own colour after the base lines. The
 * rest follow in a second colour with a + or a range.
 */
using InterMsg;
using Xunit;
using ExtraType = InterMsg.InterItemExtraInfo.ExtraType;

namespace InterMsg.Tests
{
	public class ExtraAttrTipTests
	{
		readonly InterClient client = TipClient.Create ();

		[Fact]
		public void MainAttributesFirstThenTheOthers ()
		{
			InterItem item = new InterItem ();
			item.mExtraAttr.Add ((int)ExtraType.eEIT_DC, "3");
			item.mExtraAttr.Add ((int)ExtraType.eEIT_DC_MAX, "9");
			item.mExtraAttr.Add ((int)ExtraType.eEIT_HP, "40");
			item.mExtraAttr.Add ((int)ExtraType.eEIT_CRIT, "125");
			item.mExtraAttr.Add ((int)ExtraType.eEIT_MC, "2");
			item.mExtraAttr.Add (42, "1");
			// DC and DC_MAX join into 3-9; crit 125 shows as 12.5%; MC without its MC_MAX shows
			// 2-?; key 42, which is no ExtraType, adds nothing.
			Assert.Equal (PromptString.cColorValueBaseNew + "攻击: 0-1[-]<br>[d80bd6]攻击: 3-9[-]<br>[00b1ff]生命值: +40[-]<br>[00b1ff]暴击率: +12.5%[-]<br>[00b1ff]魔法: 2-?[-]",
			              client.tip_make_item (item, new InterItemDef { mTypeID = 100, mDCMax = 1 }, null, null, false, -1));
		}

		[Fact]
		public void NoMainAttributeGivesNoLeadingBreak ()
		{
			InterItem item = new InterItem ();
			item.mExtraAttr.Add ((int)ExtraType.eEIT_HP, "40");
			item.mExtraAttr.Add ((int)ExtraType.eEIT_MC_MAX, "6");
			// A lone MC_MAX, being a high end, gives no line, and the empty definition has no stat
			// lines, so the tip starts at the HP line with no break.
			Assert.Equal ("[00b1ff]生命值: +40[-]", client.tip_make_item (item, new InterItemDef (), null, null, false, -1));
		}
	}
}
