/*
 * Checks the stat section of tip_make_item against exact strings. It covers the plain layout,
 * colouring against a contrast item, which wash-pray fields a target id reads, the luck or curse
 * line by item kind, the crit line and the plus-level bonus. Each test uses the client from
 * TipClient.Create, so 7 and 9 are the known targets.
 */
using InterMsg;
using Xunit;

namespace InterMsg.Tests
{
	public class EquipTipTests
	{
		const string B = PromptString.cColorValueBaseNew;
		const string A = PromptString.cColorValueAdv;
		/// <summary>
		/// Expected from Weapon and WeaponItem: attack 2 up to 8+1; luck 3+2-1=4, written 幸运+ on a
		/// weapon; HP 50 plus the wash-pray 20 under flag 10; anti-magic 3 out of 10 shown as 30%.
		/// </summary>
		const string Plain = B + "攻击: 2-9[-]<br>" + A + "幸运+4[-]<br>" + B + "生命值: 70[-]<br>" + B + "魔法躲避: 30%[-]";

		readonly InterClient client = TipClient.Create ();

		static InterItemDef Weapon ()
		{
			return new InterItemDef { mTypeID = 100, mDC = 2, mDCMax = 8, mLuck = 3, mCurse = 1, mMaxHp = 50, mAntiMagic = 3 };
		}

		static InterItem WeaponItem ()
		{
			return new InterItem { mTypeID = 100, mLuck = 2, mAddDC = 1, mWashPrayflags = 10, mWashPrayAdd = 20 };
		}

		[Fact]
		public void PlainLayout ()
		{
			InterItem contrast = new InterItem { mLuck = 1 };
			Assert.Equal (Plain, client.tip_make_item (WeaponItem (), Weapon (), null, null, false, -1));
			// The plain layout also holds with an empty contrast definition when colouring is off.
			Assert.Equal (Plain, client.tip_make_item (WeaponItem (), Weapon (), contrast, new InterItemDef (), false, -1));
			// It also holds with a null contrast definition, even when colouring is on.
			Assert.Equal (Plain, client.tip_make_item (WeaponItem (), Weapon (), contrast, null, true, -1));
		}

		[Fact]
		public void ComparedLayoutColoursEachLineAgainstTheContrast ()
		{
			InterItemDef contrastDef = new InterItemDef { mDCMax = 20, mMaxHp = 90, mAntiMagic = 3 };
			InterItem contrast = new InterItem { mLuck = 1 };
			// Attack 9 against 20 and HP 70 against 90 turn red, luck 4 against the contrast's 1
			// turns green, and equal anti-magic keeps its base colour.
			Assert.Equal ("[ff0000]攻击: 2-9[-]<br>[00ff00]幸运+4[-]<br>[ff0000]生命值: 70[-]<br>" + B + "魔法躲避: 30%[-]",
			              client.tip_make_item (WeaponItem (), Weapon (), contrast, contrastDef, true, -1));
			// A null contrast item gives the plain layout, even with a contrast definition and
			// colouring on.
			Assert.Equal (Plain, client.tip_make_item (WeaponItem (), Weapon (), null, contrastDef, true, -1));
			// Luck is set against the contrast's net luck: 10 + 1 - 0 beats 4, on weapon and armour.
			contrastDef.mLuck = 10;
			Assert.StartsWith ("[ff0000]攻击: 2-9[-]<br>[ff0000]幸运+4[-]", client.tip_make_item (WeaponItem (), Weapon (), contrast, contrastDef, true, -1));
			// On armour (position 1) the luck line uses a colon rather than +.
			Assert.Equal ("[ff0000]幸运: 3[-]", client.tip_make_item (new InterItem { mTypeID = 101 }, new InterItemDef { mLuck = 3 }, contrast, contrastDef, true, -1));
		}

		[Fact]
		public void WashPrayBonusIsReadByTarget ()
		{
			InterItemDef def = new InterItemDef { mDC = 1, mDCMax = 20 };
			InterItem item = new InterItem { mWashPrayflags = 0, mWashPrayAdd = 5, washprayflags = 1, washprayadd = 9 };
			// Target 7 is the main character, so mWashPrayflags 0 adds 5 to the low end; ghost 9
			// reads washprayflags 1, which adds 9 to the high end.
			Assert.Equal (B + "攻击: 6-20[-]", client.tip_make_item (item, def, null, null, false, 7));
			Assert.Equal (B + "攻击: 1-29[-]", client.tip_make_item (item, def, null, null, false, 9));
			item.mWashPrayflags = 12;
			// Flag 12 adds nothing to attack.
			Assert.Equal (B + "攻击: 1-20[-]", client.tip_make_item (item, def, null, null, false, -1));
		}

		[Fact]
		public void LuckLineFollowsTheItemKind ()
		{
			InterItemDef def = new InterItemDef { mLuck = 3 };
			// Kinds 2, 3 and 4 and the non-equipment id 0 give no luck line, so the tip is empty.
			foreach (int typeId in new[] { 200, 300, 400, 0 }) {
				Assert.Equal ("", client.tip_make_item (new InterItem { mTypeID = typeId }, def, null, null, false, -1));
			}
			Assert.Equal (A + "幸运: 3[-]", client.tip_make_item (new InterItem { mTypeID = 101 }, def, null, null, false, -1));
			def.mCurse = 5;
			// Curse 5 against luck 3 gives a 诅咒 line of 2, with no + even on a weapon.
			Assert.Equal (A + "诅咒: 2[-]", client.tip_make_item (new InterItem { mTypeID = 100 }, def, null, null, false, -1));
		}

		[Fact]
		public void CritLineOnlyForAPositiveRate ()
		{
			InterItemDef def = new InterItemDef ();
			Assert.Equal (A + "暴击率: 5[-]", client.tip_make_item (new InterItem { mCritRate = 5 }, def, null, null, false, -1));
			// A negative rate gives no line at all.
			Assert.Equal ("", client.tip_make_item (new InterItem { mCritRate = -5 }, def, null, null, false, -1));
		}

		[Fact]
		public void PlusBonusGoesOnTheLinesThatReadIt ()
		{
			// At plus level 3, mDCMax gains 2×3=6 to reach 14, and AntiPosion's 1×3 shows as 30%
			// of 10. The key Unread adds to no line.
			InterItemDef def = new InterItemDef { mDCMax = 8, mPlusAttr = { ["mDCMax"] = 2, ["AntiPosion"] = 1, ["Unread"] = 4 } };
			Assert.Equal (B + "攻击: 0-14[-]<br>" + B + "毒物躲避: 30%[-]",
			              client.tip_make_item (new InterItem { mPlusLevel = 3 }, def, null, null, false, -1));
		}
	}
}
