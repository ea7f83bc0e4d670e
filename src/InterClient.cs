/*
 * Builds the rich-text tooltip lines for equipment items. Lines are joined with "<br>" (or "\n" in
 * the chain section), and "[rrggbb]...[-]" tags colour spans. tip_make_equip_base produces the
 * stat lines. It can colour them against a compared item or write them plainly, and both modes add
 * a single wash-pray bonus picked by a flag. tip_make_equip_base_rune lists the extra attributes,
 * main ones before the others. The LingHunSuoLian helpers decode a packed rankAttrFlag into a
 * prefix, a label, a value and a maximum for tip_make_ling_hun_suo_lian. Those helpers read two
 * definition lists, which SetLingHunSuoLianDefList and SetLingHunSuoLianMaxDefList must set
 * beforehand.
 */
using System.Collections.Generic;

/////////////////////////////////////////////////////////////////////////////////////
// 物品Tip信息生成类
/////////////////////////////////////////////////////////////////////////////////////

namespace InterMsg
{
	public partial class InterClient
	{
		/// <summary>
		/// Returns the stat block for one item. The wash-pray bonus is chosen first, then each stat
		/// line is built and appended. When ChangeColor is set and both contrast objects are
		/// non-null, the contrast helpers are used and each value is compared with the other
		/// definition. Otherwise the plain helpers are used. Both branches emit the same stats in
		/// the same order: DC, MC, SC, luck, HP, MP, HP%, MP%, AC, MAC, accuracy, dodge, crit,
		/// anti-magic, anti-poison and the three recover rates.
		/// </summary>
		private string tip_make_equip_base (InterItem item, InterItemDef item_define, InterItem item_contrast, InterItemDef item_define_contrast, bool ChangeColor, int targetId)
		{
			// TipInfo gathers the finished lines, and info holds the line just built. A "<br>" is
			// added only between non-empty lines, so the result never starts or ends with a
			// separator and stays "" when no helper returns text.
			string TipInfo = "";
			string info = "";
			// luck is only filled in for equipment that passes the type check further down. In
			// every other case it stays 0.
			int luck = 0;
			// The add* fields hold the wash-pray bonus. At most one of them is set, because one
			// switch below assigns a single target. Each then feeds the matching stat's argument.
			int addDC = 0;
			int addDCMax = 0;
			int addMC = 0;
			int addMCMax = 0;
			int addSC = 0;
			int addSCMax = 0;
			int addAc = 0;
			int addAcMax = 0;
			int addMac = 0;
            int addMacMax = 0;
			int addHP = 0;
            int addMP = 0;
            // For the main character, or for targetId -1, the bonus comes from
            // mWashPrayflags/mWashPrayAdd. For any other target it comes from
            // washprayflags/washprayadd.
            if (targetId == mMainCharacter.mID || targetId == -1)
            {
                // The flag chooses which stat gets the whole bonus. For example, flag 3 with an
                // add of 5 sets addMCMax = 5, which is later added to item.mAddMC in the MC line's
                // max argument. Even flags feed the low (min) value of DC, MC, SC, AC and MAC, and
                // odd flags feed their max. Flags 10 and 11 feed HP and MP.
                switch (item.mWashPrayflags)
                {
                    case 0:
                        addDC = item.mWashPrayAdd;
                        break;
                    case 1:
                        addDCMax = item.mWashPrayAdd;
                        break;
                    case 2:
                        addMC = item.mWashPrayAdd;
                        break;
                    case 3:
                        addMCMax = item.mWashPrayAdd;
                        break;
                    case 4:
                        addSC = item.mWashPrayAdd;
                        break;
                    case 5:
                        addSCMax = item.mWashPrayAdd;
                        break;
                    case 6:
                        addAc = item.mWashPrayAdd;
                        break;
                    case 7:
                        addAcMax = item.mWashPrayAdd;
                        break;
                    case 8:
                        addMac = item.mWashPrayAdd;
                        break;
                    case 9:
                        addMacMax = item.mWashPrayAdd;
                        break;
                    case 10:
                        addHP = item.mWashPrayAdd;
                        break;
                    case 11:
                        addMP = item.mWashPrayAdd;
                        break;
                    // Any flag outside 0–11 leaves every bonus at 0, so no stat is changed.
                    default:
                        break;
                }
            }
            else
            {
                // This switch has no default, but it behaves the same as the one above: flags
                // outside 0–11 assign nothing.
                switch (item.washprayflags)
                {
                    case 0:
                        addDC = item.washprayadd;
                        break;
                    case 1:
                        addDCMax = item.washprayadd;
                        break;
                    case 2:
                        addMC = item.washprayadd;
                        break;
                    case 3:
                        addMCMax = item.washprayadd;
                        break;
                    case 4:
                        addSC = item.washprayadd;
                        break;
                    case 5:
                        addSCMax = item.washprayadd;
                        break;
                    case 6:
                        addAc = item.washprayadd;
                        break;
                    case 7:
                        addAcMax = item.washprayadd;
                        break;
                    case 8:
                        addMac = item.washprayadd;
                        break;
                    case 9:
                        addMacMax = item.washprayadd;
                        break;
                    case 10:
                        addHP = item.washprayadd;
                        break;
                    case 11:
                        addMP = item.washprayadd;
                        break;
                }
            }

			// Contrast mode needs both item_contrast and item_define_contrast. If either is null,
			// the plain branch runs even when ChangeColor is true, because the contrast code reads
			// fields from both.
			if (ChangeColor && item_contrast != null && item_define_contrast != null) {
                // The arguments are: label, base min, min bonus, base max, the item's added max
                // plus the max bonus, the upgrade value plus the plus-attribute for "mDCMax", the
                // compared definition's max, and the colour. Only the max value has a compared
                // counterpart here.
                info = tip_make_equip_contrastColor (PromptString.cItemTipDC, item_define.mDC, addDC, item_define.mDCMax, item.mAddDC + addDCMax, item.mUpdDC + get_equip_plus_attr (item, item_define, "mDCMax"), item_define_contrast.mDCMax, PromptString.cColorValueBaseNew);
                // An empty return means the helper chose not to show this stat. It is skipped so
                // no blank "<br>" line is left behind.
                if (info.Length > 0)
                {
                    if (TipInfo.Length > 0)
                    {
                        TipInfo += "<br>";
                    }

                    TipInfo += info;
                }

                info = tip_make_equip_contrastColor(PromptString.cItemTipMC, item_define.mMC, addMC, item_define.mMCMax, item.mAddMC + addMCMax, item.mUpdMC + get_equip_plus_attr(item, item_define, "mMCMax"), item_define_contrast.mMCMax, PromptString.cColorValueBaseNew);
                if (info.Length > 0)
                {
                    if (TipInfo.Length > 0)
                    {
                        TipInfo += "<br>";
                    }

                    TipInfo += info;
                }

                info = tip_make_equip_contrastColor(PromptString.cItemTipSC, item_define.mSC, addSC, item_define.mSCMax, item.mAddSC + addSCMax, item.mUpdSC + get_equip_plus_attr(item, item_define, "mSCMax"), item_define_contrast.mSCMax, PromptString.cColorValueBaseNew);
                if (info.Length > 0)
                {
                    if (TipInfo.Length > 0)
                    {
                        TipInfo += "<br>";
                    }

                    TipInfo += info;
                }

				// Luck lines appear only for equipment that is not magic equipment, a gem stone or
				// YuanShen equipment. All other items get no luck line at all.
				if (InterItemDef.IsEquipment(item.mTypeID) && !InterItemDef.IsMagicEquipment(item.mTypeID) && !InterItemDef.IsGemStone(item.mTypeID) && !InterItemDef.IsYuanShenEquip(item.mTypeID)) {
					// Net luck is the definition's luck plus the item's own luck minus the
					// definition's curse. For example, 2 + 1 − 4 = −1, which takes the negative
					// branch and shows an unluck value of 1.
					luck = item_define.mLuck + item.mLuck - item_define.mCurse;
                    // The compared luck uses the same formula on the compared definition and item.
                    // So item_contrast must be non-null here, which the branch condition
                    // guarantees.
                    int luck_contrast = item_define_contrast.mLuck + item_contrast.mLuck - item_define_contrast.mCurse;
					if (luck >= 0) {
						if (InterItemDef.IsWeapon(item.mTypeID)) {
                            // Weapons with zero or positive luck use the weapon-specific luck
                            // helper. Other equipment uses the general contrast helper just below.
                            info = tip_make_equip_base_adv_contrastColor_for_luck_weapon(PromptString.cColorValueAdv, PromptString.cItemTipLuck, luck, 0, luck_contrast, "", get_equip_plus_attr(item, item_define, "mLuck"), 0);
                            if (info.Length > 0)
                            {
                                if (TipInfo.Length > 0)
                                {
                                    TipInfo += "<br>";
                                }

                                TipInfo += info;
                            }
						} else {
                            info = tip_make_equip_base_adv_contrastColor(PromptString.cColorValueAdv, PromptString.cItemTipLuck, luck, 0, luck_contrast, "", get_equip_plus_attr(item, item_define, "mLuck"), 0);
                            if (info.Length > 0)
                            {
                                if (TipInfo.Length > 0)
                                {
                                    TipInfo += "<br>";
                                }

                                TipInfo += info;
                            }
						}
                    } else if (luck < 0) {
                        // Both the item's luck and the compared luck are negated, so the unluck
                        // label shows a positive size and the two values are still compared on the
                        // same scale. The plus-attribute argument is passed without negation.
                        info = tip_make_equip_base_adv_contrastColor(PromptString.cColorValueAdv, PromptString.cItemTipUnluck, -luck, 0, -luck_contrast, "", get_equip_plus_attr(item, item_define, "mLuck"), 0);
                        if (info.Length > 0)
						{
							if (TipInfo.Length > 0)
							{
								TipInfo += "<br>";
							}
							
							TipInfo += info;
						}
					}
				}


                // The trailing addHP carries the wash-pray bonus for flag 10. The item-level
                // mAddHp is passed separately as the second value.
                info = tip_make_equip_base_adv_contrastColor(PromptString.cColorValueBaseNew, PromptString.cItemTipMaxHp, item_define.mMaxHp, item.mAddHp, item_define_contrast.mMaxHp,
                                               "", get_equip_plus_attr(item, item_define, "MaxHP"), addHP);
				if (info.Length > 0)
				{
					if (TipInfo.Length > 0)
					{
						TipInfo += "<br>";
					}
					
					TipInfo += info;
				}
				
				info = tip_make_equip_base_adv_contrastColor(PromptString.cColorValueBaseNew, PromptString.cItemTipMaxMp, item_define.mMaxMp, item.mAddMp, item_define_contrast.mMaxMp,
                                               "", get_equip_plus_attr(item, item_define, "MaxMP"), addMP);
				if (info.Length > 0)
				{
					if (TipInfo.Length > 0)
					{
						TipInfo += "<br>";
					}
					
					TipInfo += info;
				}


				// The percentage HP line reuses the cItemTipMaxHp label and tells itself apart
				// only by the "%" unit. It has no item-level or wash-pray addition.
				info = tip_make_equip_base_adv_contrastColor(PromptString.cColorValueBaseNew, PromptString.cItemTipMaxHp, item_define.mMaxHpPres, 0, item_define_contrast.mMaxHpPres,
				                               "%", get_equip_plus_attr(item, item_define, "MaxHPPres"), 0);
				if (info.Length > 0)
				{
					if (TipInfo.Length > 0)
					{
						TipInfo += "<br>";
					}
					
					TipInfo += info;
				}
				
				info = tip_make_equip_base_adv_contrastColor(PromptString.cColorValueBaseNew, PromptString.cItemTipMaxMp, item_define.mMaxMpPres, 0, item_define_contrast.mMaxMpPres,
				                               "%", get_equip_plus_attr(item, item_define, "MaxMPPres"), 0);
				if (info.Length > 0)
				{
					if (TipInfo.Length > 0)
					{
						TipInfo += "<br>";
					}
					
					TipInfo += info;
				}

				info = tip_make_equip_contrastColor (PromptString.cItemTipAC, item_define.mAC, addAc, item_define.mACMax, item.mAddAC + addAcMax, item.mUpdAC + get_equip_plus_attr (item, item_define, "mACMax"), item_define_contrast.mACMax, PromptString.cColorValueBaseNew);
                if (info.Length > 0)
                {
                    if (TipInfo.Length > 0)
                    {
                        TipInfo += "<br>";
                    }

                    TipInfo += info;
                }

                info = tip_make_equip_contrastColor(PromptString.cItemTipMAC, item_define.mMAC, addMac, item_define.mMACMax, item.mAddMAC + addMacMax, item.mUpdMAC + get_equip_plus_attr(item, item_define, "mMACMax"), item_define_contrast.mMACMax, PromptString.cColorValueBaseNew);
                if (info.Length > 0)
                {
                    if (TipInfo.Length > 0)
                    {
                        TipInfo += "<br>";
                    }

                    TipInfo += info;
                }

                // Accuracy is the definition's value plus the item's mPAccuracy. The compared side
                // is added up the same way, so item_contrast is read here as well.
                info = tip_make_equip_base_adv_contrastColor(PromptString.cColorValueAdv, PromptString.cItemTipAcc, item_define.mAccuracy + item.mPAccuracy, 0, item_define_contrast.mAccuracy + item_contrast.mPAccuracy,
					                               "", get_equip_plus_attr(item, item_define, "Accuracy"), 0);
				if (info.Length > 0)
				{
					if (TipInfo.Length > 0)
					{
						TipInfo += "<br>";
					}
					
					TipInfo += info;
				}
				
				info = tip_make_equip_base_adv_contrastColor(PromptString.cColorValueAdv, PromptString.cItemTipDodge, item_define.mDodge + item.mPDodge, 0, item_define_contrast.mDodge + item_contrast.mPDodge,
					                               "", get_equip_plus_attr(item, item_define, "Dodge"), 0);
				if (info.Length > 0)
				{
					if (TipInfo.Length > 0)
					{
						TipInfo += "<br>";
					}
					
					TipInfo += info;
				}

                // The crit line appears only when the item's own mCritRate is positive. It has no
                // definition part and passes 0 as its plus-attribute.
                if (item.mCritRate > 0)
                {
                    info = tip_make_equip_base_adv_contrastColor(PromptString.cColorValueAdv, PromptString.cItemCriteRate, item.mCritRate, 0, item_contrast.mCritRate,
                                                   "", 0, 0);
                    if (info.Length > 0)
                    {
                        if (TipInfo.Length > 0)
                        {
                            TipInfo += "<br>";
                        }

                        TipInfo += info;
                    }
                }

                // Anti-magic is shown as a percentage of mMaxMagicAnti. The division runs before
                // the multiply by 100, both for the definition values and for the plus-attribute.
                info = tip_make_equip_base_adv_contrastColor(PromptString.cColorValueBaseNew, PromptString.cItemTipMDodge, item_define.mAntiMagic / mMaxMagicAnti * 100, 0, item_define_contrast.mAntiMagic / mMaxMagicAnti * 100,
					                               "%", get_equip_plus_attr(item, item_define, "AntiMagic") / mMaxMagicAnti * 100, 0);
				if (info.Length > 0)
				{
					if (TipInfo.Length > 0)
					{
						TipInfo += "<br>";
					}
					
					TipInfo += info;
				}
				// Anti-poison points are multiplied by 10 to give the percentage shown. For
				// example, 3 points display as 30 with the "%" unit.
				info = tip_make_equip_base_adv_contrastColor(PromptString.cColorValueBaseNew, PromptString.cItemTipPosionDodge, item_define.mAntiPoison * 10, 0, item_define_contrast.mAntiPoison * 10,
					                               "%", get_equip_plus_attr(item, item_define, "AntiPosion") * 10, 0);
				if (info.Length > 0)
				{
					if (TipInfo.Length > 0)
					{
						TipInfo += "<br>";
					}
					
					TipInfo += info;
				}

                // The recover rates are passed through unscaled and only gain the "%" unit.
                info = tip_make_equip_base_adv_contrastColor(PromptString.cColorValueBaseNew, PromptString.cItemTipHpRecover, item_define.mHpRecover, 0, item_define_contrast.mHpRecover,
																																										   "%", get_equip_plus_attr(item, item_define, "HpRecover"), 0);
				if (info.Length > 0)
				{
					if (TipInfo.Length > 0)
					{
						TipInfo += "<br>";
					}

					TipInfo += info;
				}

				info = tip_make_equip_base_adv_contrastColor(PromptString.cColorValueBaseNew, PromptString.cItemTipMPRecover, item_define.mMpRecover, 0, item_define_contrast.mMpRecover,
																																									   "%", get_equip_plus_attr(item, item_define, "MpRecover"), 0);
				if (info.Length > 0)
				{
					if (TipInfo.Length > 0)
					{
						TipInfo += "<br>";
					}

					TipInfo += info;
				}

				info = tip_make_equip_base_adv_contrastColor(PromptString.cColorValueBaseNew, PromptString.cItemTipPosionRecover, item_define.mPoisonRecover, 0, item_define_contrast.mPoisonRecover,
					                           			"%", get_equip_plus_attr(item, item_define, "PosionRecover"), 0);
				if (info.Length > 0) 
				{
					if (TipInfo.Length > 0) 
					{
						TipInfo += "<br>";
					}
					
					TipInfo += info;
				}


			} else {
				// This is the plain branch, used when there is nothing to compare. It uses the
				// same arguments as the contrast calls above, minus each compared value.
				info = tip_make_equip_base_base (PromptString.cItemTipDC, item_define.mDC, addDC, item_define.mDCMax, item.mAddDC + addDCMax, item.mUpdDC + get_equip_plus_attr (item, item_define, "mDCMax"), PromptString.cColorValueBaseNew);
                if (info.Length > 0)
                {
                    if (TipInfo.Length > 0)
                    {
                        TipInfo += "<br>";
                    }

                    TipInfo += info;
                }


                info = tip_make_equip_base_base(PromptString.cItemTipMC, item_define.mMC, addMC, item_define.mMCMax, item.mAddMC + addMCMax, item.mUpdMC + get_equip_plus_attr(item, item_define, "mMCMax"), PromptString.cColorValueBaseNew);
                if (info.Length > 0)
                {
                    if (TipInfo.Length > 0)
                    {
                        TipInfo += "<br>";
                    }

                    TipInfo += info;
                }


                info = tip_make_equip_base_base(PromptString.cItemTipSC, item_define.mSC, addSC, item_define.mSCMax, item.mAddSC + addSCMax, item.mUpdSC + get_equip_plus_attr(item, item_define, "mSCMax"), PromptString.cColorValueBaseNew);
                if (info.Length > 0)
                {
                    if (TipInfo.Length > 0)
                    {
                        TipInfo += "<br>";
                    }

                    TipInfo += info;
                }


				// The same type check as in the contrast branch decides whether a luck line is
				// shown.
				if (InterItemDef.IsEquipment(item.mTypeID) && !InterItemDef.IsMagicEquipment(item.mTypeID) && !InterItemDef.IsGemStone(item.mTypeID) && !InterItemDef.IsYuanShenEquip(item.mTypeID)) {
					// The same net-luck formula is used as above. Here no compared value is
					// needed.
					luck = item_define.mLuck + item.mLuck - item_define.mCurse;
					if (luck >= 0) {
						if (InterItemDef.IsWeapon(item.mTypeID)) {
                            info = tip_make_equip_base_adv_for_luck_weapon(PromptString.cColorValueAdv, PromptString.cItemTipLuck, luck, 0, "", get_equip_plus_attr(item, item_define, "mLuck"), 0);
                            if (info.Length > 0)
                            {
                                if (TipInfo.Length > 0)
                                {
                                    TipInfo += "<br>";
                                }

                                TipInfo += info;
                            }
						} else {
                            info = tip_make_equip_base_adv(PromptString.cColorValueAdv, PromptString.cItemTipLuck, luck, 0, "", get_equip_plus_attr(item, item_define, "mLuck"), 0);
                            if (info.Length > 0)
                            {
                                if (TipInfo.Length > 0)
                                {
                                    TipInfo += "<br>";
                                }

                                TipInfo += info;
                            }
						}
                    } else if (luck < 0) {
                        // Negative luck is shown as its size under the unluck label, as in the
                        // contrast branch.
                        info = tip_make_equip_base_adv(PromptString.cColorValueAdv, PromptString.cItemTipUnluck, -luck, 0, "", get_equip_plus_attr(item, item_define, "mLuck"), 0);
                        if (info.Length > 0)
                        {
                            if (TipInfo.Length > 0)
                            {
                                TipInfo += "<br>";
                            }

                            TipInfo += info;
                        }
					}
				}

                info = tip_make_equip_base_adv(PromptString.cColorValueBaseNew, PromptString.cItemTipMaxHp, item_define.mMaxHp, item.mAddHp,
                                               "", get_equip_plus_attr(item, item_define, "MaxHP"), addHP);
				if (info.Length > 0)
				{
					if (TipInfo.Length > 0)
					{
						TipInfo += "<br>";
					}
					
					TipInfo += info;
				}
				
                info = tip_make_equip_base_adv(PromptString.cColorValueBaseNew, PromptString.cItemTipMaxMp, item_define.mMaxMp, item.mAddMp,
                                               "", get_equip_plus_attr(item, item_define, "MaxMP"), addMP);
				if (info.Length > 0)
				{
					if (TipInfo.Length > 0)
					{
						TipInfo += "<br>";
					}
					
					TipInfo += info;
				}

				info = tip_make_equip_base_adv(PromptString.cColorValueBaseNew, PromptString.cItemTipMaxHp, item_define.mMaxHpPres, 0,
				                               "%", get_equip_plus_attr(item, item_define, "MaxHPPres"), 0);
				if (info.Length > 0)
				{
					if (TipInfo.Length > 0)
					{
						TipInfo += "<br>";
					}
					
					TipInfo += info;
				}

				info = tip_make_equip_base_adv(PromptString.cColorValueBaseNew, PromptString.cItemTipMaxMp, item_define.mMaxMpPres, 0,
				                               "%", get_equip_plus_attr(item, item_define, "MaxMPPres"), 0);
				if (info.Length > 0)
				{
					if (TipInfo.Length > 0)
					{
						TipInfo += "<br>";
					}
					
					TipInfo += info;
				}

                info = tip_make_equip_base_base(PromptString.cItemTipAC, item_define.mAC, addAc, item_define.mACMax, item.mAddAC + addAcMax, item.mUpdAC + get_equip_plus_attr(item, item_define, "mACMax"), PromptString.cColorValueBaseNew);
                if (info.Length > 0)
                {
                    if (TipInfo.Length > 0)
                    {
                        TipInfo += "<br>";
                    }

                    TipInfo += info;
                }


                info = tip_make_equip_base_base(PromptString.cItemTipMAC, item_define.mMAC, addMac, item_define.mMACMax, item.mAddMAC + addMacMax, item.mUpdMAC + get_equip_plus_attr(item, item_define, "mMACMax"), PromptString.cColorValueBaseNew);
                if (info.Length > 0)
                {
                    if (TipInfo.Length > 0)
                    {
                        TipInfo += "<br>";
                    }

                    TipInfo += info;
                }


				info = tip_make_equip_base_adv(PromptString.cColorValueAdv, PromptString.cItemTipAcc, item_define.mAccuracy + item.mPAccuracy, 0,
					                               "", get_equip_plus_attr(item, item_define, "Accuracy"), 0);
				if (info.Length > 0)
				{
					if (TipInfo.Length > 0)
					{
						TipInfo += "<br>";
					}
					
					TipInfo += info;
				}
				
				info = tip_make_equip_base_adv(PromptString.cColorValueAdv, PromptString.cItemTipDodge, item_define.mDodge + item.mPDodge, 0, 
					                               "", get_equip_plus_attr(item, item_define, "Dodge"), 0);
				if (info.Length > 0)
				{
					if (TipInfo.Length > 0)
					{
						TipInfo += "<br>";
					}
					
					TipInfo += info;
				}

                // As in the contrast branch, the crit line is skipped unless the item's mCritRate
                // is above zero.
                if (item.mCritRate > 0)
                {
                    info = tip_make_equip_base_adv(PromptString.cColorValueAdv, PromptString.cItemCriteRate, item.mCritRate, 0,
                                                   "", 0, 0);
                    if (info.Length > 0)
                    {
                        if (TipInfo.Length > 0)
                        {
                            TipInfo += "<br>";
                        }

                        TipInfo += info;
                    }
                }

				// The same percent scaling against mMaxMagicAnti is used as in the contrast
				// branch.
				info = tip_make_equip_base_adv(PromptString.cColorValueBaseNew, PromptString.cItemTipMDodge, item_define.mAntiMagic / mMaxMagicAnti * 100, 0,
					                               "%", get_equip_plus_attr(item, item_define, "AntiMagic") / mMaxMagicAnti * 100, 0);
				if (info.Length > 0)
				{
					if (TipInfo.Length > 0)
					{
						TipInfo += "<br>";
					}
					
					TipInfo += info;
				}
				info = tip_make_equip_base_adv(PromptString.cColorValueBaseNew, PromptString.cItemTipPosionDodge, item_define.mAntiPoison * 10, 0, 
					                               "%", get_equip_plus_attr(item, item_define, "AntiPosion") * 10, 0);
				if (info.Length > 0)
				{
					if (TipInfo.Length > 0)
					{
						TipInfo += "<br>";
					}
					
					TipInfo += info;
				}

                info = tip_make_equip_base_adv(PromptString.cColorValueBaseNew, PromptString.cItemTipHpRecover, item_define.mHpRecover, 0,
																													   "%", get_equip_plus_attr(item, item_define, "HpRecover"), 0);
				if (info.Length > 0)
				{
					if (TipInfo.Length > 0)
					{
						TipInfo += "<br>";
					}

					TipInfo += info;
				}

				info = tip_make_equip_base_adv(PromptString.cColorValueBaseNew, PromptString.cItemTipMPRecover, item_define.mMpRecover, 0,
																													   "%", get_equip_plus_attr(item, item_define, "MpRecover"), 0);
				if (info.Length > 0)
				{
					if (TipInfo.Length > 0)
					{
						TipInfo += "<br>";
					}

					TipInfo += info;
				}

				info = tip_make_equip_base_adv(PromptString.cColorValueBaseNew, PromptString.cItemTipPosionRecover, item_define.mPoisonRecover, 0,
					                           "%", get_equip_plus_attr(item, item_define, "PosionRecover"), 0);
				if (info.Length > 0)
				{
					if (TipInfo.Length > 0)
					{
						TipInfo += "<br>";
					}
					
					TipInfo += info;
				}


			}
			// Returns "" when every helper returned empty text. Otherwise it returns the lines
			// joined by "<br>".
			return TipInfo;
		}

		/// <summary>
		/// Lists an item's extra attributes from mExtraAttr, whose keys are ExtraType codes and
		/// whose values are text. A type whose mapped partner is a different type is shown as a
		/// range "value-partner". A type mapped to itself is shown as "+value". Main attributes are
		/// coloured [d80bd6] and the rest [00b1ff]. All main lines come before all other lines, and
		/// within each group the order follows the dictionary's enumeration.
		/// </summary>
		private string tip_make_equip_base_rune (InterItem item, InterItemDef item_define)
		{
			string line = "";
			string mainLines = "";
			string otherLines = "";
			string valueText = "";
            string mappedText = "";
			// Partner entries are looked up in the same dictionary, so one stored pair can produce
			// a line for each of its two keys if both map to a type.
			foreach (KeyValuePair<int, string> kvp in item.mExtraAttr) 
			{
				InterItemExtraInfo.ExtraType type = (InterItemExtraInfo.ExtraType)kvp.Key;
				InterItemExtraInfo.ExtraType mappedType = InterItemExtraInfo.GetMappingType(type);
				// Types that map to eEIT_NONE are skipped entirely and produce no line.
				if(mappedType != InterItemExtraInfo.ExtraType.eEIT_NONE)
				{
					float value = 0;
					float mappedValue = 0;
					//计算百分比值
					if(InterItemExtraInfo.TypeUnitIsPer(type))
					{
						if(float.TryParse(kvp.Value, out value))
						{
							valueText = (value / 10) + "%";
						}
					}
					else
					{
						// Values with other units are shown exactly as stored, with no parsing.
						valueText = kvp.Value;
					}

					// The partner is formatted by its own unit, which may differ from the unit of
					// the current type.
					if(InterItemExtraInfo.TypeUnitIsPer(mappedType))
					{
						if(item.mExtraAttr.ContainsKey((int)mappedType) && float.TryParse(item.mExtraAttr[(int)mappedType], out mappedValue))
						{
							mappedText = (mappedValue / 10) + "%";
						}
					}
					else if(item.mExtraAttr.ContainsKey((int)mappedType))
					{
						mappedText = item.mExtraAttr[(int)mappedType];
					}
					// Membership in the main group depends on the item definition as well as the
					// type, as decided by IsMainAtt.
					if(InterItemExtraInfo.IsMainAtt(type, item_define))
					{
						// A self-mapped type is a single fixed value, so it is shown with a "+"
						// and no range.
						if(mappedType == type)
						{
							line = "[d80bd6]" + InterItemExtraInfo.ExtraTypeName[type] + ": +" + valueText +"[-]";
						}
						else if(item.mExtraAttr.ContainsKey((int)mappedType))
						{
							line = "[d80bd6]" + InterItemExtraInfo.ExtraTypeName[type] + ": " + valueText + "-" + mappedText +"[-]";
						}
						else
						{
							// If the partner key is missing from the dictionary, the upper end of
							// the range is shown as "?".
							line = "[d80bd6]" + InterItemExtraInfo.ExtraTypeName[type] + ": " + valueText + "-?[-]";
						}
						// line is never empty at this point, because each of the three branches
						// above builds it starting with a colour tag.
						if (line.Length > 0) 
						{
							if(mainLines.Length > 0)
							{
								mainLines += "<br>";
							}
							
							mainLines += line;
						}
					}
					else
					{
						if(mappedType == type)
						{
							line = "[00b1ff]" + InterItemExtraInfo.ExtraTypeName[type] + ": +" + valueText +"[-]";
						}
						else if(item.mExtraAttr.ContainsKey((int)mappedType))
						{
							line = "[00b1ff]" + InterItemExtraInfo.ExtraTypeName[type] + ": " + valueText + "-" + mappedText +"[-]";
						}
						else
						{
							line = "[00b1ff]" + InterItemExtraInfo.ExtraTypeName[type] + ": " + valueText + "-?[-]";
						}
						if (line.Length > 0) 
						{							
							if(otherLines.Length > 0)
							{
								otherLines += "<br>";
							}
							
							otherLines += line;
						}
					}
				}
			}
			
			// This separates the main group from the other group. If there are no other lines, the
			// result ends with this trailing "<br>".
			if(mainLines.Length > 0)
			{
				mainLines += "<br>";
			}
			
			return mainLines + otherLines;
		}

		/// <summary>
		/// Returns the definition's mDesp2 text, or "" when it is null or empty.
		/// </summary>
		private string tip_make_equip_ShenQi (InterItemDef item_define)
		{
			string result = "";
			if(item_define.mDesp2 != null && item_define.mDesp2.Length > 0)
			{
				result = item_define.mDesp2;
			}
			return result;
		}
		/// <summary>
		/// Stores the list reference as given. LingHunSuoLianBuildNeed enumerates it, so it must be
		/// set before any chain tooltip is built.
		/// </summary>
		public void SetLingHunSuoLianDefList(List<LingHunSuoLianDef> list){
			lingHunSuoLianDefList = list;
		}
		/// <summary>
		/// Stores the list reference that LingHunSuoLianGetMax scans for maximum values.
		/// </summary>
		public void SetLingHunSuoLianMaxDefList(List<LingHunSuoLianMaxDef> list){
			lingHunSuoLianMaxDefList = list;
		}
		//获取这件物品对应的最大值tip
		string LingHunSuoLianGetMax(InterItem it, InterItemDef itemDef){
			// The group is the SubType without its ten-thousands part, shifted so that 1000 maps
			// to 1. For example, SubType 1003 or 11003 both give 1003 − 1000 + 1 = 4.
			int type = (itemDef.SubType % 10000 - 1000 + 1) ;//类型
			// Keeps only the low three digits, which are the attribute code. For example,
			// rankAttrFlag 2105 gives 105.
			int attrFlag = it.rankAttrFlag % 1000;
			int pos = InterItemDef.GetEquipPosition(itemDef.mTypeID);
			//遍历数据表
			foreach(LingHunSuoLianMaxDef maxDef in lingHunSuoLianMaxDefList){
				if(maxDef.group == type && maxDef.flag == attrFlag && maxDef.valueDic.ContainsKey(pos)){
					// The full flag is passed on, because LingHunSuoLianBuildValueStr strips the
					// thousands digit itself.
					return LingHunSuoLianBuildValueStr(it.rankAttrFlag, maxDef.valueDic[pos]);
				}
			}
			return string.Empty;
		}
		
		/// <summary>
		/// Finds the first definition whose selfPos equals this item's equip position. It returns
		/// "" when there is none. Otherwise it builds the "[fcebc6]" requirement line from the
		/// element prefix and needName.
		/// </summary>
		string LingHunSuoLianBuildNeed(InterItem it){
			LingHunSuoLianDef findDef = null;
			int pos = InterItemDef.GetEquipPosition(it.mTypeID);
			foreach(LingHunSuoLianDef def in lingHunSuoLianDefList){
				if(def.selfPos == pos){
					findDef = def;
					break;
				}
			}
			if(findDef == null){
				return string.Empty;
			}
			return "[fcebc6]激活需要:" + LingHunSuoLianGetPre(it.rankAttrFlag) + findDef.needName + "[-]";
		}
		
		string LingHunSuoLianGetPre(int rankAttrFlag){
			// The thousands digit selects one of five coloured element prefixes. For example, 3107
			// gives 3. A value of 0 or anything above 5 gives "".
			int type = rankAttrFlag / 1000;
			switch (type) {
			case 1:
				return "[FFFF00]金属性[-]";
			case 2:
				return "[00FF00]木属性[-]";
			case 3:
				return "[0084FF]水属性[-]";
			case 4:
				return "[FF0000]火属性[-]";
			case 5:
				return "[844200]土属性[-]";
			default:
				return string.Empty;
			}
		}
		/// <summary>
		/// Maps the low three digits of the flag to a label. For codes 101 and 102 the label also
		/// depends on job 100, 101 or 102. With any other job, including the −1 used when the
		/// target's job is unknown, those two codes reach the break and return "". Codes outside
		/// 101–116 also return "".
		/// </summary>
		string LingHunSuoLianGetDesc(int rankAttrFlag, int job){
			rankAttrFlag %= 1000;
			switch (rankAttrFlag) {
			case 101:
				switch(job){
				case 100:
					return "最大物攻增加:";
				case 101:
					return "最大魔攻增加:";
				case 102:
					return "最大道攻增加:";
				}
				break;
			case 102:
				switch(job){
				case 100:
					return "物攻增加:";
				case 101:
					return "魔攻增加:";
				case 102:
					return "道攻增加:";
				}
				break;
			case 103:
				return "生命增加:";
			case 104:
				return "魔法增加:";
			case 105:
				return "物理防御增加:";
			case 106:
				return "魔法防御增加:";
			case 107:
				return "忽视目标物防:";
			case 108:
				return "忽视目标魔防:";
			case 109:
				return "终极技能伤害增加:";
			case 110:
				return "物攻伤害减免:";
			case 111:
				return "魔攻伤害减免:";
			case 112:
				return "反射伤害:";
			case 113:
				return "暴击几率增加:";
			case 114:
				return "暴击伤害:";
			case 115:
				return "对怪物伤害增加:";
			case 116:
				return "增加伤害:";
			}
			return string.Empty;
		}
		
		//构造字符串
		string LingHunSuoLianBuildValueStr(int rankAttrFlag, int rankValue){
			// Codes 101–116 store tenths of a percent. Whole percents drop the decimals and other
			// values keep two: 150 gives "15%" and 155 gives "15.50%". Any other code returns the
			// raw integer as text.
			rankAttrFlag %= 1000;
			switch (rankAttrFlag) {
			case 101:case 102:case 103:case 104:case 105:case 106:case 107:
			case 108:case 109:case 110:case 111:case 112:case 113:case 114:
			case 115:case 116:
				if(rankValue%10==0){
					return (rankValue / 10f).ToString("#0") + "%";
				}else{
					return (rankValue / 10f).ToString("#0.00") + "%";
				}
			default:
				break;
			}
			return rankValue.ToString();
		}
		
		
		/// <summary>
		/// Builds the chain section: a header marked active or inactive, a line with label, value
		/// and maximum, and then the requirement line. The main character and targetId −1 take the
		/// job from mMainCharacter. Other targets take it from mMap.mMiniGhosts when the id is
		/// present there, and otherwise the job stays −1.
		/// </summary>
		private string tip_make_ling_hun_suo_lian(InterItem it, InterItemDef itemDef, int targetId){
			//显示期待属性
			if(1000 <= itemDef.SubType && itemDef.SubType < 2000 && it.rankAttrFlag == 0){
				return "[fdf7dd][灵魂锁链][-]\n[fcebc6]?????[-]";
			}
			int activeFlag = it.activeFlag;
			int rankAttrFlag = it.rankAttrFlag;
			int rankValue = it.rankValue;
			// Any other item with a zero or negative flag has no chain attribute, so the whole
			// section is omitted.
			if(rankAttrFlag <= 0){
				return string.Empty;
			}
			string str = "[fdf7dd][灵魂锁链";
			// Only activeFlag == 1 counts as active. Any other value shows the grey inactive
			// marker, and the detail line below uses the same split.
			if(activeFlag == 1){
				str += "[00ff00](已激活)[-]][-]\n";
			}else{
				str += "[666666](未激活)[-]][-]\n";
			}
			//获取职业
			int job = -1;
			if (targetId == mMainCharacter.mID || targetId == -1)
			{
				job = mMainCharacter.mJob;
			}
			else if(mMap.mMiniGhosts.ContainsKey((uint)targetId))
			{
				job = mMap.mMiniGhosts[(uint)targetId].mGhostJob;
			}
			string tipStr = LingHunSuoLianGetDesc(rankAttrFlag, job) + LingHunSuoLianBuildValueStr(rankAttrFlag, rankValue);
			// The parentheses are always appended, so an item with no matching maximum entry shows
			// "()".
			tipStr += "(" + LingHunSuoLianGetMax(it, itemDef) + ")";
			if(activeFlag == 1){
				tipStr = "[fcebc6]" + tipStr + "[-]\n";
			}else{
				tipStr = "[666666]" + tipStr + "[-]\n";
			}
			str += tipStr;
			// The requirement line is added without a trailing newline. It is "" when no
			// definition matches the item's equip position.
			str += LingHunSuoLianBuildNeed(it);
			return str;
		}
		
		/// <summary>
		/// The definition-only version has no rolled attribute to show. It returns the header and
		/// "?????" for SubType 1000–1999, and "" for any other SubType.
		/// </summary>
		private string tip_make_ling_hun_suo_lian_itemdef(InterItemDef itemDef){
			if(1000 <= itemDef.SubType && itemDef.SubType < 2000){
				return "[fdf7dd][灵魂锁链][-]\n?????";
			}
			return string.Empty;
		}
	}
}
