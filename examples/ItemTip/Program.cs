/*
 * Builds a client with one soul-chain row for position 0 and one maximum row, then prints three
 * tips to the console. The first is an item with its sword definition alone. The second is the
 * same item compared with a second sword, with colouring on. The third is a definition with no
 * item.
 */
using System;
using System.Collections.Generic;
using InterMsg;

namespace ItemTip
{
	static class Program
	{
		static void Main ()
		{
			InterClient client = new InterClient ();
			client.mMainCharacter.mID = 7;
			client.mMainCharacter.mJob = 100;
			client.SetLingHunSuoLianDefList (new List<LingHunSuoLianDef> {
				new LingHunSuoLianDef { selfPos = 0, needName = "项链" },
			});
			client.SetLingHunSuoLianMaxDefList (new List<LingHunSuoLianMaxDef> {
				new LingHunSuoLianMaxDef { group = 4, flag = 101, valueDic = { [0] = 200 } },
			});

			// Type id 100 is kind 1 and position 0, so InterItemDef.IsWeapon holds for it.
			InterItemDef sword = new InterItemDef { mTypeID = 100, SubType = 11003, mDC = 2, mDCMax = 8, mLuck = 1, mAntiMagic = 3, mDesp2 = "上古神器" };
			InterItem item = new InterItem { mTypeID = 100, mLuck = 2, mAddDC = 1, rankAttrFlag = 1101, rankValue = 150, activeFlag = 1 };
			item.mExtraAttr.Add ((int)InterItemExtraInfo.ExtraType.eEIT_HP, "40");

			InterItemDef otherSword = new InterItemDef { mTypeID = 100, mDC = 3, mDCMax = 12 };
			InterItem other = new InterItem { mTypeID = 100, mLuck = 4 };

			// Target -1 makes the tip read the item's mWashPray fields.
			Console.WriteLine ("Plain:\n" + client.tip_make_item (item, sword, null, null, false, -1));
			Console.WriteLine ("\nCompared:\n" + client.tip_make_item (item, sword, other, otherSword, true, -1));
			Console.WriteLine ("\nDefinition alone:\n" + client.tip_make_itemdef (new InterItemDef { SubType = 1001, mDesp2 = "神兵" }));
		}
	}
}
