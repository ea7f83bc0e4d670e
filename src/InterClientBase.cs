using System;
using System.Collections.Generic;

namespace InterMsg
{
	public partial class InterClient
	{
		public InterCharacter mMainCharacter = new InterCharacter();
		public InterMap mMap = new InterMap();
		// Anti-magic is shown as a percentage of this.
		float mMaxMagicAnti = 10;
		List<LingHunSuoLianDef> lingHunSuoLianDefList;
		List<LingHunSuoLianMaxDef> lingHunSuoLianMaxDefList;

		const string cColorBetter = "[00ff00]";
		const string cColorWorse = "[ff0000]";

		/// <summary>
		/// The tip of an item: its stats, plain or compared with the contrast item, its random extra
		/// attributes, its artifact description and its soul-chain section.
		/// </summary>
		public string tip_make_item (InterItem item, InterItemDef item_define, InterItem item_contrast, InterItemDef item_define_contrast, bool ChangeColor, int targetId)
		{
			return tip_join (tip_make_equip_base (item, item_define, item_contrast, item_define_contrast, ChangeColor, targetId),
			                 tip_make_equip_base_rune (item, item_define),
			                 tip_make_equip_ShenQi (item_define),
			                 tip_make_ling_hun_suo_lian (item, item_define, targetId));
		}

		/// <summary>
		/// The tip of a definition alone: its artifact description and soul-chain placeholder.
		/// </summary>
		public string tip_make_itemdef (InterItemDef item_define)
		{
			return tip_join (tip_make_equip_ShenQi (item_define), tip_make_ling_hun_suo_lian_itemdef (item_define));
		}

		// The non-empty parts, with "<br>" only between two of them.
		static string tip_join (params string[] parts)
		{
			return string.Join ("<br>", Array.FindAll (parts, part => part.Length > 0));
		}

		// The strengthening bonus: one plus level's bonus times the item's plus level.
		int get_equip_plus_attr (InterItem item, InterItemDef item_define, string attr)
		{
			return item_define.mPlusAttr.GetValueOrDefault (attr) * item.mPlusLevel;
		}

		private string tip_make_equip_base_base (string name, int min, int addMin, int max, int addMax, int upd, string color)
		{
			int low = min + addMin;
			int high = max + addMax + upd;
			if (low == 0 && high == 0) {
				return "";
			}
			return color + name + ": " + low + "-" + high + "[-]";
		}

		private string tip_make_equip_contrastColor (string name, int min, int addMin, int max, int addMax, int upd, int contrastMax, string color)
		{
			return tip_make_equip_base_base (name, min, addMin, max, addMax, upd, tip_contrast_color (max + addMax + upd, contrastMax, color));
		}

		private string tip_make_equip_base_adv (string color, string name, float value, float add, string suffix, float plus, float wash)
		{
			return tip_make_equip_adv_line (color, name + ": ", value + add + plus + wash, suffix);
		}

		private string tip_make_equip_base_adv_for_luck_weapon (string color, string name, float value, float add, string suffix, float plus, float wash)
		{
			return tip_make_equip_adv_line (color, name + "+", value + add + plus + wash, suffix);
		}

		private string tip_make_equip_base_adv_contrastColor (string color, string name, float value, float add, float contrast, string suffix, float plus, float wash)
		{
			float total = value + add + plus + wash;
			return tip_make_equip_adv_line (tip_contrast_color (total, contrast, color), name + ": ", total, suffix);
		}

		private string tip_make_equip_base_adv_contrastColor_for_luck_weapon (string color, string name, float value, float add, float contrast, string suffix, float plus, float wash)
		{
			float total = value + add + plus + wash;
			return tip_make_equip_adv_line (tip_contrast_color (total, contrast, color), name + "+", total, suffix);
		}

		// A total of 0 gives no line; a whole number shows whole, else with at most two decimals.
		static string tip_make_equip_adv_line (string color, string label, float total, string suffix)
		{
			if (total == 0) {
				return "";
			}
			return color + label + total.ToString ("0.##") + suffix + "[-]";
		}

		static string tip_contrast_color (float value, float contrast, string color)
		{
			if (value > contrast) {
				return cColorBetter;
			}
			if (value < contrast) {
				return cColorWorse;
			}
			return color;
		}
	}
}
