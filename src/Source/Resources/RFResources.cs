/*
 * Maps member names to the text shown for each radio feature, as string constants in two static
 * classes. RFResources holds 29 general entries and ASTRORFResources holds four for ASTRO 25
 * features. Being const, each value can appear in switch case labels and attribute arguments as
 * well as ordinary expressions. Member names follow several styles and often abbreviate the text,
 * so look a value up by member name rather than building a name from the displayed text.
 */
namespace RFResourceRepository
{
    // Display names of the radio features.
    public static class RFResources
    {
        public const string APX6000_P25_Radio = "APX6000 P25 Radio";
        /// <summary>
        /// The member name ends in _ID, but the displayed text has no ID in it.
        /// </summary>
        public const string Audible_Emergency_Beacon_ID = "Audible Emergency Beacon";
        public const string DVRS_Trunking_Status_ID = "DVRS Trunking Status";
        /// <summary>
        /// No ID_ prefix, and the name spells out the same words as the text, unlike the
        /// abbreviated entries around it.
        /// </summary>
        public const string Disable_Emergency_Call_Indications_Capable = "Disable Emergency Call Indications Capable";
        /// <summary>
        /// Abbreviated name whose text expands Emer and Cfg to full words.
        /// </summary>
        public const string Emer_Tone_Cfg = "Emergency Tone Configurable";
        public const string Emergency_Hot_Aux_Mic_ID = "Emergency Hot Aux Mic";
        public const string Emergency_Revert_Capable = "Emergency Revert Capable";
        public const string Expanded_MDC_ID_Capable = "Expanded MDC ID Capable";
        public const string Extended_UHF_R1_Capable = "Extended UHF R1 Capable";
        /// <summary>
        /// ID_ names run the words together in upper case; the text restores spacing and case.
        /// </summary>
        public const string ID_ACTIVEMICFORBLUETOOTHPTTCAPABLE = "Active Mic For Bluetooth PTT Capable";
        public const string ID_APXSINGLETONECAPABLE = "APX Single Tone Capable";
        public const string ID_AUDIBLEEMERGENCYBEACONROUTING = "Audible Emergency Beacon Routing";
        public const string ID_AUDIOENHANCEMENT = "Audio Enhancement";
        public const string ID_CONSOLIDATEDACTIONSENHANCEMENT = "Consolidated Actions Enhancement";
        public const string ID_DYNAMICZONESCANCAPABILITY = "Dynamic Zone Scan Capability";
        public const string ID_EMERGENCY_CALL_TERMINATION_CAPABLE = "Emergency Call Termination Capable";
        public const string ID_ENHANCEDARS = "Enhanced ARS";
        public const string ID_EXTENDED_700MHZ_RANGE_CAPABLE = "Extended 700MHz Range Capable";
        public const string ID_INTELLIGENT_PRIORITY_SCAN_CAPABLE = "Intelligent Priority Scan Capable";
        public const string ID_LIMITEDISSIDVRSOPERATIONCAPABLE = "Limited ISSI DVRS Operation Capable";
        public const string ID_MARITIMERADIOSOFTWARE = "Maritime Radio Software";
        public const string ID_MFKEMERGENCYACCESS = "MFK Emergency Access";
        public const string ID_MOSCADACE3600CAPABLE = "MOSCAD ACE3600 Capable";
        public const string ID_PERSONNELACCOUNTABILITYALERTCAPABLE = "Personnel Accountability Alert Capable";
        public const string ID_USERSELECTABLEPLENHANCEMENT = "User Selectable PL Enhancement";
        /// <summary>
        /// Another abbreviated name: the text spells out Emer, Prf and Cfg.
        /// </summary>
        public const string ManDown_Emer_Prf_Cfg = "Man Down Emergency Profile Configurable";
        public const string PASS_Alarm_Filter_Capable = "PASS Alarm Filter Capable";
        public const string Ultra_Low_Power_Capable = "Ultra Low Power Capable";
        public const string WWP_2_Knobs_Capable = "WWP 2 Knobs Capable";
    }

    // Display names of the ASTRO 25 radio features.
    public static class ASTRORFResources
    {
        /// <summary>
        /// Kept in ASTRORFResources, so a member of the same name could exist in RFResources
        /// without a clash.
        /// </summary>
        public const string DISABLE_ENCRYPTION = "Disable Encryption";
        public const string ID_DISABLEWINDNOISEREDUCTIONLEVELFORACCESSORIES = "Disable Wind Noise Reduction Level For Accessories";
        /// <summary>
        /// The name drops the word breaks the text keeps, as in the ID_ entries of the class above.
        /// </summary>
        public const string ID_EMERGENCYCALLONLYWITHHOTMICCAPABLE = "Emergency Call Only With Hot Mic Capable";
        public const string ID_ZONECLONECAPABLE = "Zone Clone Capable";
    }
}
