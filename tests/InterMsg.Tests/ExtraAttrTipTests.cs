using InterMsg;
using Xunit;

namespace InterMsg.Tests
{
	public class ExtraAttrTipTests
	{
		readonly InterClient client = TipClient.Create ();

		[Fact]
		public void MainAttributesFirstThenTheOthers ()
		{
			InterItem item = new InterItem ();
			item.mExtraAttr.Add (1, "3");
			item.mExtraAttr.Add (2, "9");
			item.mExtraAttr.Add (7, "40");
			item.mExtraAttr.Add (9, "125");
			item.mExtraAttr.Add (3, "2");
			item.mExtraAttr.Add (42, "1");
			Assert.Equal (PromptString.cColorValueBaseNew + "攻击: 0-1[-]<br>[d80bd6]攻击: 3-9[-]<br>[00b1ff]生命值: +40[-]<br>[00b1ff]暴击率: +12.5%[-]<br>[00b1ff]魔法: 2-?[-]",
			              client.tip_make_item (item, new InterItemDef { mTypeID = 100, mDCMax = 1 }, null, null, false, -1));
		}

		[Fact]
		public void NoMainAttributeGivesNoLeadingBreak ()
		{
			InterItem item = new InterItem ();
			item.mExtraAttr.Add (7, "40");
			item.mExtraAttr.Add (4, "6");
			Assert.Equal ("[00b1ff]生命值: +40[-]", client.tip_make_item (item, new InterItemDef (), null, null, false, -1));
		}
	}
}
