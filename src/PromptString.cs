/*
 * Constants for the item tip: two colour tags in the bracketed hex form that the tip's other
 * colours also use, each of which a tip line closes with "[-]", and the label of each stat line.
 */
namespace InterMsg
{
	/// <summary>
	/// The colour tags and labels of the item tip.
	/// </summary>
	public static class PromptString
	{
		/// <summary>
		/// The colour of base stat lines, as in the tests' plain layout.
		/// </summary>
		public const string cColorValueBaseNew = "[ffffff]";
		/// <summary>
		/// The colour of the luck, curse and crit lines.
		/// </summary>
		public const string cColorValueAdv = "[ffd700]";

		public const string cItemTipDC = "攻击";
		public const string cItemTipMC = "魔法";
		public const string cItemTipSC = "道术";
		public const string cItemTipLuck = "幸运";
		public const string cItemTipUnluck = "诅咒";
		public const string cItemTipMaxHp = "生命值";
		public const string cItemTipMaxMp = "魔法值";
		public const string cItemTipAC = "防御";
		public const string cItemTipMAC = "魔御";
		public const string cItemTipAcc = "准确";
		public const string cItemTipDodge = "敏捷";
		public const string cItemCriteRate = "暴击率";
		public const string cItemTipMDodge = "魔法躲避";
		public const string cItemTipPosionDodge = "毒物躲避";
		public const string cItemTipHpRecover = "生命恢复";
		public const string cItemTipMPRecover = "魔法恢复";
		public const string cItemTipPosionRecover = "中毒恢复";
	}
}
