/*
 * Holds the fixed choices for list fields. Each static class is named after one field and exposes
 * its choices as static readonly LovItem instances. Callers store an item's Key string in that
 * field's ListField, as the example does for beacon routing and band split names. Keys are plain
 * strings, so different classes can share the same key text, such as SINGLETONE, 700M_1, DISABLED
 * and SUBSCRIBER_ONLY. Which field a key belongs to comes from where it is stored, not from the
 * key itself.
 */
namespace ASTRO.RadioFeatures.Consts
{
    // One choice of a list field: Key is the value the field holds when the choice is selected.
    public sealed class LovItem
    {
        /// <summary>
        /// Stores the key as given, with no check for null or empty text. The private setter means
        /// nothing outside this class can change it afterwards.
        /// </summary>
        public LovItem(string key)
        {
            Key = key;
        }

        /// <summary>
        /// LovItem does not override equality, so two items with the same key are still different
        /// objects; compare Key strings, not items.
        /// </summary>
        public string Key { get; private set; }
    }

    public static class CnvPerConventionalChannelOptionsTxDevChanSpacing_A23192_Lov
    {
        /// <summary>
        /// Keys that begin with a digit sit in fields prefixed P_, since a C# identifier cannot
        /// start with a digit; the key itself carries no prefix.
        /// </summary>
        public static readonly LovItem ID_P_25KHZ125KHZ = new LovItem("25KHZ125KHZ");
    }

    public static class CnvPerConventionalChannelOptionsUserSelectablePLMPLEnhance_43029_Lov
    {
        /// <summary>
        /// Separate items for the receive and transmit sides of the same field.
        /// </summary>
        public static readonly LovItem ID_RX = new LovItem("RX");
        public static readonly LovItem ID_TX = new LovItem("TX");
    }

    public static class CnvPerRACCodeType1_A7680_Lov
    {
        /// <summary>
        /// Same key text as the type 2 class below, held in a separate item.
        /// </summary>
        public static readonly LovItem ID_SINGLETONE = new LovItem("SINGLETONE");
    }

    public static class CnvPerRACCodeType2_A8817_Lov
    {
        public static readonly LovItem ID_SINGLETONE = new LovItem("SINGLETONE");
    }

    public static class CnvPerTxOptionsTxVoiceSignalType_A9574_Lov
    {
        public static readonly LovItem ID_ASTRO = new LovItem("ASTRO");
        public static readonly LovItem ID_NONASTRO = new LovItem("NONASTRO");
    }

    public static class DataProfFeaturesARSMode_A7465_Lov
    {
        public static readonly LovItem ID_ENHANCEDSERVER = new LovItem("ENHANCEDSERVER");
    }

    public static class EmerProfEmergencyHotAuxMic_Lov
    {
        /// <summary>
        /// DISABLED appears in both emergency classes here as separate items with equal keys.
        /// </summary>
        public static readonly LovItem ID_DISABLED = new LovItem("DISABLED");
    }

    public static class EmerWideManDownTrigger_A40001_Lov
    {
        public static readonly LovItem ID_DISABLED = new LovItem("DISABLED");
    }

    public static class EmergencyExitControl_43341_Lov
    {
        /// <summary>
        /// The two EmergencyExitControl classes differ only in the number in their name, and both
        /// hold SUBSCRIBER_ONLY.
        /// </summary>
        public static readonly LovItem ID_SUBSCRIBER_ONLY = new LovItem("SUBSCRIBER_ONLY");
    }

    public static class EmergencyExitControl_43344_Lov
    {
        public static readonly LovItem ID_SUBSCRIBER_ONLY = new LovItem("SUBSCRIBER_ONLY");
    }

    public static class ManDownConfigurabilityGranularityLevel_42057_Lov
    {
        public static readonly LovItem ID_PEREMERGENCYPROFILE = new LovItem("PEREMERGENCYPROFILE");
    }

    public static class RadErgoControlO2MFKButtonPress_A42217_Lov
    {
        public static readonly LovItem ID_EMERGENCY = new LovItem("EMERGENCY");
    }

    public static class RadErgoControlO9ACBCOListBco_A36666_Lov
    {
        public static readonly LovItem ID_DATABUTTON_1 = new LovItem("DATABUTTON_1");
    }

    public static class RadErgoWideAdvancedActiveMicForBTPTT_43051_Lov
    {
        /// <summary>
        /// WIRELESSMIC is a prefix of WIRELESSMICONLY, so a starts-with test on the first would
        /// also accept the second; compare whole keys.
        /// </summary>
        public static readonly LovItem ID_WIRELESSMIC = new LovItem("WIRELESSMIC");
        public static readonly LovItem ID_WIRELESSMICONLY = new LovItem("WIRELESSMICONLY");
    }

    public static class RadErgoWideAdvancedActiveMicForRSMPTT_43050_Lov
    {
        public static readonly LovItem ID_RSMMIC = new LovItem("RSMMIC");
    }

    public static class RadErgoWideAdvancedBTReceiveAudio_43052_Lov
    {
        public static readonly LovItem ID_BLUETOOTHSPEAKER = new LovItem("BLUETOOTHSPEAKER");
    }

    public static class RadInfoLabtoolPrimaryBands_A23987_Lov
    {
        /// <summary>
        /// Eight primary band choices against six secondary ones below, so not every primary key
        /// has a secondary counterpart.
        /// </summary>
        public static readonly LovItem ID_GA00307VHFHP = new LovItem("GA00307VHFHP");
        public static readonly LovItem ID_GA00342UHFR1HP = new LovItem("GA00342UHFR1HP");
        public static readonly LovItem ID_QA005697800MHZ = new LovItem("QA005697800MHZ");
        public static readonly LovItem ID_QA00570VHF = new LovItem("QA00570VHF");
        public static readonly LovItem ID_QA00571UHFRANGE1 = new LovItem("QA00571UHFRANGE1");
        public static readonly LovItem ID_QA00572UHFRANGE2 = new LovItem("QA00572UHFRANGE2");
        public static readonly LovItem ID_QA03056900MHZ = new LovItem("QA03056900MHZ");
        public static readonly LovItem ID_QA048328900MHZ = new LovItem("QA048328900MHZ");
    }

    public static class RadInfoLabtoolSecondaryBands_A23988_Lov
    {
        public static readonly LovItem ID_GA00309VHFHP = new LovItem("GA00309VHFHP");
        public static readonly LovItem ID_GA00344UHFR1HP = new LovItem("GA00344UHFR1HP");
        public static readonly LovItem ID_QA005737800MHZ = new LovItem("QA005737800MHZ");
        public static readonly LovItem ID_QA00574VHF = new LovItem("QA00574VHF");
        public static readonly LovItem ID_QA00575UHFRANGE1 = new LovItem("QA00575UHFRANGE1");
        public static readonly LovItem ID_QA00576UHFRANGE2 = new LovItem("QA00576UHFRANGE2");
    }

    public static class RadWideAudioConfigurationLevel_42740_Lov
    {
        public static readonly LovItem ID_BASIC = new LovItem("BASIC");
    }

    public static class RadWideLabtoolKeypadType_A8372_Lov
    {
        public static readonly LovItem ID_MENUKEYS = new LovItem("MENUKEYS");
    }

    public static class RadWideLabtoolRxBandSplitName_A24797_Lov
    {
        /// <summary>
        /// Eight Rx split names: 700M, 700M_1 and 700M_2, single 800M and 900M entries, plus UHF1,
        /// UHF2 and VHF. The Tx list below splits 800M and 900M into _1 and _2 and has no plain
        /// 700M, so an Rx key cannot always be reused as a Tx key.
        /// </summary>
        public static readonly LovItem ID_P_700M = new LovItem("700M");
        public static readonly LovItem ID_P_700M_1 = new LovItem("700M_1");
        public static readonly LovItem ID_P_700M_2 = new LovItem("700M_2");
        /// <summary>
        /// The example stores this key in its 851-870 MHz split record.
        /// </summary>
        public static readonly LovItem ID_P_800M = new LovItem("800M");
        public static readonly LovItem ID_P_900M = new LovItem("900M");
        public static readonly LovItem ID_UHF1 = new LovItem("UHF1");
        public static readonly LovItem ID_UHF2 = new LovItem("UHF2");
        public static readonly LovItem ID_VHF = new LovItem("VHF");
    }

    public static class RadWideLabtoolTxBandSplitName_A24799_Lov
    {
        /// <summary>
        /// Nine Tx split names; all but UHF1, UHF2 and VHF carry a _1 or _2 suffix.
        /// </summary>
        public static readonly LovItem ID_P_700M_1 = new LovItem("700M_1");
        public static readonly LovItem ID_P_700M_2 = new LovItem("700M_2");
        public static readonly LovItem ID_P_800M_1 = new LovItem("800M_1");
        public static readonly LovItem ID_P_800M_2 = new LovItem("800M_2");
        public static readonly LovItem ID_P_900M_1 = new LovItem("900M_1");
        public static readonly LovItem ID_P_900M_2 = new LovItem("900M_2");
        public static readonly LovItem ID_UHF1 = new LovItem("UHF1");
        public static readonly LovItem ID_UHF2 = new LovItem("UHF2");
        public static readonly LovItem ID_VHF = new LovItem("VHF");
    }

    public static class RadWideTPSAudibleEmergencyBeaconRouting_A41972_Lov
    {
        public static readonly LovItem ID_EXTERNALSPEAKER = new LovItem("EXTERNALSPEAKER");
    }

    public static class ScanLstGeneralScanType_A9058_Lov
    {
        public static readonly LovItem ID_INTELLIGENTPRIORITY = new LovItem("INTELLIGENTPRIORITY");
    }

    public static class TrkEmerProEmergencyAutoTransmitMode_A22567_Lov
    {
        /// <summary>
        /// Two choices of the same field, held as separate keys.
        /// </summary>
        public static readonly LovItem ID_EMERGENCYVIASILENTAUDIO = new LovItem("EMERGENCYVIASILENTAUDIO");
        public static readonly LovItem ID_HOTMICEMERGENCY = new LovItem("HOTMICEMERGENCY");
    }

    public static class TrkSysGeneralCoverageType_A7782_Lov
    {
        public static readonly LovItem ID_INTERWACNROAMING = new LovItem("INTERWACNROAMING");
    }

    public static class ZnChanCfgChannelsChannelType_A22241_Lov
    {
        public static readonly LovItem ID_TRK = new LovItem("TRK");
    }
}
