/*
 * Works out, for each capability in a fixed register, whether a radio has it, whether its
 * configuration uses it, and whether it is shown; it also turns option sets into comma-separated
 * ID strings and back. Each register entry is keyed by a field tag on the single virtual-option
 * record and holds up to three predicates that read the shared configuration document.
 * IsAvailable, IsUsed and IsVisible look an entry up and run its predicates. The public
 * enumerations fetch the virtual-option record once, then apply these checks to every entry to
 * build status tuples or HOption lists. Most predicates read the first record of a top-level
 * record set, or scan every record for one matching value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Pritatro.CommonCPS.Server.EntityModel;
using BL.Core.Interface;
using ASTRO.RadioFeatures.Consts;
using RFResourceRepository;
using System.Globalization;
using CommonUtility;
namespace ASTRO.RadioFeatures.Utility
{
    /// <summary>
    /// Holds no state other than the static PCIRegister, which every public method reads. The
    /// predicates take the document plus the virtual-option record and only read fields from them.
    /// </summary>
    public static class PCIMack
    {
        
        /// <summary>
        /// Counts as used when any conventional-system record has its additional-PID boolean set,
        /// and stops at the first one. A missing or empty set gives false, and the record argument
        /// is ignored.
        /// </summary>
        private static bool ExpandedMDC1200Excised(IBLDocument doc,IRecord record)
        {

            IRecSet cssrs = doc.Root.GetRecSetOfTopLevel(CommonDBConstants.CONVENTIONALSYSTEM);
            if (cssrs != null && cssrs.TotalNum > 0)
            {
                foreach (IRecord r in cssrs)
                {
                    // The cast result is dereferenced without a null check, so every
                    // conventional-system record must carry this field as a boolean.
                    var additionalMDCPIDField = r.GetField(CommonDBConstants.CNVSYSGENERALADDITIONALMDCPID_A41761) as IBoolField;
                    if (additionalMDCPIDField.Value)
                    {
                        return true;
                    }

                }
            }
            return false;
        }

        /// <summary>
        /// Used when any personality points its revert-channel reference at a record. Trunking
        /// personalities are checked first, then common type II, then conventional, and the first
        /// match returns true.
        /// </summary>
        private static bool IsMulitEmergencyRevertUsed(IBLDocument doc, IRecord record)
        {
            IRecSet astro25TrunkingPersonalitiesRs = doc.Root.GetRecSetOfTopLevel("ASTRO25TrunkingPersonality");
            if (astro25TrunkingPersonalitiesRs != null && astro25TrunkingPersonalitiesRs.TotalNum > 0)
            {
                foreach (IRecord r in astro25TrunkingPersonalitiesRs)
                {
                    // A hit needs the field to exist, be applicable and actually select a record;
                    // an applicable but empty reference does not count.
                    var revertChannelField = r.GetField(CommonDBConstants.TRKPERGENERALREVERTCHANNEL_A41917) as IRefField;
                    if (revertChannelField != null &&
                        revertChannelField.Applicable &&
                        revertChannelField.SelRecord != null)
                    {
                        return true;
                    }
                }
            }

            IRecSet commonType2TrunkingPersonalitiesRs = doc.Root.GetRecSetOfTopLevel("CommonTypeIITrunkingPersonality");
            if (commonType2TrunkingPersonalitiesRs != null && commonType2TrunkingPersonalitiesRs.TotalNum > 0)
            {
                foreach (IRecord r in commonType2TrunkingPersonalitiesRs)
                {
                    var revertChannelField = r.GetField(CommonDBConstants.TRKPERGENERALREVERTCHANNEL_A41917) as IRefField;
                    if (revertChannelField != null &&
                        revertChannelField.Applicable &&
                        revertChannelField.SelRecord != null)
                    {
                        return true;
                    }
                }
            }

            // Conventional personalities use their own revert-channel field, and they count only
            // when the selected channel's type is the trunking list value, so a revert to a
            // non-trunking channel leaves the result false.
            IRecSet conventionalPersonalitiesRs = doc.Root.GetRecSetOfTopLevel("ASTROConvPersonality");
            if (conventionalPersonalitiesRs != null && conventionalPersonalitiesRs.TotalNum > 0)
            {
                foreach (IRecord r in conventionalPersonalitiesRs)
                {
                    var revertChannelField = r.GetField(CommonDBConstants.CNVPERSIGNALINGREVERTCHANNEL_A13267) as IRefField;
                    if (revertChannelField != null &&
                        revertChannelField.Applicable &&
                        revertChannelField.SelRecord != null &&
                       (revertChannelField.SelRecord.GetField(CommonDBConstants.ZNCHANCFGCHANNELSCHANNELTYPE_A22241) as IListField).Value
                       == ZnChanCfgChannelsChannelType_A22241_Lov.ID_TRK.Key)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Available only when the option's routing-capable flag is set and the radio-wide routing
        /// list is not tiered out. tieredOut starts as true, so a missing radio-wide set forces
        /// false.
        /// </summary>
        private static bool IsBeaconRoutingAvailable(IBLDocument doc, IRecord record)
        {
            bool tieredOut = true;
            var radioWideRs = doc.Root.GetRecSetOfTopLevel(CommonDBConstants.RADIOWIDE);
            if (radioWideRs != null)
            {
                // Only the first radio-wide record is read; once the set exists, it is treated as
                // holding at least one record.
                tieredOut = (radioWideRs[0].GetField(CommonDBConstants.RADWIDETPSAUDIBLEEMERGENCYBEACONROUTING_A41972) as IListField).TieredOut;
            }
            return (record.GetField(CommonDBConstants.RADWIDELABTOOLAUDIBLEBEACONROUTINGCAPABLE_A41974) as IBoolField).Value && !tieredOut;
        }

        /// <summary>
        /// Used when the routing list is applicable and set to any value except external speaker.
        /// For example, an applicable field set to external speaker gives false, and so does an
        /// inapplicable field with any value.
        /// </summary>
        private static bool IsBeaconRoutingUsed(IBLDocument doc, IRecord record)
        {
            var radioWideRs = doc.Root.GetRecSetOfTopLevel(CommonDBConstants.RADIOWIDE);
            if (radioWideRs == null || radioWideRs.TotalNum == 0)
            {
                return false;
            }
            var radioWideAudibleEmergencyBeaconRoutingCmb = radioWideRs[0].GetField(CommonDBConstants.RADWIDETPSAUDIBLEEMERGENCYBEACONROUTING_A41972)
                as IListField;
            return radioWideAudibleEmergencyBeaconRoutingCmb.Value != RadWideTPSAudibleEmergencyBeaconRouting_A41972_Lov.ID_EXTERNALSPEAKER.Key &&
                   radioWideAudibleEmergencyBeaconRoutingCmb.Applicable;
        }

        /// <summary>
        /// Both fields come from the first emergency-wide record. The feature is used only when
        /// granularity is per emergency profile and the man-down trigger is not disabled.
        /// </summary>
        private static bool IsManDownPerCfgCapUsed(IBLDocument doc, IRecord record)
        {
            var emergencyWideRs = (doc.Root.GetRecSetOfTopLevel(CommonDBConstants.EMERGENCYWIDE));
            if (emergencyWideRs == null || emergencyWideRs.TotalNum == 0)
            {
                return false;
            }
            IListField granularityLevel = emergencyWideRs[0].GetField(CommonDBConstants.MANDOWNCONFIGURABILITYGRANULARITYLEVEL_42057)
                as IListField;
            IListField manDownTrigger = emergencyWideRs[0].GetField(CommonDBConstants.EMERWIDEMANDOWNTRIGGER_A40001)
                as IListField;
            return granularityLevel.Value == ManDownConfigurabilityGranularityLevel_42057_Lov.ID_PEREMERGENCYPROFILE.Key &&
                   manDownTrigger.Value != EmerWideManDownTrigger_A40001_Lov.ID_DISABLED.Key;
        }

        /// <summary>
        /// Visibility comes straight from the option's man-down flag; register entries 6 and 7 both
        /// use this predicate.
        /// </summary>
        private static bool IsManDownPerCfgCapVisible(IBLDocument doc, IRecord record)
        {
            return (record.GetField(CommonDBConstants.RADINFOLABTOOLMANDOWN_A40006) as IBoolField).Value;
        }

        /// <summary>
        /// Applies the same two conditions as IsManDownPerCfgCapUsed plus the triggered-by-man-down
        /// flag, so it returns true only when all three hold.
        /// </summary>
        private static bool IsToneEmerCfgCapUsed(IBLDocument doc, IRecord record)
        {
            var emergencyWideRs = (doc.Root.GetRecSetOfTopLevel(CommonDBConstants.EMERGENCYWIDE));
            if (emergencyWideRs != null && emergencyWideRs.TotalNum > 0)
            {
                IListField manDownTrigger = emergencyWideRs[0].GetField(CommonDBConstants.EMERWIDEMANDOWNTRIGGER_A40001)
                    as IListField;
                IListField granularityLevel = emergencyWideRs[0].GetField(CommonDBConstants.MANDOWNCONFIGURABILITYGRANULARITYLEVEL_42057)
                as IListField;
                IBoolField TriggedbyManDown = emergencyWideRs[0].GetField(CommonDBConstants.TRIGGEDBYMANDOWN_42135)
                    as IBoolField;
                return granularityLevel.Value == ManDownConfigurabilityGranularityLevel_42057_Lov.ID_PEREMERGENCYPROFILE.Key &&
                       manDownTrigger.Value != EmerWideManDownTrigger_A40001_Lov.ID_DISABLED.Key &&
                       TriggedbyManDown.Value;
            }
            return false;
        }

        /// <summary>
        /// Used only when the first emergency-wide record has both suppress-emergency-call and
        /// silent-alarm set; either flag alone gives false.
        /// </summary>
        private static bool DisableEmergencyCallIndicationsExcised(IBLDocument doc, IRecord record)
        {
            var emergencyWideRs = doc.Root.GetRecSetOfTopLevel(CommonDBConstants.EMERGENCYWIDE);
            if (emergencyWideRs != null && emergencyWideRs.TotalNum > 0 && 
                (emergencyWideRs[0].GetField(CommonDBConstants.EMERWIDEGENERALSUPPRESSEMERGENCYCALL_A42142) as IBoolField).Value &&
                 (emergencyWideRs[0].GetField(CommonDBConstants.EMERWIDEGENERALSILENTALARM_A9130) as IBoolField).Value)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Scans every radio profile and returns true at the first one whose pass-alarm filter is
        /// on for either the internal or the external microphone.
        /// </summary>
        private static bool IsPassAlarmFilterUsed(IBLDocument doc, IRecord record)
        {
            var radProfilesRs = doc.Root.GetRecSetOfTopLevel(CommonDBConstants.RADIOPROFILES);
            if (radProfilesRs != null && radProfilesRs.TotalNum > 0)
            {
                foreach (var radProf in radProfilesRs)
                {
                    var RadProfAudioSettingsIntMicPassAlarmFilter = radProf.GetField(CommonDBConstants.RADPROFAUDIOSETTINGSINTMICPASSALARMFILTER_A42382)
                        as IBoolField;
                    var RadProfAudioSettingsExternalMicPassAlarmFilter = radProf.GetField(CommonDBConstants.RADPROFAUDIOSETTINGSEXTERNALMICPASSALARMFILTER_A42386)
                        as IBoolField;
                    if (RadProfAudioSettingsIntMicPassAlarmFilter.Value || RadProfAudioSettingsExternalMicPassAlarmFilter.Value)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Available when the virtual model counts as mobile and the option's own flag is set. The
        /// non-short-circuit &amp; reads the flag even for a non-mobile model, so the option record
        /// must carry that field.
        /// </summary>
        private static bool IsMFKEmergencyAccessAvailable(IBLDocument doc, IRecord record)
        {
            bool isMobile = UtilityMack.IsMobile(doc.Root.GetRadioIdentityModelOptionRecord(CommonDBConstants.VIRTUALRADIOMODEL));
            bool MFKEmergencyAccessChecked = (record.GetField(CommonDBConstants.RADWIDELABTOOLMFKEMERGENCYACCESS_A42216) as IBoolField).Value;
            return isMobile & MFKEmergencyAccessChecked;
        }

        /// <summary>
        /// Used only on a mobile model whose first mobile-control record maps the button press to
        /// the emergency value. The null and count checks short-circuit before any field is read.
        /// </summary>
        private static bool IsMFKEmergencyAccessUsed(IBLDocument doc, IRecord record)
        {
            IRecord virtualRadioModelRecord = doc.Root.GetRadioIdentityModelOptionRecord(CommonDBConstants.VIRTUALRADIOMODEL);
            IRecSet mobileControlRs = doc.Root.GetRecSetOfTopLevel(CommonDBConstants.MOBILECONTROL);
            return virtualRadioModelRecord != null &&
               UtilityMack.IsMobile(virtualRadioModelRecord) &&
               mobileControlRs != null &&
               mobileControlRs.TotalNum > 0 &&
               (mobileControlRs[0].GetField(CommonDBConstants.RADERGOCONTROLO2MFKBUTTONPRESS_A42217) as IListField).Value
               == RadErgoControlO2MFKButtonPress_A42217_Lov.ID_EMERGENCY.Key;
        }

        /// <summary>
        /// Used on a mobile model when the first radio-wide beacon duration is nonzero; a duration
        /// of 0 counts as not used.
        /// </summary>
        private static bool IsAudibleEmergencyBeaconUsed(IBLDocument doc, IRecord record)
        {
            IRecord virtualRadioModelRecord = doc.Root.GetRadioIdentityModelOptionRecord(CommonDBConstants.VIRTUALRADIOMODEL);
            var radioWideRs = doc.Root.GetRecSetOfTopLevel(CommonDBConstants.RADIOWIDE);


            return virtualRadioModelRecord != null &&
                                UtilityMack.IsMobile(virtualRadioModelRecord) &&
                                radioWideRs != null &&
                                radioWideRs.TotalNum > 0 &&
                                (radioWideRs[0].GetField(CommonDBConstants.RADWIDETPSAUDIBLEEMERGENCYBEACONSEC_A7502) as IIntegerField).Value != 0;
        }

        /// <summary>
        /// Checks only that the radio-wide set exists, not that it has records, then needs the
        /// option's TPS flag and a mobile model. The flag is null-checked here, so a missing field
        /// gives false instead of failing.
        /// </summary>
        private static bool IsAudibleEmergencyBeaconAvailable(IBLDocument doc, IRecord record)
        {
            var radioWideRs = doc.Root.GetRecSetOfTopLevel(CommonDBConstants.RADIOWIDE);
            IBoolField TPSCapable = record.GetField(CommonDBConstants.TPSCAPABLE_A42312) as IBoolField;
            bool isMobile = UtilityMack.IsMobile(doc.Root.GetRadioIdentityModelOptionRecord(CommonDBConstants.VIRTUALRADIOMODEL));

            if (radioWideRs != null && TPSCapable != null && TPSCapable.Value && isMobile)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Used whenever the first radio-wide record's audio configuration level is anything other
        /// than the basic list value.
        /// </summary>
        private static bool IsAudioEnhacementUsed(IBLDocument doc, IRecord record)
        {
            IRecSet radioWideRs = doc.Root.GetRecSetOfTopLevel(CommonDBConstants.RADIOWIDE);
            return radioWideRs != null && radioWideRs.TotalNum > 0 &&
                   (radioWideRs[0].GetField(CommonDBConstants.RADWIDEAUDIOCONFIGURATIONLEVEL_42740) as IListField).Value
                   != RadWideAudioConfigurationLevel_42740_Lov.ID_BASIC.Key;

        }

        /// <summary>
        /// Walks every scan list and each of its member records, and returns true at the first
        /// member whose referenced zone has dynamic zone enabled. Members with no selected zone are
        /// skipped.
        /// </summary>
        private static bool IsDynamicZoneScanCapabilityUsed(IBLDocument doc, IRecord record)
        {
            var scanListRs = doc.Root.GetRecSetOfTopLevel(CommonDBConstants.SCANLIST);
            if (scanListRs != null && scanListRs.TotalNum > 0)
            {
                foreach (var scanlist in scanListRs)
                {
                    var scanMemberListRs = scanlist.GetChild(CommonDBConstants.SCANMEMBERLIST)
                        as IRecSet;
                    if (scanMemberListRs != null && scanMemberListRs.TotalNum > 0)
                    {
                        foreach (var scanMemberList in scanMemberListRs)
                        {
                            var zoneRecord = scanMemberList.GetField(CommonDBConstants.SCANLSTSCANLISTZONE_A9718)
                                as IRefField;
                            // The SelRecord test short-circuits first, so the zone's enable flag
                            // is read only when a zone is actually selected.
                            if (zoneRecord.SelRecord != null &&
                                (zoneRecord.SelRecord.GetField(CommonDBConstants.ZNCHANCFGZONEDYNAMICZONEENABLE_A41257) as IBoolField).Value)
                                return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Public, unlike most predicates, so it can be called outside the register. It reads the
        /// option's dynamic-zone-scan flag and a zone's dynamic-enable field; with no zone set at
        /// all, or an empty one, it returns false.
        /// </summary>
        public static bool IsDynamicZoneScanCapabilityAvailable(IBLDocument doc, IRecord record)
        {
            var zoneRs = doc.Root.GetRecSetOfTopLevel(CommonDBConstants.ZONES);
            var isDynamicZoneScanSelected = record.GetField(CommonDBConstants.RADWIDELABTOOLDYNAMICZONESCANCAPABILITY_42749)
                as IBoolField;
            if (zoneRs != null)
            {
                foreach (var rec in zoneRs)
                {
                    var zoneRec = rec.GetField(CommonDBConstants.ZNCHANCFGZONEDYNAMICZONEENABLE_A41257) as IBoolField;
                    // Returning inside the loop means only the first zone record is ever
                    // consulted: true when its field is not tiered out and the option flag is set.
                    return !zoneRec.TieredOut && isDynamicZoneScanSelected.Value;
                }
            }
            return false;
        }

        /// <summary>
        /// True when any conventional or trunking system record has a PA-selection reference value
        /// that passes IsUnqiueRecordIdentifier. Conventional systems are checked first, and a null
        /// set for either family is skipped.
        /// </summary>
        private static bool IsPersonnelAccountabilityAlertUsed(IBLDocument doc, IRecord record)
        {
            var conventionalSystemRs = doc.Root.GetRecSetOfTopLevel(CommonDBConstants.CONVENTIONALSYSTEM);
            var astroSystemRs = doc.Root.GetRecSetOfTopLevel(CommonDBConstants.ASTRO25TRUNKINGSYSTEM);

            if (conventionalSystemRs != null)
            {
                foreach (var systemRecord in conventionalSystemRs)
                {
                    var paSelectionRecord = systemRecord.GetField(CommonDBConstants.CNVSYSFEATURESPASELECTION_A42880) as IRefField;
                    if (paSelectionRecord.Value.IsUnqiueRecordIdentifier())
                    {
                        return true;
                    }
                }
            }
            if (astroSystemRs != null)
            {
                foreach (var systemRecord in astroSystemRs)
                {
                    var paSelectionRecord = systemRecord.GetField(CommonDBConstants.TRKSYSFEATURESPASELECTION_A42882) as IRefField;
                    if (paSelectionRecord.Value.IsUnqiueRecordIdentifier())
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Visible according to the option's fireground-support flag; the document is not
        /// consulted.
        /// </summary>
        private static bool IsPersonnelAccountabilityAlertVisible(IBLDocument doc, IRecord record)
        {
            return (record.GetField(CommonDBConstants.RADINFOLABTOOLQ445FIREGROUNDSUPPORT_A8796) as IBoolField).Value;
        }

        /// <summary>
        /// Goes from each conventional personality down to its conventional frequency options, and
        /// returns true at the first option whose user-selectable PL setting is the RX or TX value.
        /// Any other value counts as unused.
        /// </summary>
        private static bool IsUserSelectablePLEnhancementUsed(IBLDocument doc, IRecord record)
        {
            var convPersonalityRs = doc.Root.GetRecSetOfTopLevel("ASTROConvPersonality");
            if (convPersonalityRs != null && convPersonalityRs.TotalNum > 0)
            {
                foreach (var conv in convPersonalityRs)
                {
                    var conventionalOptionsRs = conv.GetRecSetFromSelf(CommonDBConstants.CONVENTIONALFREQOPTIONS);
                    if (conventionalOptionsRs != null && conventionalOptionsRs.TotalNum > 0)
                    {
                        foreach (var conventionalOption in conventionalOptionsRs)
                        {
                            var UserSelectablePL = conventionalOption.GetField(CommonDBConstants.CNVPERCONVENTIONALCHANNELOPTIONSUSERSELECTABLEPLMPLENHANCE_43029)
                                as IListField;
                            if (UserSelectablePL.Value == CnvPerConventionalChannelOptionsUserSelectablePLMPLEnhance_43029_Lov.ID_RX.Key ||
                                UserSelectablePL.Value == CnvPerConventionalChannelOptionsUserSelectablePLMPLEnhance_43029_Lov.ID_TX.Key)
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Looks only at the first option of the first conventional personality, and shows the
        /// entry when that field is not tiered out. No personality or no option gives false.
        /// </summary>
        private static bool IsUserSelectablePLEnhancementVisible(IBLDocument doc, IRecord record)
        {
            var convPersonalityRs = doc.Root.GetRecSetOfTopLevel("ASTROConvPersonality");
            if (convPersonalityRs != null && convPersonalityRs.TotalNum > 0)
            {
                var conventionalOptionsRs = convPersonalityRs[0].GetRecSetFromSelf(CommonDBConstants.CONVENTIONALFREQOPTIONS);
                if (conventionalOptionsRs != null && conventionalOptionsRs.TotalNum > 0)
                {
                    var UserSelectablePL = conventionalOptionsRs[0].GetField(CommonDBConstants.CNVPERCONVENTIONALCHANNELOPTIONSUSERSELECTABLEPLMPLENHANCE_43029) as IListField;
                    if (!UserSelectablePL.TieredOut)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// True when any conventional personality has either of its two RAC code types set to the
        /// single-tone value.
        /// </summary>
        private static bool IsAPXSingleToneCapableUsed(IBLDocument doc, IRecord record)
        {
            var convPersonalityRs = doc.Root.GetRecSetOfTopLevel("ASTROConvPersonality");
            if (convPersonalityRs != null && convPersonalityRs.TotalNum > 0)
            {
                foreach (var conv in convPersonalityRs)
                {
                    var racType1ListObject = conv.GetField(CommonDBConstants.CNVPERRACCODETYPE1_A7680) as IListField;
                    var racType2ListObject = conv.GetField(CommonDBConstants.CNVPERRACCODETYPE2_A8817) as IListField;
                    if (racType1ListObject.Value == CnvPerRACCodeType1_A7680_Lov.ID_SINGLETONE.Key ||
                       racType2ListObject.Value == CnvPerRACCodeType2_A8817_Lov.ID_SINGLETONE.Key)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// True at the first data profile whose ARS mode is the enhanced-server value.
        /// </summary>
        private static bool IsEnhancedARSUsed(IBLDocument doc, IRecord record)
        {
            var dataProfilesRs = doc.Root.GetRecSetOfTopLevel(CommonDBConstants.DATAPROFILES);
            if (dataProfilesRs != null && dataProfilesRs.TotalNum > 0)
            {
                foreach (var dataProf in dataProfilesRs)
                {
                    var arsmodeListObj = dataProf.GetField(CommonDBConstants.DATAPROFFEATURESARSMODE_A7465) as IListField;
                    if (arsmodeListObj.Value == DataProfFeaturesARSMode_A7465_Lov.ID_ENHANCEDSERVER.Key)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Visible when the first data profile's ARS mode field exists and is not tiered out; only
        /// that one profile is examined.
        /// </summary>
        private static bool IsEnhancedARSVisible(IBLDocument doc, IRecord record)
        {
            var dataProfilesRs = doc.Root.GetRecSetOfTopLevel(CommonDBConstants.DATAPROFILES);
            if (dataProfilesRs != null && dataProfilesRs.TotalNum > 0)
            {
                var arsmodeListObj = dataProfilesRs[0].GetField(CommonDBConstants.DATAPROFFEATURESARSMODE_A7465) as IListField;
                if (arsmodeListObj != null && !arsmodeListObj.TieredOut)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True when any trunking emergency profile's auto-transmit mode is the hot-mic emergency
        /// value or the emergency-via-silent-audio value.
        /// </summary>
        private static bool IsEmergencyCallOnlywithHotMicCapableUsed(IBLDocument doc, IRecord record)
        {
            var trunkingEmergencyProRs = doc.Root.GetRecSetOfTopLevel(CommonDBConstants.TRUNKINGEMERGENCYPROFILES);
            if (trunkingEmergencyProRs != null)
            {
                foreach (var trunkingEmergencyPro in trunkingEmergencyProRs)
                {
                    var emergencyModeComb = trunkingEmergencyPro.GetField(CommonDBConstants.TRKEMERPROEMERGENCYAUTOTRANSMITMODE_A22567)
                        as IListField;
                    if (emergencyModeComb.Value == TrkEmerProEmergencyAutoTransmitMode_A22567_Lov.ID_HOTMICEMERGENCY.Key ||
                       emergencyModeComb.Value == TrkEmerProEmergencyAutoTransmitMode_A22567_Lov.ID_EMERGENCYVIASILENTAUDIO.Key)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Needs both the option's own flag and a first trunking emergency profile whose
        /// auto-transmit field is present and not tiered out. The flag is read before the null
        /// checks, so the option record must carry it.
        /// </summary>
        private static bool IsEmergencyCallOnlywithHotMicCapableVisible(IBLDocument doc, IRecord record)
        {
            var trunkingEmergencyProRs = doc.Root.GetRecSetOfTopLevel(CommonDBConstants.TRUNKINGEMERGENCYPROFILES);
            bool isChecked = (record.GetField(CommonDBConstants.RADWIDELABTOOLEMERGENCYCALLONLYWITHHOTMICCAPABLE_A43162) as IBoolField).Value;

            if (trunkingEmergencyProRs != null && trunkingEmergencyProRs.TotalNum > 0)
            {
                var emergencyModeComb = trunkingEmergencyProRs[0].GetField(CommonDBConstants.TRKEMERPROEMERGENCYAUTOTRANSMITMODE_A22567)
                    as IListField;
                if (isChecked && emergencyModeComb != null && !emergencyModeComb.TieredOut)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True as soon as the radio-wide zone-clone flag is set; otherwise any zone with cloning
        /// enabled also counts.
        /// </summary>
        private static bool IsZoneCloneCapableUsed(IBLDocument doc, IRecord record)
        {
            var radioWideRs = doc.Root.GetRecSetOfTopLevel(CommonDBConstants.RADIOWIDE);
            if (radioWideRs != null && radioWideRs.TotalNum > 0)
            {
                var chkBox = radioWideRs[0].GetField(CommonDBConstants.RADWIDEFEATURESZONECLONEENABLE_43130) as IBoolField;
                if (chkBox != null)
                {
                    if (chkBox.Value)
                    {
                        return true;
                    }
                    else
                    {
                        // The per-zone fallback is reached only when the radio-wide flag exists
                        // and is false; a missing radio-wide field skips it and gives false.
                        var zoneRs = doc.Root.GetRecSetOfTopLevel(CommonDBConstants.ZONES);
                        if (zoneRs != null)
                        {
                            foreach (var zone in zoneRs)
                            {
                                var zoneCloningBox = zone.GetField(CommonDBConstants.ZNCHANCFGZONEZONECLONINGENABLE_43119) as IBoolField;
                                if (zoneCloningBox.Value)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Visible when the first radio-wide record has the zone-clone field and that field is not
        /// tiered out.
        /// </summary>
        private static bool IsZoneCloneCapableVisible(IBLDocument doc, IRecord record)
        {
            var radioWideRs = doc.Root.GetRecSetOfTopLevel(CommonDBConstants.RADIOWIDE);
            if (radioWideRs != null && radioWideRs.TotalNum > 0)
            {
                var chkBox = radioWideRs[0].GetField(CommonDBConstants.RADWIDEFEATURESZONECLONEENABLE_43130) as IBoolField;
                if (chkBox != null && !chkBox.TieredOut)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Tiering is tested on the record set itself rather than on a record, so an existing but
        /// empty consolidation set can still make the entry visible.
        /// </summary>
        private static bool IsConsolidatedActionsEnhancementVisible(IBLDocument doc, IRecord record)
        {
            bool visible = false;
            var consolidationActionRs = doc.Root.GetRecSetOfTopLevel(CommonDBConstants.ACTIONCONSOLIDATION);
            if (consolidationActionRs != null && !consolidationActionRs.TieredOut)
            {
                visible = true;
            }
            return visible;
        }

        /// <summary>
        /// Used when any consolidation record owns more than 13 consolidated actions: a record with
        /// exactly 13 gives false, and one with 14 gives true.
        /// </summary>
        private static bool IsConsolidatedActionsEnhancementUsed(IBLDocument doc, IRecord record)
        {
            var consolidationActionRs = doc.Root.GetRecSetOfTopLevel(CommonDBConstants.ACTIONCONSOLIDATION);
            if (consolidationActionRs != null && consolidationActionRs.TotalNum > 0)
            {
                foreach (var consolidatedAction in consolidationActionRs)
                {
                    var actionRs = consolidatedAction.GetRecSetFromSelf(CommonDBConstants.CONSOLIDATEDACTIONS);
                    if (actionRs != null && actionRs.TotalNum > 13)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Available on a mobile model with the option flag set; &amp; evaluates both sides, so the
        /// flag is always read.
        /// </summary>
        private static bool IsMOSCADACE3600CapabilityAvailable(IBLDocument doc, IRecord record)
        {
            bool isMobile = UtilityMack.IsMobile(doc.Root.GetRadioIdentityModelOptionRecord(CommonDBConstants.VIRTUALRADIOMODEL));
            bool MOSCADACE3600Checked = (record.GetField(CommonDBConstants.RADIOWIDEMOSCADACE3000CAPABILITY_A42772)
                as IBoolField).Value;
            return isMobile & MOSCADACE3600Checked;
        }

        /// <summary>
        /// Used when the first radio-ergonomics-wide record has its data-enable flag set.
        /// </summary>
        private static bool IsMOSCADACE3600CapabilityUsed(IBLDocument doc, IRecord record)
        {
            var RadioErgonomicsWideRs = doc.Root.GetRecSetOfTopLevel(CommonDBConstants.RADIOERGONOMICSWIDE);
            return RadioErgonomicsWideRs != null && RadioErgonomicsWideRs.TotalNum > 0 &&
                   (RadioErgonomicsWideRs[0].GetField(CommonDBConstants.RADERGOWIDEMOSCADDATAENABLE_A8545) as IBoolField).Value;
        }

        /// <summary>
        /// True when some personality's DVRS profile reports status on mode change and that
        /// personality's status is enabled. Conventional, trunking and common type II personalities
        /// are checked in that order.
        /// </summary>
        private static bool IsDVRSTrunkingStatusCapabilityUsed(IBLDocument doc, IRecord record)
        {
            IRecSet DVRSWideRs = doc.Root.GetRecSetOfTopLevel(CommonDBConstants.DVRSWIDE);
            // Exits early only when a DVRS-wide record exists with hardware disabled. A missing or
            // empty DVRS-wide set does not block the personality checks.
            if (DVRSWideRs != null && DVRSWideRs.TotalNum > 0 &&
                !(DVRSWideRs[0].GetField(CommonDBConstants.RADERGOWIDEDIGITALVEHICULARREPEATERSYSTEMDVRSHARDWAREENABLE_A7911) as IBoolField).Value)
            {
                return false;
            }
            IRecSet CnvPersonalityRs = doc.Root.GetRecSetOfTopLevel("ASTROConvPersonality");
            if (CnvPersonalityRs != null && CnvPersonalityRs.TotalNum > 0)
            {
                foreach (var conv in CnvPersonalityRs)
                {
                    var CnvDVRS = conv.GetField(CommonDBConstants.CNVPERFEATURESDVRSPROF_A41794) as IRefField;
                    var CnvTxOptionsTxVoiceSignalType_A9574 = conv.GetField(CommonDBConstants.CNVPERTXOPTIONSTXVOICESIGNALTYPE_A9574) as IListField;
                    // The system reference that carries the status flag depends on the voice
                    // signal type: ID_ASTRO selects the signaling-system reference and ID_NONASTRO
                    // the system-number reference. Any other value leaves it null, so that
                    // personality cannot match.
                    IRefField CnvSysStatus = null;
                    if (CnvTxOptionsTxVoiceSignalType_A9574.Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_ASTRO.Key)
                    {
                        CnvSysStatus = conv.GetField(CommonDBConstants.CNVPERSIGNALINGASTROSYSTEM_A7498) as IRefField;
                    }
                    else if (CnvTxOptionsTxVoiceSignalType_A9574.Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_NONASTRO.Key)
                    {
                        CnvSysStatus = conv.GetField(CommonDBConstants.CNVPERSIGNALINGSYSTEMNUMBER_A9243) as IRefField;
                    }
                    // For conventional personalities, status is read from the referenced system
                    // record rather than from the personality, and both reference and selection
                    // are null-checked first.
                    if (CnvDVRS.SelRecord != null &&
                        (CnvDVRS.SelRecord.GetField(CommonDBConstants.DVRSPROFGENERALGENSTSONDVRSMODCHG_A41801) as IBoolField).Value &&
                        CnvSysStatus != null && CnvSysStatus.SelRecord != null &&
                        (CnvSysStatus.SelRecord.GetField(CommonDBConstants.CNVSYSFEATURESSTATUS_A9186) as IBoolField).Value)
                    {
                        return true;
                    }
                }
            }
            IRecSet TrunkingPersonalityRs = doc.Root.GetRecSetOfTopLevel("ASTRO25TrunkingPersonality");
            if (TrunkingPersonalityRs != null && TrunkingPersonalityRs.TotalNum > 0)
            {
                foreach (var trunk in TrunkingPersonalityRs)
                {
                    var TrkDVRS = trunk.GetField(CommonDBConstants.TRKPERFEATURESDVRSPROF_A41796) as IRefField;
                    // Trunking personalities keep the status flag on themselves, so the
                    // personality's own field is read instead of a system's.
                    if (TrkDVRS.SelRecord != null &&
                        (TrkDVRS.SelRecord.GetField(CommonDBConstants.DVRSPROFGENERALGENSTSONDVRSMODCHG_A41801) as IBoolField).Value &&
                        (trunk.GetField(CommonDBConstants.TRKPERFEATURESSTATUSENABLE_A9188) as IBoolField).Value)
                    {
                        return true;
                    }
                }
            }
            IRecSet commonType2TrunkingPersonalitiesRs = doc.Root.GetRecSetOfTopLevel("CommonTypeIITrunkingPersonality");
            if (commonType2TrunkingPersonalitiesRs != null && commonType2TrunkingPersonalitiesRs.TotalNum > 0)
            {
                foreach (var trunk in commonType2TrunkingPersonalitiesRs)
                {
                    var TrkDVRS = trunk.GetField(CommonDBConstants.TRKPERFEATURESDVRSPROF_A41796) as IRefField;
                    if (TrkDVRS.SelRecord != null &&
                        (TrkDVRS.SelRecord.GetField(CommonDBConstants.DVRSPROFGENERALGENSTSONDVRSMODCHG_A41801) as IBoolField).Value &&
                        (trunk.GetField(CommonDBConstants.TRKPERFEATURESSTATUSENABLE_A9188) as IBoolField).Value)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Visible according to the option's DVRS MSU-operation flag, the same flag that gates
        /// IsLimitedISSIDVRSOperationCapableVisible.
        /// </summary>
        private static bool IsDVRSTrunkingStatusCapabilityVisible(IBLDocument doc, IRecord record)
        {
            return (record.GetField(CommonDBConstants.RADIOINFOLABTOOLGA00631DVRSMSUOPERATION_A41827) as IBoolField).Value;
        }

        /// <summary>
        /// True when any conventional or trunking emergency profile has its hot aux mic setting
        /// applicable and not disabled. Both families compare against the same shared disabled
        /// value.
        /// </summary>
        private static bool IsEmergencyHotMicUsed(IBLDocument doc, IRecord record)
        {
            IRecSet convEmerProRecSet = doc.Root.GetRecSetOfTopLevel("ConventionalEmergencyProfiles");
            IRecSet trunkEmerProRecSet = doc.Root.GetRecSetOfTopLevel(CommonDBConstants.TRUNKINGEMERGENCYPROFILES);
            if (convEmerProRecSet != null)
            {
                foreach (var convEmerPro in convEmerProRecSet)
                {
                    IListField emerHotAuxMic = (convEmerPro.GetField(CommonDBConstants.CNVEMERPROFEMERGENCYHOTAUXMIC_A42296)) as IListField;
                    if (emerHotAuxMic.Value != EmerProfEmergencyHotAuxMic_Lov.ID_DISABLED.Key && emerHotAuxMic.Applicable)
                    {
                        return true;
                    }
                }
            }
            if (trunkEmerProRecSet != null)
            {
                foreach (var trunkEmerPro in trunkEmerProRecSet)
                {
                    IListField emerHotAuxMic = (trunkEmerPro.GetField(CommonDBConstants.TRKEMERPROFEMERGENCYHOTAUXMIC_A42300)) as IListField;
                    if (emerHotAuxMic.Value != EmerProfEmergencyHotAuxMic_Lov.ID_DISABLED.Key && emerHotAuxMic.Applicable)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Available when the option flag is set and the first conventional emergency profile's hot
        /// aux mic field is not tiered out. Trunking profiles are not consulted here, although
        /// IsEmergencyHotMicUsed reads them.
        /// </summary>
        private static bool IsEmergencyHotMicAvailable(IBLDocument doc, IRecord record)
        {
            bool checkedBox = (record.GetField(CommonDBConstants.EMERGENCYHOTAUXMICCONFIGURABILITY_A42301) as IBoolField).Value;
            IRecSet convEmerProRecSet = doc.Root.GetRecSetOfTopLevel("ConventionalEmergencyProfiles");
            if (convEmerProRecSet != null && convEmerProRecSet[0] != null)
            {
                if (checkedBox && !(convEmerProRecSet[0].GetField(CommonDBConstants.CNVEMERPROFEMERGENCYHOTAUXMIC_A42296)).TieredOut)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Visible only with the option's DVRS MSU-operation flag and at least one fixed-network
        /// record whose coverage-type list offers the inter-WACN roaming choice; that choice need
        /// not be selected.
        /// </summary>
        private static bool IsLimitedISSIDVRSOperationCapableVisible(IBLDocument doc, IRecord record)
        {
            bool checkedBox = (record.GetField(CommonDBConstants.RADIOINFOLABTOOLGA00631DVRSMSUOPERATION_A41827) as IBoolField).Value;
            IRecSet astroFixedSysRS = doc.Root.GetRecSetOfTopLevel(CommonDBConstants.ASTRO25FIXEDNETWORKEQUIPMENT);
            if (checkedBox && astroFixedSysRS != null && astroFixedSysRS.TotalNum > 0)
            {
                foreach (var trkSys in astroFixedSysRS)
                {
                    var TrkSysGeneralCoverageTypeCmb = trkSys.GetField(CommonDBConstants.TRKSYSGENERALCOVERAGETYPE_A7782) as IListField;
                    if (TrkSysGeneralCoverageTypeCmb.ValidChoices.Contains(TrkSysGeneralCoverageType_A7782_Lov.ID_INTERWACNROAMING.Key))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Unlike the visibility check, this needs the roaming choice actually selected on some
        /// fixed-network record, together with DVRS hardware enabled on the first DVRS-wide record.
        /// If either set is missing or empty, the result is false.
        /// </summary>
        private static bool IsLimitedISSIDVRSOperationCapableUsed(IBLDocument doc, IRecord record)
        {
            bool used = false;
            IRecSet DVRSWideRs = doc.Root.GetRecSetOfTopLevel(CommonDBConstants.DVRSWIDE);
            IRecSet astroFixedSysRS = doc.Root.GetRecSetOfTopLevel(CommonDBConstants.ASTRO25FIXEDNETWORKEQUIPMENT);
            if (DVRSWideRs != null && DVRSWideRs.TotalNum > 0 && astroFixedSysRS != null && astroFixedSysRS.TotalNum > 0)
            {
                // The hardware flag is read once, before the loop. When it is false no record can
                // match, but every record is still walked before false is returned.
                used = (DVRSWideRs[0].GetField(CommonDBConstants.RADERGOWIDEDIGITALVEHICULARREPEATERSYSTEMDVRSHARDWAREENABLE_A7911) as IBoolField).Value;
                foreach (var trkSys in astroFixedSysRS)
                {
                    var TrkSysGeneralCoverageTypeCmb = trkSys.GetField(CommonDBConstants.TRKSYSGENERALCOVERAGETYPE_A7782) as IListField;
                    var InterwacnRoaming = TrkSysGeneralCoverageTypeCmb.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTERWACNROAMING.Key;
                    if (InterwacnRoaming && used)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Available on a portable model with the option flag set; &amp; evaluates both sides.
        /// </summary>
        private static bool IsActiveMicForBluetoothPTTCapableAvailable(IBLDocument doc, IRecord record)
        {
            bool isPortable = UtilityMack.IsPortable(doc.Root.GetRadioIdentityModelOptionRecord(CommonDBConstants.VIRTUALRADIOMODEL));
            bool isActiveMicForBTPTTCapable = (record.GetField(CommonDBConstants.RADWIDELABTOOLACTIVEMICFORBTPTTCAPABLE_43053) as IBoolField).Value;
            return isPortable & isActiveMicForBTPTTCapable;
        }

        /// <summary>
        /// Used when any of three radio-ergonomics-wide settings differs from its expected value.
        /// The expected Bluetooth PTT microphone value depends on the product model identifier.
        /// </summary>
        private static bool IsActiveMicForBluetoothPTTCapableUsed(IBLDocument doc, IRecord record)
        {
            var radioErgonomicsWideRs = doc.Root.GetRecSetOfTopLevel(CommonDBConstants.RADIOERGONOMICSWIDE);

            if (radioErgonomicsWideRs != null && radioErgonomicsWideRs.TotalNum > 0)
            {
                IRecord radioErgonomicsWideRecord = radioErgonomicsWideRs[0];
                if (radioErgonomicsWideRecord != null)
                {
                    var RadErgoWideAdvancedActiveMicForRSMPTT =
                        radioErgonomicsWideRecord.GetField(CommonDBConstants.RADERGOWIDEADVANCEDACTIVEMICFORRSMPTT_43050) as IListField;
                    var RadErgoWideAdvancedActiveMicForBTPTT =
                        radioErgonomicsWideRecord.GetField(CommonDBConstants.RADERGOWIDEADVANCEDACTIVEMICFORBTPTT_43051) as IListField;
                    var RadErgoWideAdvancedBTReceiveAudio =
                        radioErgonomicsWideRecord.GetField(CommonDBConstants.RADERGOWIDEADVANCEDBTRECEIVEAUDIO_43052) as IListField;
                    IRecord virtualRadioModelRecord = doc.Root.GetRadioIdentityModelOptionRecord(CommonDBConstants.VIRTUALRADIOMODEL);
                    // A model record whose identifier differs from the ModelType value compared
                    // here expects the wireless-mic-only value. A missing model record falls to
                    // the else branch.
                    if (virtualRadioModelRecord != null &&
                        (virtualRadioModelRecord.GetField(CommonDBConstants.RADINFOLABTOOLPRODUCTMODELIDENTIFIER_A37178) as IIntegerField).Value != (int)ModelType.APXNext)
                    {

                        if (RadErgoWideAdvancedActiveMicForRSMPTT.Value != RadErgoWideAdvancedActiveMicForRSMPTT_43050_Lov.ID_RSMMIC.Key ||
                            RadErgoWideAdvancedActiveMicForBTPTT.Value != RadErgoWideAdvancedActiveMicForBTPTT_43051_Lov.ID_WIRELESSMICONLY.Key ||
                            RadErgoWideAdvancedBTReceiveAudio.Value != RadErgoWideAdvancedBTReceiveAudio_43052_Lov.ID_BLUETOOTHSPEAKER.Key)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        // This branch expects the wireless-mic value instead. For example, a
                        // Bluetooth PTT setting of wireless-mic-only counts as used here, but not
                        // on the other branch.
                        if (RadErgoWideAdvancedActiveMicForRSMPTT.Value != RadErgoWideAdvancedActiveMicForRSMPTT_43050_Lov.ID_RSMMIC.Key ||
                            RadErgoWideAdvancedActiveMicForBTPTT.Value != RadErgoWideAdvancedActiveMicForBTPTT_43051_Lov.ID_WIRELESSMIC.Key ||
                            RadErgoWideAdvancedBTReceiveAudio.Value != RadErgoWideAdvancedBTReceiveAudio_43052_Lov.ID_BLUETOOTHSPEAKER.Key)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Availability is just the option's emergency-call-termination flag.
        /// </summary>
        private static bool IsEmergencyCallTerminationAvailable(IBLDocument doc, IRecord record)
        {
            return (record.GetField(CommonDBConstants.RADIOWIDELABTOOLEMERGENCYCALLTERMINATION_43348) as IBoolField).Value;
        }
        /// <summary>
        /// Combines the conventional and trunking checks. The conventional check runs first, and a
        /// true result skips the trunking one.
        /// </summary>
        private static bool IsEmergencyCallTerminationUsed(IBLDocument doc, IRecord record)
        {
            if (IsEmergencyCallTerminationCnvUsed(doc, record) || IsEmergencyCallTerminationTrkUsed(doc, record))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Availability is just the option's intelligent-priority-scan flag.
        /// </summary>
        private static bool IsIntelligentPriorityScanCapableAvailable(IBLDocument doc, IRecord record)
        {
            return (record.GetField(CommonDBConstants.RADWIDELABTOOLINTELLIGENTPRIORITYSCANCAPABLE_43411) as IBoolField).Value;
        }

        /// <summary>
        /// True at the first scan list whose scan type is the intelligent-priority value.
        /// </summary>
        private static bool IsIntelligentPriorityScanCapableUsed(IBLDocument doc, IRecord record)
        {
            IRecSet scanListRs = doc.Root.GetRecSetOfTopLevel(CommonDBConstants.SCANLIST);
            if (scanListRs != null && scanListRs.TotalNum > 0)
            {
                foreach (var scanList in scanListRs)
                {
                    var scanType = scanList.GetField(CommonDBConstants.SCANLSTGENERALSCANTYPE_A9058) as IListField;
                    if (scanType.Value == ScanLstGeneralScanType_A9058_Lov.ID_INTELLIGENTPRIORITY.Key)
                    {
                        return true;
                    }
                }
            }
            return false;
        }


        /// <summary>
        /// Reads only the first conventional emergency profile. It counts as used when exit control
        /// is anything but subscriber-only, or when hot-mic reinit is set; subscriber-only with
        /// reinit off is the only combination that gives false.
        /// </summary>
        private static bool IsEmergencyCallTerminationCnvUsed(IBLDocument doc, IRecord record)
        {
            IRecSet convEmerProRS = doc.Root.GetRecSetOfTopLevel("ConventionalEmergencyProfiles");
            if (convEmerProRS != null && convEmerProRS.TotalNum > 0)
            {
                var controlMode = convEmerProRS[0].GetField(CommonDBConstants.EMERGENCYEXITCONTROL_43344) as IListField;
                var afterTxing = convEmerProRS[0].GetField(CommonDBConstants.EMERGENCYHOTMICREINIT_43343) as IBoolField;
                return (controlMode.Value != EmergencyExitControl_43344_Lov.ID_SUBSCRIBER_ONLY.Key || afterTxing.Value);
            }
            return false;
        }
        /// <summary>
        /// Mirrors the conventional check on the first trunking emergency profile, using the
        /// trunking field and list constants.
        /// </summary>
        private static bool IsEmergencyCallTerminationTrkUsed(IBLDocument doc, IRecord record)
        {
            IRecSet trkEmerProRs = doc.Root.GetRecSetOfTopLevel(CommonDBConstants.TRUNKINGEMERGENCYPROFILES);
            if (trkEmerProRs != null && trkEmerProRs.TotalNum > 0)
            {
                var controlMode = trkEmerProRs[0].GetField(CommonDBConstants.EMERGENCYEXITCONTROL_43341) as IListField;
                var afterTxing = trkEmerProRs[0].GetField(CommonDBConstants.EMERGENCYHOTMICREINIT_43342) as IBoolField;
                return (controlMode.Value != EmergencyExitControl_43341_Lov.ID_SUBSCRIBER_ONLY.Key || afterTxing.Value);
            }
            return false;
        }

        /// <summary>
        /// Availability is the option's flag. The register entry sets no Used predicate, so
        /// IsPermanentEnable reports this feature as permanent.
        /// </summary>
        private static bool IsDisableWindNoiseReductionLevelForAccessoriesAvailable(IBLDocument doc, IRecord record)
        {
            return (record.GetField(CommonDBConstants.RADIOWIDELABTOOLDISABLEWINDNOISEREDUCTIONLEVELFORACCESSORIES_43548) as IBoolField).Value;
        }

        // Marker for features whose availability is the option's own flag; compared by IsAvailable, never invoked.
        private static bool Self(IBLDocument doc, IRecord record)
        {
            throw new InvalidOperationException();
        }

        /// <summary>
        /// Returns the virtual-option record only when exactly one exists. Zero or several records
        /// give null, which makes IsAvailable false for every entry.
        /// </summary>
        private static IRecord GetVirtualOption(IBLDocument doc)
        {
            IRecord virtualOptionRecord = null;
            var vtrs = doc.Root.GetRecSetOfTopLevel("VirtualRadioOptions");
            if (vtrs != null && vtrs.TotalNum == 1)
            {
                virtualOptionRecord = vtrs[0];
            }

            return virtualOptionRecord;
        }

        /// <summary>
        /// Builds one tuple per register entry: feature name, availability, used state and
        /// visibility. Used is null for entries without a Used predicate, which separates them from
        /// features that are present but unused.
        /// </summary>
        public static Tuple<string, bool, bool?, bool>[] EnumPCIsStatus(IBLDocument doc)
        {
            // Fetched once and passed to every predicate, so all entries are judged against the
            // same option record.
            var virtualOptionRecord = GetVirtualOption(doc);

            List<Tuple<string, bool, bool?, bool>> items = new List<Tuple<string, bool, bool?, bool>>();
            foreach (var pciItem in PCIRegister)
            {
                bool availablity = IsAvailable(pciItem.Key, doc, virtualOptionRecord);
                bool? used = IsUsed(pciItem.Key, doc, virtualOptionRecord);
                bool visible = IsVisible(pciItem.Key, doc, virtualOptionRecord);

                items.Add(new Tuple<string, bool, bool?, bool>(pciItem.Value.FeatureName, availablity, used, visible));
            }
            return items.ToArray();
        }

        /// <summary>
        /// Returns null when the tag is not registered or the entry has no Used predicate;
        /// otherwise it returns the predicate's answer for this document.
        /// </summary>
        public static bool? IsUsed(string pciFieldUITag, IBLDocument doc, IRecord recVirtualOption)
        {
            if (PCIRegister.ContainsKey(pciFieldUITag) &&
                PCIRegister[pciFieldUITag].Used != null)
            {
                return PCIRegister[pciFieldUITag].Used(doc, recVirtualOption);
            }

            return null;
        }

        /// <summary>
        /// All four conditions must hold: a registered tag, an availability predicate, a non-null
        /// option record, and a field on that record under the same tag. An option record without a
        /// feature's field therefore makes that feature unavailable before any predicate runs.
        /// </summary>
        public static bool IsAvailable(string pciFieldUITag, IBLDocument doc, IRecord recVirtualOption)
        {

            if (PCIRegister.ContainsKey(pciFieldUITag) &&
                PCIRegister[pciFieldUITag].Availablility != null &&
                recVirtualOption != null &&
                recVirtualOption.GetField(pciFieldUITag) != null)
            {
                // Delegate equality compares target and method, so a freshly built Self delegate
                // matches the stored one. Self entries return the option's own boolean field, and
                // all other entries run their predicate.
                if (PCIRegister[pciFieldUITag].Availablility != new PCIAvailableExpression(Self))
                    return PCIRegister[pciFieldUITag].Availablility(doc, recVirtualOption);
                else
                    return (recVirtualOption.GetField(pciFieldUITag) as IBoolField).Value;
            }

            return false;
        }

        /// <summary>
        /// Visible by default: unregistered tags and entries without a Visibility predicate give
        /// true, and only a predicate that returns false hides an entry.
        /// </summary>
        public static bool IsVisible(string fieldUITag, IBLDocument doc, IRecord recVirtualOption)
        {

            return !PCIRegister.ContainsKey(fieldUITag) ||
                PCIRegister[fieldUITag].Visibility == null ||
                PCIRegister[fieldUITag].Visibility(doc, recVirtualOption);
        }


        /// <summary>
        /// Chooses which test EnumPCIs applies to each register entry.
        /// </summary>
        public enum Condition
        {
            Used,
            Visible,
            Available
        }

        /// <summary>
        /// Returns an HOption, holding the tag and the invariant-culture ID, for each register
        /// entry that passes the chosen test.
        /// </summary>
        public static HOption[] EnumPCIs(IBLDocument doc, Condition type)
        {
            var virtualOptionRecord = GetVirtualOption(doc);

            List<HOption> items = new List<HOption>();
            foreach (var pciItem in PCIRegister)
            {


                switch (type)
                {
                    case Condition.Used:
                        bool? isUsed = IsUsed(pciItem.Key, doc, virtualOptionRecord);
                        // A null result means the entry has no Used predicate, so permanent
                        // features never appear in the Used list.
                        if (isUsed.HasValue && isUsed.Value == true)
                        {
                            items.Add(new HOption()
                            {
                                OptionTag = pciItem.Value.FeatureTag,
                                OptionID = pciItem.Value.FeatureID.ToString(CultureInfo.InvariantCulture)
                            });
                        }
                        break;
                    case Condition.Visible:
                        // Availability is checked first and && short-circuits, so visibility
                        // predicates that read the option record run only after that record is
                        // known to exist.
                        if (IsAvailable(pciItem.Key, doc, virtualOptionRecord) &&
                            IsVisible(pciItem.Key, doc, virtualOptionRecord)
                            )
                        {
                            items.Add(new HOption()
                            {
                                OptionTag = pciItem.Value.FeatureTag,
                                OptionID = pciItem.Value.FeatureID.ToString(CultureInfo.InvariantCulture)
                            });
                        }
                        break;
                    case Condition.Available:
                        if (IsAvailable(pciItem.Key, doc, virtualOptionRecord))
                        {
                            items.Add(new HOption()
                            {
                                OptionTag = pciItem.Value.FeatureTag,
                                OptionID = pciItem.Value.FeatureID.ToString(CultureInfo.InvariantCulture)
                            });
                        }
                        break;
                }
            }

            return items.ToArray();
        }

        /// <summary>
        /// Lists every register entry without consulting any document, giving the full set of tags
        /// and IDs.
        /// </summary>
        public static HOption[] EnumPCIs()
        {
            List<HOption> items = new List<HOption>();
            foreach (var pciItem in PCIRegister)
            {
                items.Add(new HOption()
                {
                    OptionTag = pciItem.Value.FeatureTag,
                    OptionID = pciItem.Value.FeatureID.ToString(CultureInfo.InvariantCulture)
                });
            }

            return items.ToArray();
        }

        /// <summary>
        /// Finds a feature by tag and returns its numeric ID, or null when no entry has that tag.
        /// </summary>
        public static int? GetPCIOptionID(string optionTag)
        {
            var item = PCIRegister.FirstOrDefault(c => c.Value.FeatureTag == optionTag);

            // FirstOrDefault on a dictionary returns a default pair with a null Key when nothing
            // matches, and this test detects that case.
            if (item.Key != null)
                return item.Value.FeatureID;
            else
                return null;
        }

        /// <summary>
        /// Matches on the invariant-culture text of the ID, so "5" finds entry 5, but "05" or " 5"
        /// find nothing and return an empty name.
        /// </summary>
        public static string GetPCIFeatureName(string featureID)
        {
            var item = PCIRegister.FirstOrDefault(c => c.Value.FeatureID.ToString(CultureInfo.InvariantCulture) == featureID);

            if (item.Key == null)
                return string.Empty;
            else
                return item.Value.FeatureName;
        }

        /// <summary>
        /// A feature is permanent when it is registered and has no Used predicate. For example, "1"
        /// gives true, "3" gives false because it has IsMulitEmergencyRevertUsed, and an unknown ID
        /// gives false.
        /// </summary>
        public static bool IsPermanentEnable(string featureID)
        {
            var item = PCIRegister.FirstOrDefault(c => c.Value.FeatureID.ToString(CultureInfo.InvariantCulture) == featureID);

            return item.Key != null && item.Value.Used == null;
        }


        /// <summary>
        /// Splits on commas without trimming and sets only OptionID. "3,5" gives two HOptions with
        /// IDs "3" and "5", "3,,5" gives a middle entry with an empty ID, and null or empty input
        /// gives an empty array.
        /// </summary>
        public static HOption[] ConvertBack(string pciString)
        {
            List<HOption> pcis = new List<HOption>();
            if (!string.IsNullOrEmpty(pciString))
            {
                var ids = pciString.Split(',');
                foreach (var id in ids)
                {
                    pcis.Add(new HOption() { OptionID = id });
                }
            }

            return pcis.ToArray();
        }

        /// <summary>
        /// Joins option IDs with commas, using OptionID when it is set and otherwise resolving
        /// OptionTag through the register. Null or empty input gives an empty string.
        /// </summary>
        public static string ConvertTo(HOption[] pciOption)
        {
            if (pciOption == null || pciOption.Length == 0)
                return string.Empty;

            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < pciOption.Length; i++)
            {
                if (pciOption[i].OptionID != null)
                {
                    sb.Append(pciOption[i].OptionID);
                }
                else
                {
                    var pciOptionID = GetPCIOptionID(pciOption[i].OptionTag);
                    if (pciOptionID != null)
                    {
                        sb.Append(pciOptionID);
                    }
                }
                // A separator is written after every entry except the last, even when that entry
                // produced no ID. An unresolvable tag between IDs 3 and 5 therefore yields "3,,5".
                if (i < pciOption.Length - 1)
                {
                    sb.Append(',');
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Each PCIItem predicate slot has its own delegate type, although all three share one
        /// signature: the document plus the virtual-option record.
        /// </summary>
        internal delegate bool PCIAvailableExpression(IBLDocument doc, IRecord record);

        internal delegate bool PCIUsedExpression(IBLDocument doc, IRecord record);

        internal delegate bool PCIVisibleExpression(IBLDocument doc, IRecord record);



        /// <summary>
        /// One register entry: the feature's identity plus the predicates that decide its status.
        /// </summary>
        internal class PCIItem
        {
            /// <summary>
            /// Written into HOption.OptionTag and matched by GetPCIOptionID when ConvertTo resolves
            /// an option that has no ID.
            /// </summary>
            public string FeatureTag { set; get; }

            /// <summary>
            /// Rendered with the invariant culture wherever it becomes an HOption ID or is compared
            /// to a string.
            /// </summary>
            public int FeatureID { set; get; }

            /// <summary>
            /// Display text returned by GetPCIFeatureName and EnumPCIsStatus.
            /// </summary>
            public string FeatureName { set; get; }

            /// <summary>
            /// Either Self, meaning the option's own boolean field decides, or a predicate that
            /// adds model or document conditions.
            /// </summary>
            public PCIAvailableExpression Availablility { set; get; }

            /// <summary>
            /// Null marks a permanent feature for IsPermanentEnable, makes IsUsed return null, and
            /// keeps the entry out of the EnumPCIs Used list.
            /// </summary>
            public PCIUsedExpression Used { set; get; }

            /// <summary>
            /// Null means the entry is always visible.
            /// </summary>
            public PCIVisibleExpression Visibility { set; get; }
        }

        /// <summary>
        /// Keyed by the field tag on the virtual-option record; IsAvailable requires that field to
        /// exist and reads it for Self entries. FeatureIDs run from 1 to 33 and are what ConvertTo
        /// and ConvertBack put into ID strings, so changing an ID changes what an existing string
        /// maps to.
        /// </summary>
        private static Dictionary<string, PCIItem> PCIRegister = new Dictionary<string, PCIItem>()
        {
            {
                CommonDBConstants.RADINFOFREQUENCYRANGESEXTENDEDUHFR1CAPABLE_A41443,
                new PCIItem() { FeatureTag=Constants.STRING_EXTENDED_UHF_R1, FeatureID=1, FeatureName=RFResources.Extended_UHF_R1_Capable, Availablility=new PCIAvailableExpression(Self), Used=null}
            },
            {
                CommonDBConstants.RADWIDELABTOOLULTRALOWPOWERSOLDIERMACCAPABLE_A41710,
                new PCIItem() { FeatureTag=Constants.STRING_H553, FeatureID=2, FeatureName=RFResources.Ultra_Low_Power_Capable, Availablility=new PCIAvailableExpression(Self), Used=null}
            },

            {
                CommonDBConstants.RADWIDELABTOOLEMERGENCYREVERTCAPABLE_A41918,
                new PCIItem() { FeatureTag=Constants.STRING_EMG_RVT, FeatureID=3, FeatureName=RFResources.Emergency_Revert_Capable, Availablility=new PCIAvailableExpression(Self), Used=new PCIUsedExpression(IsMulitEmergencyRevertUsed)}
            },
            {
                CommonDBConstants.RADWIDELABTOOLAUDIBLEBEACONROUTINGCAPABLE_A41974,
                new PCIItem() { FeatureTag=Constants.STRING_EMG_BEACON_ROUTING, FeatureID=4, FeatureName=RFResources.ID_AUDIBLEEMERGENCYBEACONROUTING, Availablility=new PCIAvailableExpression(IsBeaconRoutingAvailable), Used=new PCIUsedExpression(IsBeaconRoutingUsed)}
            },
            {
                CommonDBConstants.CNVWIDELABTOOLEXPANDEDMDCID_A41790,
                new PCIItem() { FeatureTag=Constants.STRING_OPTION_PCI_EXPANDED_MDC_E_F, FeatureID=5, FeatureName=RFResources.Expanded_MDC_ID_Capable, Availablility=new PCIAvailableExpression(Self), Used=new PCIUsedExpression(ExpandedMDC1200Excised)}
            },
            {
                CommonDBConstants.MANDOWNPERSONALITYCONFIGURABLECAPABLE_42082,
                new PCIItem() { FeatureTag=Constants.STRING_MANDOWN_PER, FeatureID=6, FeatureName=RFResources.ManDown_Emer_Prf_Cfg, Availablility=new PCIAvailableExpression(Self), Used=new PCIUsedExpression(IsManDownPerCfgCapUsed), Visibility = new PCIVisibleExpression(IsManDownPerCfgCapVisible)}
            },
            {
                CommonDBConstants.TONEEMERGENCYCONFIGURABLECAPABLE_42083,
                new PCIItem() { FeatureTag=Constants.STRING_TONE_EMER, FeatureID=7, FeatureName=RFResources.Emer_Tone_Cfg, Availablility=new PCIAvailableExpression(Self), Used=new PCIUsedExpression(IsToneEmerCfgCapUsed), Visibility = new PCIVisibleExpression(IsManDownPerCfgCapVisible)}
            },
            {
                CommonDBConstants.RADWIDELABTOOLSUPPRESSEMERGENCYCALLCAPABILITY_A42143,
                new PCIItem() { FeatureTag=Constants.STRING_OPTION_DISABLE_EMERGENCY_CALL_INDICATIONS_CAPABLE, FeatureID=8, FeatureName=RFResources.Disable_Emergency_Call_Indications_Capable, Availablility=new PCIAvailableExpression(Self), Used=new PCIUsedExpression(DisableEmergencyCallIndicationsExcised)}
            },
            {
                CommonDBConstants.PASSALARMFILTERCAPABLE_A42387,
                new PCIItem() { FeatureTag=Constants.STRING_OPTION_PCI_PASS_ALARM_FILTER_CAPABLE, FeatureID=9, FeatureName=RFResources.PASS_Alarm_Filter_Capable, Availablility=new PCIAvailableExpression(Self), Used=new PCIUsedExpression(IsPassAlarmFilterUsed)}
            },
            {
                CommonDBConstants.RADWIDELABTOOLMARITIMERADIOSOFTWARE_A42191,
                new PCIItem() { FeatureTag=Constants.STRING_OPTION_MARITIME, FeatureID=10, FeatureName=RFResources.ID_MARITIMERADIOSOFTWARE, Availablility=new PCIAvailableExpression(Self), Used=null}
            },
            {
                CommonDBConstants.RADWIDELABTOOLAPX6000P25RADIO_A42121,
                new PCIItem() { FeatureTag=Constants.STRING_6000_P25, FeatureID=11, FeatureName=RFResources.APX6000_P25_Radio, Availablility=new PCIAvailableExpression(Self), Used=null}
            },
            {
                CommonDBConstants.RADWIDELABTOOLMFKEMERGENCYACCESS_A42216,
                new PCIItem() { FeatureTag=Constants.STRING_OPTION_BASICCH, FeatureID=12, FeatureName=RFResources.ID_MFKEMERGENCYACCESS, Availablility=new PCIAvailableExpression(IsMFKEmergencyAccessAvailable), Used=new PCIUsedExpression(IsMFKEmergencyAccessUsed)}
            },
            {
                CommonDBConstants.EMERGENCYHOTAUXMICCONFIGURABILITY_A42301,
                new PCIItem() { FeatureTag=Constants.STRING_OPTION_HOTMIC, FeatureID=13, FeatureName=RFResources.Emergency_Hot_Aux_Mic_ID, Availablility=new PCIAvailableExpression(IsEmergencyHotMicAvailable), Used=new PCIUsedExpression(IsEmergencyHotMicUsed)}
            },
            {
                CommonDBConstants.TPSCAPABLE_A42312,
                new PCIItem() { FeatureTag=Constants.STRING_AUDIBLE_EMERGENCY_BEACON_FOR_MOBILE, FeatureID=14, FeatureName=RFResources.Audible_Emergency_Beacon_ID, Availablility=new PCIAvailableExpression(IsAudibleEmergencyBeaconAvailable), Used=new PCIUsedExpression(IsAudibleEmergencyBeaconUsed)}
            },
            {
                    CommonDBConstants.RADWIDELABTOOLAUDIOENHANCEMENT_A42736,
                     new PCIItem() {FeatureTag=Constants.STRING_AUDIO_ENH, FeatureID = 15, FeatureName = RFResources.ID_AUDIOENHANCEMENT, Availablility=new PCIAvailableExpression (Self), Used =new PCIUsedExpression(IsAudioEnhacementUsed)}
            },
            {
                    CommonDBConstants.RADWIDELABTOOLAPXDUALKNOBS_A42537,
                    new PCIItem(){FeatureTag=Constants.STRING_APX_2_KNOB,FeatureID=16,FeatureName = RFResources.WWP_2_Knobs_Capable, Availablility =new PCIAvailableExpression(Self),Used=null}
            },
            {
                    CommonDBConstants.RADWIDELABTOOLDYNAMICZONESCANCAPABILITY_42749,
                    new PCIItem(){FeatureTag=Constants.STRING_DYN_ZONE_SCAN,FeatureID=17,FeatureName = RFResources.ID_DYNAMICZONESCANCAPABILITY, Availablility =new PCIAvailableExpression(IsDynamicZoneScanCapabilityAvailable),Used =new PCIUsedExpression(IsDynamicZoneScanCapabilityUsed)}
            },
            {
                    CommonDBConstants.RADIOWIDEDVRSTRUNKINGSTATUSCAPABILITY_A42772,
                    new PCIItem(){FeatureTag=Constants.STRING_DVRS_TRK_STATUS,FeatureID=18,FeatureName = RFResources.DVRS_Trunking_Status_ID, Availablility =new PCIAvailableExpression(Self),Used =new PCIUsedExpression(IsDVRSTrunkingStatusCapabilityUsed), Visibility =new PCIVisibleExpression(IsDVRSTrunkingStatusCapabilityVisible)}
            },
            {
                CommonDBConstants.RADIOWIDEMOSCADACE3000CAPABILITY_A42772,
                    new PCIItem(){FeatureTag=Constants.STRING_MOSCAD_ACE3000 ,FeatureID=19,FeatureName = RFResources.ID_MOSCADACE3600CAPABLE, Availablility =new PCIAvailableExpression(IsMOSCADACE3600CapabilityAvailable),Used =new PCIUsedExpression(IsMOSCADACE3600CapabilityUsed)}
            },
            {
                    CommonDBConstants.RADWIDELABTOOLPAALERTCAPABILITY_A42944,
                    new PCIItem(){FeatureTag=Constants.STRING_PERSONNEL_ACCOUNTABILITY,FeatureID=20,FeatureName = RFResources.ID_PERSONNELACCOUNTABILITYALERTCAPABLE, Availablility =new PCIAvailableExpression(Self),Used =new PCIUsedExpression(IsPersonnelAccountabilityAlertUsed), Visibility =new PCIVisibleExpression(IsPersonnelAccountabilityAlertVisible)}
            },
            {
                    CommonDBConstants.RADWIDELABTOOLUSERSELECTABLEPLENHANCEMENT_43031,
                    new PCIItem(){FeatureTag=Constants.STRING_USER_SELECTABLE_PL_ENHANCEMENT,FeatureID=21,FeatureName = RFResources.ID_USERSELECTABLEPLENHANCEMENT, Availablility =new PCIAvailableExpression(Self),Used =new PCIUsedExpression(IsUserSelectablePLEnhancementUsed), Visibility =new PCIVisibleExpression(IsUserSelectablePLEnhancementVisible)}
            },
            {
                    CommonDBConstants.RADWIDELABTOOLCONSOLIDATEDACTIONENHANCEMENT_A43036,
                    new PCIItem(){FeatureTag=Constants.STRING_CONSOLIDATED_ACTIONS_ENHANCEMENT,FeatureID=22,FeatureName = RFResources.ID_CONSOLIDATEDACTIONSENHANCEMENT, Availablility =new PCIAvailableExpression(Self),Used =new PCIUsedExpression(IsConsolidatedActionsEnhancementUsed), Visibility =new PCIVisibleExpression(IsConsolidatedActionsEnhancementVisible)}
            },
            {
                    CommonDBConstants.RADWIDELABTOOLLIMITEDISSIDVRSOPERATIONCAPABLE_43045,
                    new PCIItem(){FeatureTag=Constants.STRING_LIMITED_ISSI_DVRS_OPERATION_CAPABLE,FeatureID=23,FeatureName = RFResources.ID_LIMITEDISSIDVRSOPERATIONCAPABLE, Availablility =new PCIAvailableExpression(Self),Used =new PCIUsedExpression(IsLimitedISSIDVRSOperationCapableUsed), Visibility =new PCIVisibleExpression(IsLimitedISSIDVRSOperationCapableVisible)}
            },
            {
                    CommonDBConstants.RADWIDELABTOOLACTIVEMICFORBTPTTCAPABLE_43053,
                    new PCIItem(){FeatureTag=Constants.STRING_PCI_ACTIVE_MIC_FOR_PTT,FeatureID=24,FeatureName = RFResources.ID_ACTIVEMICFORBLUETOOTHPTTCAPABLE, Availablility =new PCIAvailableExpression(IsActiveMicForBluetoothPTTCapableAvailable),Used =new PCIUsedExpression(IsActiveMicForBluetoothPTTCapableUsed)  }
            },
            {
                    CommonDBConstants.RADWIDELABTOOLAPXSINGLETONECAPABLE_43080,
                    new PCIItem(){FeatureTag=Constants.STRING_PCI_APX_SINGLETONE_CAPABLE,FeatureID=25,FeatureName = RFResources.ID_APXSINGLETONECAPABLE, Availablility =new PCIAvailableExpression(Self),Used =new PCIUsedExpression(IsAPXSingleToneCapableUsed)}
            },
            {
                    CommonDBConstants.RADWIDELABTOOLENHANCEDARS_A43084,
                    new PCIItem(){FeatureTag=Constants.STRING_PCI_ENHANCED_ARS,FeatureID=26,FeatureName = RFResources.ID_ENHANCEDARS, Availablility =new PCIAvailableExpression(Self),Used =new PCIUsedExpression(IsEnhancedARSUsed), Visibility =new PCIVisibleExpression(IsEnhancedARSVisible)}
            },
            {
                    CommonDBConstants.RADWIDELABTOOLEMERGENCYCALLONLYWITHHOTMICCAPABLE_A43162,
                    new PCIItem(){FeatureTag=Constants.STRING_PCI_EMERGENCY_CALL_ONLY_WITH_HOT_MIC_CAPABLE,FeatureID=27,FeatureName = ASTRORFResources.ID_EMERGENCYCALLONLYWITHHOTMICCAPABLE, Availablility =new PCIAvailableExpression(Self),Used =new PCIUsedExpression(IsEmergencyCallOnlywithHotMicCapableUsed), Visibility =new PCIVisibleExpression(IsEmergencyCallOnlywithHotMicCapableVisible)}
            },
            {
                    CommonDBConstants.RADIOWIDELABTOOLZONECLONECAPABLE_43238,
                    new PCIItem(){FeatureTag=Constants.STRING_PCI_ZONE_CLONE_CAPABLE,FeatureID=28,FeatureName = ASTRORFResources.ID_ZONECLONECAPABLE, Availablility =new PCIAvailableExpression(Self),Used =new PCIUsedExpression(IsZoneCloneCapableUsed), Visibility =new PCIVisibleExpression(IsZoneCloneCapableVisible)}
            },
            {
                    CommonDBConstants.RADWIDELABTOOLDISABLEENCRYPTION_43371,
                    new PCIItem(){FeatureTag=Constants.STRING_DISABLE_ENCRYPTION,FeatureID=29,FeatureName = ASTRORFResources.DISABLE_ENCRYPTION, Availablility =new PCIAvailableExpression(Self),Used =null}
            },
            {
                    CommonDBConstants.RADIOWIDELABTOOLEMERGENCYCALLTERMINATION_43348,
                    new PCIItem(){FeatureTag=Constants.STRING_PCI_EMERGENCY_CALL_TERMINATION,FeatureID=30,FeatureName = RFResources.ID_EMERGENCY_CALL_TERMINATION_CAPABLE, Availablility =new PCIAvailableExpression(IsEmergencyCallTerminationAvailable),Used =new PCIUsedExpression(IsEmergencyCallTerminationUsed)}
            },
            {
                    CommonDBConstants.RADWIDELABTOOLINTELLIGENTPRIORITYSCANCAPABLE_43411,
                    new PCIItem(){FeatureTag=Constants.STRING_PCI_INTELLIGENT_PRIORITY_SCAN_CAPABLE,FeatureID=31,FeatureName = RFResources.ID_INTELLIGENT_PRIORITY_SCAN_CAPABLE, Availablility =new PCIAvailableExpression(IsIntelligentPriorityScanCapableAvailable),Used =new PCIUsedExpression(IsIntelligentPriorityScanCapableUsed)}
            },

            {
                    CommonDBConstants.RADIOWIDELABTOOLDISABLEWINDNOISEREDUCTIONLEVELFORACCESSORIES_43548,
                    new PCIItem(){FeatureTag=Constants.STRING_PCI_DISABLE_WIND_NOISE_REDUCTION_LEVEL_FOR_ACCESSORIES,FeatureID=32,FeatureName = ASTRORFResources.ID_DISABLEWINDNOISEREDUCTIONLEVELFORACCESSORIES,Availablility =new PCIAvailableExpression(IsDisableWindNoiseReductionLevelForAccessoriesAvailable)}
            },
            {
                    CommonDBConstants.RADINFOFREQUENCYRANGESEXTENDRANGE762CAPABLE_A43555,
                    new PCIItem(){FeatureTag=Constants.STRING_PCI_EXTENDED_700MHZ_RANGE,FeatureID=33,FeatureName = RFResources.ID_EXTENDED_700MHZ_RANGE_CAPABLE, Availablility =new PCIAvailableExpression(Self),Used =null}
            }
        };

    }

}
