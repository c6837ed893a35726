namespace ASTRO.RadioFeatures.Utility
{
    /// <summary>
    /// Every member is a const, so C# copies each value into every assembly that uses it at compile
    /// time. After changing a value, rebuild all referencing assemblies, or they keep the old one.
    /// </summary>
    public class Constants
	{
        #region Variable definition
		/// <summary>
		/// Equals int.MaxValue (2^31 - 1). Adding even 1 to it overflows and wraps to int.MinValue
		/// unless the arithmetic is checked.
		/// </summary>
		public const int MAX = 2147483647;

		/// <summary>
		/// Together with MAX this spans 1 to 2147483647, so zero and negative numbers lie outside
		/// that span.
		/// </summary>
		public const int MIN = 1;

        // This variable is used to identify the number of records
        // to be fetched from table with INNERJOIN.
        public const int DEFAULT_NUM_OF_RECS = 1;

        /// <summary>
        /// Both default model strings below are exactly 12 characters, so they meet this minimum
        /// with nothing to spare. A shorter default would fall under it.
        /// </summary>
        public const int MIN_MODEL_NUM_LEN = 12;
        #region Changes for GROW - MOVE - I
        /// <summary>
        /// The band values run from 1 to 8 with no gap or repeat. A new band needs an unused value,
        /// since two bands sharing one value would compare equal. Though typed int, each value fits
        /// in a byte (0 to 255).
        /// </summary>
        public const int INT_700_800_BYTE_VAL = 1;
        public const int INT_VHF_BYTE_VAL = 2;        
        public const int INT_VHF_HIGH_POWER_BYTE_VAL = 3;
        public const int INT_UHF_RANGE_1_BYTE_VAL = 4;
        public const int INT_UHF_RANGE_1_HIGH_POWER_BYTE_VAL = 5;
        public const int INT_900_BYTE_VAL = 6;
        public const int INT_800_900_BYTE_VAL = 7;
        public const int INT_UHF_RANGE_2_BYTE_VAL = 8;
        #endregion Changes for GROW - MOVE - I

        public const int INT_CPS_MINOR_VER_1 = 1;

        /// <summary>
        /// Major versions are kept in ascending order: 5, 6, 10, 11, 14, 17.
        /// </summary>
        public const int INT_CPS_MAJOR_VER_5 = 5;
        public const int INT_CPS_MAJOR_VER_6 = 6;
        public const int INT_CPS_MAJOR_VER_10 = 10;

        // -> Changes for Licensing 3.6
        public const int INT_CPS_MAJOR_VER_11 = 11;
        // <- Changes for Licensing 3.6

        //--- Changes for FPS Licensing. -------------------------->
        public const int INT_CPS_MAJOR_VER_14 = 14;
        public const int INT_CPS_MAJOR_VER_17 = 17;
        //<--- End of change for FPS Licensing. ---------------------

        // Defines default model of a radio.
        // This string will be compared with radioprogramming.DefaultModel table
        public const string DEFAULT_MODEL = "H97TGD9PW1AN";

        public const string DEFAULT_MOBILE_MODEL = "M30TSS9PW1AN";
        
        public const string MENUITEM = "MENUITEM";

        //The constant added for Model Tiering
        public const string STRING_ENC_MTF_FILE_NAME = "ApxH0.cps";
        //The constant added for Model Tiering
        public const string STRING_UNENC_MTF_FILE_NAME = "Model_Tiering.g.xml";
        //The constants added for Model Tiering
        public const string STRING_OPTION_ALWAYS = "ALWAYS";

        /// <summary>
        /// These option values are upper-case literals. Any change of spelling or case stops a
        /// case-sensitive match against them.
        /// </summary>
        public const string STRING_OPTION_NEVER = "NEVER";

        public const string STRING_OPTION_DEFAULT = "DEFAULT";

        public const string STRING_OPTION_NOMVO = "NOMVO";

        public const string STRING_OPTION_PORTABLE = "PORTABLE";

        public const string STRING_OPTION_MOBILE = "MOBILE";
        
        public const string STRING_OPTION_FPS_DEPLOYMENT = "FPS_DEPLOYMENT";
        
        public const string STRING_OPTION_DEPOT_DEPLOYMENT = "DEPOT_DEPLOYMENT";

        /// <summary>
        /// The number ending each SOURCE_CPG_VERSION_LT_ string (5, 6, 11, 17) matches an
        /// INT_CPS_MAJOR_VER_ constant above, so change each pair together.
        /// </summary>
        public const string STRING_OPTION_CPS_CPG_VERSION_LT_FIVE = "SOURCE_CPG_VERSION_LT_5";

        public const string STRING_OPTION_CPS_CPG_VERSION_LT_SIX = "SOURCE_CPG_VERSION_LT_6";

        //-- Changes for Licensing 3.6
        public const string STRING_OPTION_CPS_CPG_VERSION_LT_ELEVEN = "SOURCE_CPG_VERSION_LT_11";
        // <---

        //--- Changes for FPS Licensing. -------------------------->
        public const string STRING_OPTION_CPS_CPG_VERSION_LT_SEVENTEEN = "SOURCE_CPG_VERSION_LT_17";
        //<--- End of change for FPS Licensing. ---------------------

        // ---> Changes for Expanded MDC features MDC1200E and MDC1200F.
        public const string STRING_OPTION_PCI_EXPANDED_MDC_E_F = "SOURCE_PCI_EXPANDED_MDC_E_F";
        // <--- End of changes for Expanded MDC features MDC1200E and MDC1200F.

        // ---> Changes for Emergency Cal Indications (Disable) feature PCI number 894
        public const string STRING_OPTION_DISABLE_EMERGENCY_CALL_INDICATIONS_CAPABLE = "SOURCE_PCI_DISABLE_EMERGENCY_CALL_INDICATIONS_CAPABLE";
        // <--- End of changes for Emergency Call Indications (Disable) feature PCI number 894

        public const string STRING_OPTION_SIREN_LIGHTS_KEYPAD = "SIREN_LIGHTS_KEYPAD";

        /// <summary>
        /// This is kept apart from STRING_INTERNATIONAL_POSTFIX below. This one is a whole option
        /// name, and the postfix is a one-character suffix.
        /// </summary>
        public const string STRING_OPTION_INTERNATIONAL = "INTERNATIONAL";
        // Identify international radio programming, with this postfix
        public const string STRING_INTERNATIONAL_POSTFIX = "I";

        // Software option string for disabling Extended UHF2 range
        // This option will be used to identify the UHF range
        public const string STRING_EXTENDED_UHF_R1 = "QA03055";

        // ---> Changes for Soft Function 3.5
        // Software option strings for FPS features
        public const string STRING_EMG_RVT = "EMG_RVT";

        //added as part of Guam/Saipan
        public const string STRING_EMG_BEACON_ROUTING = "EMG_BEACON_ROUTING";

        /// <summary>
        /// Constant names need not match their values, as here. Anything using the constant gets
        /// the string, so renaming the constant is harmless, but editing the string changes what it
        /// matches.
        /// </summary>
        public const string STRING_MANDOWN_PER = "MAN_DOWN_EMER_PRF_CFG";

        public const string STRING_TONE_EMER = "EMER_TONE_CFG";
  
        // This radio string is identify Europe FPS or non-Europe FPS
        public const string STRING_FPS_EUR_RTTE = "H17";
        // <--- End of changes for Soft Function 3.5

        public const string STRING_OPTION_MARITIME = "GA01033";

        public const string STRING_OPTION_BASICCH = "BASIC_CONTROL_HEAD";
        // This string is used to identify whether the CPS is for ASTRO 25
        public const string STRING_ASTRO = "ASTRO";

        // This string is used to identify whether the CPS is for H553
        public const string STRING_H553 = "H553";

        // This string is used to identify whether the CPS is for GA00806 - APX CAP
        public const string STRING_GA00806 = "GA00806";

        // ---> Changes for IV&D 4.8
        // The following constant is used to identify whether the FPS has Pass All Alarm Filter Capability
        public const string STRING_OPTION_PCI_PASS_ALARM_FILTER_CAPABLE= "SOURCE_PCI_PASS_ALARM_FILTER_CAPABLE";

        /// <summary>
        /// Option codes such as this one are opaque identifiers and must be kept exactly as
        /// written, character for character.
        /// </summary>
        public const string STRING_APX_2_KNOB = "QA04865";

        public const string STRING_6000_P25 = "QA03701";

        public const string STRING_FPS_20W = "W280";

        public const string STRING_FPS_25W = "QA00680";

        public const string STRING_OPTION_HOTMIC = "HOT_MIC";

        public const string STRING_AUDIBLE_EMERGENCY_BEACON_FOR_MOBILE = "AUDIBLE_EMERGENCY_BEACON_FOR_MOBILE";       

        public const string STRING_AUDIO_ENH = "AUDIO_ENH";

        // ---> Changes for DCM Ace3000 1.8.3
        // The following constant is to identify if the radio is DCM Ace3000 capable
        public const string STRING_MOSCAD_ACE3000 = "STRING_PCI_MOSCAD3000_ENHANCE";
        // <--- End of Change for DCM Ace3000 1.8.3
                
        // ---> Changes for Option R2.2 Dynamic Zone Scan feature
        public const string STRING_DYN_ZONE_SCAN = "STRING_PCI_DYN_ZONE_SCAN";
        // <--- End of Change for Option R2.2 Dynamic Zone Scan feature

        // ---> Changes for Groups 03 Persona by position
        // The following constant is to identify if radio is STRING_DVRS_TRK_STATUS capable
        public const string STRING_DVRS_TRK_STATUS = "STRING_PCI_DVRS_TRK_STATUS";
        // <--- End of change for Groups 03 Persona by position

        // ---> Changes for Group 6 Persona by position
        // The following constant is to identify if radio is STRING_PERSONNEL_ACCOUNTABILITY capablechange
        public const string STRING_PERSONNEL_ACCOUNTABILITY = "STRING_PCI_PERSONNEL_ACCOUNTABILITY_ALERT_CAPABILITY";
        // <--- End of change for Group 6 Persona by position

        // ---> Changes for Group 4 Persona by position
        // The following constant is to identify if radio is STRING_CONSOLIDATED_ACTIONS_ENHANCEMENT capablechange
        public const string STRING_CONSOLIDATED_ACTIONS_ENHANCEMENT = "STRING_PCI_CONSOLIDATED_ACTIONS_ENHANCEMENT";
        // <--- End of change for Group 4 Persona by position

        // ---> Changes for int Group 8 Persona by position
        // The following constant is to identify if radio is STRING_USER_SELECTABLE_PL_ENHANCEMENT capablechange
        public const string STRING_USER_SELECTABLE_PL_ENHANCEMENT = "STRING_PCI_USER_SELECTABLE_PL_ENHANCEMENT";
        // <--- End of change for Group 8 Persona by position

        // -> ---> Changes for Groups 08 Persona by position 3.4.3
        // The following constant is to identify if radio is STRING_LIMITED_ISSI_DVRS_OPERATION_CAPABLE capablechange
        public const string STRING_LIMITED_ISSI_DVRS_OPERATION_CAPABLE = "STRING_PCI_LIMITED_ISSI_DVRS_OPERATION_CAPABLE";
        // <--- End of change for Groups 08 Persona by position

        // -> Group12 Changes
        // The following constant is to identify if the radio is STRING_PCI_ACTIVE_MIC_FOR_PTT capable
        public const string STRING_PCI_ACTIVE_MIC_FOR_PTT = "STRING_PCI_ACTIVE_MIC_FOR_PTT";

        // The following constant is to identify if the radio is STRING_APX_SINGLETONE_CAPABLE capable
        public const string STRING_PCI_APX_SINGLETONE_CAPABLE = "STRING_PCI_APX_SINGLETONE_CAPABLE";

        // The following constant is to identify if the radio is STRING_PCI_ENHANCED_ARS capable
        public const string STRING_PCI_ENHANCED_ARS = "STRING_PCI_ENHANCED_ARS";

        // The following string is to identify if the radio is STRING_PCI_EMERGENCY_CALL_ONLY_WITH_HOT_MIC_CAPABLE capable
        public const string STRING_PCI_EMERGENCY_CALL_ONLY_WITH_HOT_MIC_CAPABLE = "STRING_PCI_EMERGENCY_CALL_ONLY_WITH_HOT_MIC_CAPABLE";

        // The following string is to identify if the radio is STRING_PCI_ZONE_CLONE_CAPABLE capable       
        public const string STRING_PCI_ZONE_CLONE_CAPABLE = "STRING_PCI_ZONE_CLONE_CAPABLE";

        // The following string is to identify if the radio is STRING_DISABLE_ENCRYPTION
        public const string STRING_DISABLE_ENCRYPTION = "QA05751";

        // The following constant is to identify if radio is STRING_PCI_EMERGENCY_CALL_TERMINATION
        public const string STRING_PCI_EMERGENCY_CALL_TERMINATION = "STRING_PCI_EMERGENCY_CALL_TERMINATION";

        // The following constant is to identify if radio is STRING_PCI_INTELLIGENT_PRIORITY_SCAN_CAPABLE
        public const string STRING_PCI_INTELLIGENT_PRIORITY_SCAN_CAPABLE = "STRING_PCI_INTELLIGENT_PRIORITY_SCAN_CAPABLE";

        // The following constant is to identify if radio is STRING_PCI_DISABLE_WIND_NOISE_REDUCTION_LEVEL_FOR_ACCESSORIES STATUS capable
        public const string STRING_PCI_DISABLE_WIND_NOISE_REDUCTION_LEVEL_FOR_ACCESSORIES = "STRING_PCI_DISABLE_WIND_NOISE_REDUCTION_LEVEL_FOR_ACCESSORIES";

        // The following constant is to identify if radio is STRING_PCI_EXTENDED_700MHZ_RANGE STATUS capable
        public const string STRING_PCI_EXTENDED_700MHZ_RANGE = "QA07468";

        #endregion Variable definition
	}
}
