/*
 * Holds an item definition's base stats and its per-level plus bonuses. It sorts a type id by
 * arithmetic alone: integer division by 100 gives the kind, and the remainder gives the equipment
 * position.
 */
using System.Collections.Generic;

namespace InterMsg
{
	/// <summary>
	/// An item's definition. A type id is kind × 100 + equipment position.
	/// </summary>
	public class InterItemDef
	{
		public int mTypeID;
		public int SubType;
		public int mDC;
		public int mDCMax;
		public int mMC;
		public int mMCMax;
		public int mSC;
		public int mSCMax;
		public int mAC;
		public int mACMax;
		public int mMAC;
		public int mMACMax;
		public int mLuck;
		public int mCurse;
		public int mMaxHp;
		public int mMaxMp;
		public int mMaxHpPres;
		public int mMaxMpPres;
		public int mAccuracy;
		public int mDodge;
		public int mAntiMagic;
		public int mAntiPoison;
		public int mHpRecover;
		public int mMpRecover;
		public int mPoisonRecover;
		public string mDesp2;
		// The bonus of one plus level, by attribute name.
		public Dictionary<string, int> mPlusAttr = new Dictionary<string, int>();

		const int cKindEquip = 1;
		const int cKindMagicEquip = 2;
		const int cKindGemStone = 3;
		const int cKindYuanShenEquip = 4;

		public static bool IsEquipment(int typeId)
		{
			// For example, 312 gives kind 3; any id from 0 to 99 gives kind 0, which is not
			// equipment.
			int kind = typeId / 100;
			return kind >= cKindEquip && kind <= cKindYuanShenEquip;
		}

		public static bool IsMagicEquipment(int typeId)
		{
			return typeId / 100 == cKindMagicEquip;
		}

		public static bool IsGemStone(int typeId)
		{
			return typeId / 100 == cKindGemStone;
		}

		public static bool IsYuanShenEquip(int typeId)
		{
			return typeId / 100 == cKindYuanShenEquip;
		}

		public static int GetEquipPosition(int typeId)
		{
			// A non-equipment id gives -1, so IsWeapon is false for it even when the remainder is
			// 0, as for 500.
			if (!IsEquipment(typeId))
			{
				return -1;
			}
			return typeId % 100;
		}

		/// <summary>
		/// For example, 100 and 400 are weapons; 101 is not, and neither is 0, since kind 0 is not
		/// equipment.
		/// </summary>
		public static bool IsWeapon(int typeId)
		{
			return GetEquipPosition(typeId) == 0;
		}
	}
}
