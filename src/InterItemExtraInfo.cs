using System.Collections.Generic;

namespace InterMsg
{
	/// <summary>
	/// The types of an item's random extra attributes and the rules the tip shows them by.
	/// </summary>
	public static class InterItemExtraInfo
	{
		// The keys of InterItem.mExtraAttr.
		public enum ExtraType
		{
			eEIT_NONE = 0,
			eEIT_DC = 1,
			eEIT_DC_MAX = 2,
			eEIT_MC = 3,
			eEIT_MC_MAX = 4,
			eEIT_SC = 5,
			eEIT_SC_MAX = 6,
			eEIT_HP = 7,
			eEIT_MP = 8,
			eEIT_CRIT = 9,
		}

		public static Dictionary<ExtraType, string> ExtraTypeName = new Dictionary<ExtraType, string>
		{
			{ ExtraType.eEIT_DC, PromptString.cItemTipDC },
			{ ExtraType.eEIT_MC, PromptString.cItemTipMC },
			{ ExtraType.eEIT_SC, PromptString.cItemTipSC },
			{ ExtraType.eEIT_HP, PromptString.cItemTipMaxHp },
			{ ExtraType.eEIT_MP, PromptString.cItemTipMaxMp },
			{ ExtraType.eEIT_CRIT, PromptString.cItemCriteRate },
		};

		/// <summary>
		/// A range's low end gives its high end; a single value gives itself. A high end gives
		/// eEIT_NONE, as it is shown with its low end.
		/// </summary>
		public static ExtraType GetMappingType(ExtraType type)
		{
			switch (type)
			{
			case ExtraType.eEIT_DC:
				return ExtraType.eEIT_DC_MAX;
			case ExtraType.eEIT_MC:
				return ExtraType.eEIT_MC_MAX;
			case ExtraType.eEIT_SC:
				return ExtraType.eEIT_SC_MAX;
			case ExtraType.eEIT_HP:
			case ExtraType.eEIT_MP:
			case ExtraType.eEIT_CRIT:
				return type;
			default:
				return ExtraType.eEIT_NONE;
			}
		}

		// The crit rate is stored in tenths of a percent.
		public static bool TypeUnitIsPer(ExtraType type)
		{
			return type == ExtraType.eEIT_CRIT;
		}

		/// <summary>
		/// True when the definition itself carries the stat.
		/// </summary>
		public static bool IsMainAtt(ExtraType type, InterItemDef item_define)
		{
			switch (type)
			{
			case ExtraType.eEIT_DC:
			case ExtraType.eEIT_DC_MAX:
				return item_define.mDCMax > 0;
			case ExtraType.eEIT_MC:
			case ExtraType.eEIT_MC_MAX:
				return item_define.mMCMax > 0;
			case ExtraType.eEIT_SC:
			case ExtraType.eEIT_SC_MAX:
				return item_define.mSCMax > 0;
			case ExtraType.eEIT_HP:
				return item_define.mMaxHp > 0;
			case ExtraType.eEIT_MP:
				return item_define.mMaxMp > 0;
			default:
				return false;
			}
		}
	}
}
