using ASTRO.RadioFeatures.Consts;
using BL.Core.Interface;

namespace ASTRO.RadioFeatures.Utility.Tests
{
    // One full codeplug of a mobile O5 radio in which no PCI is used; each test changes what it needs.
    internal sealed class Codeplug
    {
        public readonly Document Doc = new Document();
        /// <summary>
        /// The model record describes a mobile, not portable, radio whose product model identifier
        /// is O5.
        /// </summary>
        public readonly Record Model;
        public readonly Record Options;
        /// <summary>
        /// RadioWide holds the audio, keypad and allow-invalid-frequencies fields, the six
        /// band-used flags and both split tables.
        /// </summary>
        public readonly Record RadioWide;
        /// <summary>
        /// Rx ranges: 700 MHz is split at 770 into two records that share that edge, and 800 and
        /// 900 have one record each.
        /// </summary>
        public readonly RecSet RxSplit;
        /// <summary>
        /// Tx ranges: 700 MHz is split at 800, 800 MHz at 821, and 900 has a single 896-902 record.
        /// </summary>
        public readonly RecSet TxSplit;

        // RadioWide's "band used in codeplug" flags.
        public static readonly string[] UsedInCodeplug =
        {
            "RadInfoFrequencyRangesVHFUsedinCodeplug_A8481", "RadInfoFrequencyRangesUHF1UsedinCodeplug_A8504",
            "RadInfoFrequencyRangesUHF2UsedinCodeplug_A8507", "RadInfoFrequencyRanges7800MHzUsedinCodeplug_A8512",
            "RadInfoFrequencyRanges8900MHzUsedinCodeplug_A42502", "RadInfoFrequencyRanges900MHzUsedinCodeplug_A8516"
        };

        /// <summary>
        /// Tables are built in call order, and each Table call appends a record. Calling Table
        /// again for a name already built would add a second record, which Top and the [0] lookups
        /// never reach.
        /// </summary>
        public Codeplug()
        {
            // Model number, mobile flag and the O5 product identifier are the values the feature
            // checks read from this record.
            Model = Table(CommonDBConstants.VIRTUALRADIOMODEL)
                .Add("RadInfoGeneralModelNumber_A8539", new StrField { Value = Constants.DEFAULT_MOBILE_MODEL })
                .Add("RadInfoGeneralIsPortable", Bool(false))
                .Add("RadInfoGeneralIsMobile", Bool(true))
                .Add("RadioInfoGeneralIsFreon", Bool(false))
                .Add(CommonDBConstants.RADINFOLABTOOLPRODUCTMODELIDENTIFIER_A37178, new IntegerField { Value = (int)ProductModelId.O5 });
            // Dual band starts off with VHF as the primary band and the secondary band set to
            // string.Empty; the remaining flags start false.
            Options = Table("VirtualRadioOptions")
                .Add("RadInfoFLASHportFLASHcode_A8132", new StrField { Value = "B500000000000001" })
                .Add("RadInfoLabtoolDualBandEnable_A23986", Bool(false))
                .Add("RadInfoLabtoolPrimaryBands_A23987", List(RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA00570VHF.Key))
                .Add("RadInfoLabtoolSecondaryBands_A23988", List(string.Empty))
                .Add(CommonDBConstants.RADINFOLABTOOLMANDOWN_A40006, Bool(false))
                .Add(CommonDBConstants.RADIOINFOLABTOOLGA00631DVRSMSUOPERATION_A41827, Bool(false))
                .Add(CommonDBConstants.RADINFOLABTOOLQ445FIREGROUNDSUPPORT_A8796, Bool(false))
                .Add(CommonDBConstants.RADWIDELABTOOLEMERGENCYCALLONLYWITHHOTMICCAPABLE_A43162, Bool(false));
            // Audio configuration is basic, the beacon routes to the external speaker and invalid
            // frequencies are not allowed.
            RadioWide = Table(CommonDBConstants.RADIOWIDE)
                .Add(CommonDBConstants.RADWIDETPSAUDIBLEEMERGENCYBEACONROUTING_A41972, List(RadWideTPSAudibleEmergencyBeaconRouting_A41972_Lov.ID_EXTERNALSPEAKER.Key))
                .Add(CommonDBConstants.RADWIDETPSAUDIBLEEMERGENCYBEACONSEC_A7502, new IntegerField())
                .Add(CommonDBConstants.RADWIDEAUDIOCONFIGURATIONLEVEL_42740, List(RadWideAudioConfigurationLevel_42740_Lov.ID_BASIC.Key))
                .Add(CommonDBConstants.RADWIDEFEATURESZONECLONEENABLE_43130, Bool(false))
                .Add("RadWideLabtoolKeypadType_A8372", List(RadWideLabtoolKeypadType_A8372_Lov.ID_MENUKEYS.Key))
                .Add("RadInfoFrequencyRangesAllowInvalidFrequencies_A12493", Bool(false));
            // Every band-used flag starts false; tests turn one on together with the allow-invalid
            // flag.
            foreach (string usedInCodeplug in UsedInCodeplug)
            {
                RadioWide.Add(usedInCodeplug, Bool(false));
            }
            // Ranges are entered in MHz as decimals while the tests pass frequencies in Hz, for
            // example 851m here against 851012500 there.
            RxSplit = RadioWide.AddSet("RxBandSplit");
            AddSplit(RxSplit, RadWideLabtoolRxBandSplitName_A24797_Lov.ID_VHF.Key, 136m, 174m);
            AddSplit(RxSplit, RadWideLabtoolRxBandSplitName_A24797_Lov.ID_UHF1.Key, 380m, 430m);
            AddSplit(RxSplit, RadWideLabtoolRxBandSplitName_A24797_Lov.ID_UHF2.Key, 450m, 520m);
            AddSplit(RxSplit, RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_700M_1.Key, 764m, 770m);
            AddSplit(RxSplit, RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_700M_2.Key, 770m, 776m);
            AddSplit(RxSplit, RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_800M.Key, 851m, 870m);
            AddSplit(RxSplit, RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_900M.Key, 935m, 941m);
            // 806 is both the end of the second 700 MHz Tx range and the start of the first 800
            // MHz range.
            TxSplit = RadioWide.AddSet("TxBandSplit");
            AddSplit(TxSplit, RadWideLabtoolTxBandSplitName_A24799_Lov.ID_VHF.Key, 136m, 174m);
            AddSplit(TxSplit, RadWideLabtoolTxBandSplitName_A24799_Lov.ID_UHF1.Key, 380m, 430m);
            AddSplit(TxSplit, RadWideLabtoolTxBandSplitName_A24799_Lov.ID_UHF2.Key, 450m, 520m);
            AddSplit(TxSplit, RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_700M_1.Key, 794m, 800m);
            AddSplit(TxSplit, RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_700M_2.Key, 800m, 806m);
            AddSplit(TxSplit, RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_800M_1.Key, 806m, 821m);
            AddSplit(TxSplit, RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_800M_2.Key, 821m, 825m);
            AddSplit(TxSplit, RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_900M_1.Key, 896m, 902m);

            // AuxControlTable is created as a set with no records.
            Table(CommonDBConstants.RADIOERGONOMICSWIDE)
                .Add(CommonDBConstants.RADERGOWIDEMOSCADDATAENABLE_A8545, Bool(false))
                .Add(CommonDBConstants.RADERGOWIDEADVANCEDACTIVEMICFORRSMPTT_43050, List(RadErgoWideAdvancedActiveMicForRSMPTT_43050_Lov.ID_RSMMIC.Key))
                .Add(CommonDBConstants.RADERGOWIDEADVANCEDACTIVEMICFORBTPTT_43051, List(RadErgoWideAdvancedActiveMicForBTPTT_43051_Lov.ID_WIRELESSMICONLY.Key))
                .Add(CommonDBConstants.RADERGOWIDEADVANCEDBTRECEIVEAUDIO_43052, List(RadErgoWideAdvancedBTReceiveAudio_43052_Lov.ID_BLUETOOTHSPEAKER.Key))
                .AddSet("AuxControlTable");
            Table(CommonDBConstants.EMERGENCYWIDE)
                .Add(CommonDBConstants.MANDOWNCONFIGURABILITYGRANULARITYLEVEL_42057, List(string.Empty))
                .Add(CommonDBConstants.EMERWIDEMANDOWNTRIGGER_A40001, List(EmerWideManDownTrigger_A40001_Lov.ID_DISABLED.Key))
                .Add(CommonDBConstants.TRIGGEDBYMANDOWN_42135, Bool(false))
                .Add(CommonDBConstants.EMERWIDEGENERALSUPPRESSEMERGENCYCALL_A42142, Bool(false))
                .Add(CommonDBConstants.EMERWIDEGENERALSILENTALARM_A9130, Bool(false));
            Table(CommonDBConstants.RADIOPROFILES)
                .Add(CommonDBConstants.RADPROFAUDIOSETTINGSINTMICPASSALARMFILTER_A42382, Bool(false))
                .Add(CommonDBConstants.RADPROFAUDIOSETTINGSEXTERNALMICPASSALARMFILTER_A42386, Bool(false));
            Table(CommonDBConstants.MOBILECONTROL)
                .Add(CommonDBConstants.RADERGOCONTROLO2MFKBUTTONPRESS_A42217, List(string.Empty));
            // Reference fields built with new RefField() hold no record's Id, so their SelRecord
            // gives null until a test assigns one made by Ref.
            Table(CommonDBConstants.CONVENTIONALSYSTEM)
                .Add(CommonDBConstants.CNVSYSGENERALADDITIONALMDCPID_A41761, Bool(false))
                .Add(CommonDBConstants.CNVSYSFEATURESPASELECTION_A42880, new RefField())
                .Add(CommonDBConstants.CNVSYSFEATURESSTATUS_A9186, Bool(false));
            Table(CommonDBConstants.ASTRO25TRUNKINGSYSTEM)
                .Add(CommonDBConstants.TRKSYSFEATURESPASELECTION_A42882, new RefField());
            Table("ASTRO25TrunkingPersonality")
                .Add(CommonDBConstants.TRKPERGENERALREVERTCHANNEL_A41917, new RefField())
                .Add(CommonDBConstants.TRKPERFEATURESDVRSPROF_A41796, new RefField())
                .Add(CommonDBConstants.TRKPERFEATURESSTATUSENABLE_A9188, Bool(false));
            // The chain ends in AddSet(...).AddRecord(), so the USERSELECTABLEPLMPLENHANCE field
            // belongs to the one record of the child frequency-options set, not to the
            // ASTROConvPersonality record.
            Table("ASTROConvPersonality")
                .Add(CommonDBConstants.CNVPERSIGNALINGREVERTCHANNEL_A13267, new RefField())
                .Add(CommonDBConstants.CNVPERRACCODETYPE1_A7680, List(string.Empty))
                .Add(CommonDBConstants.CNVPERRACCODETYPE2_A8817, List(string.Empty))
                .Add(CommonDBConstants.CNVPERFEATURESDVRSPROF_A41794, new RefField())
                .Add(CommonDBConstants.CNVPERTXOPTIONSTXVOICESIGNALTYPE_A9574, List(CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_ASTRO.Key))
                .Add(CommonDBConstants.CNVPERSIGNALINGASTROSYSTEM_A7498, new RefField())
                .Add(CommonDBConstants.CNVPERSIGNALINGSYSTEMNUMBER_A9243, new RefField())
                .AddSet(CommonDBConstants.CONVENTIONALFREQOPTIONS).AddRecord()
                .Add(CommonDBConstants.CNVPERCONVENTIONALCHANNELOPTIONSUSERSELECTABLEPLMPLENHANCE_43029, List(string.Empty));
            // Both emergency profile tables start with hot aux mic disabled, exit control set to
            // subscriber only and hot mic reinit off.
            Table("ConventionalEmergencyProfiles")
                .Add(CommonDBConstants.CNVEMERPROFEMERGENCYHOTAUXMIC_A42296, List(EmerProfEmergencyHotAuxMic_Lov.ID_DISABLED.Key))
                .Add(CommonDBConstants.EMERGENCYEXITCONTROL_43344, List(EmergencyExitControl_43344_Lov.ID_SUBSCRIBER_ONLY.Key))
                .Add(CommonDBConstants.EMERGENCYHOTMICREINIT_43343, Bool(false));
            Table(CommonDBConstants.TRUNKINGEMERGENCYPROFILES)
                .Add(CommonDBConstants.TRKEMERPROFEMERGENCYHOTAUXMIC_A42300, List(EmerProfEmergencyHotAuxMic_Lov.ID_DISABLED.Key))
                .Add(CommonDBConstants.TRKEMERPROEMERGENCYAUTOTRANSMITMODE_A22567, List(string.Empty))
                .Add(CommonDBConstants.EMERGENCYEXITCONTROL_43341, List(EmergencyExitControl_43341_Lov.ID_SUBSCRIBER_ONLY.Key))
                .Add(CommonDBConstants.EMERGENCYHOTMICREINIT_43342, Bool(false));
            // SCANLSTSCANLISTZONE sits on the single record of the scan member list, not on the
            // scan list record.
            Table(CommonDBConstants.SCANLIST)
                .Add(CommonDBConstants.SCANLSTGENERALSCANTYPE_A9058, List(string.Empty))
                .AddSet(CommonDBConstants.SCANMEMBERLIST).AddRecord()
                .Add(CommonDBConstants.SCANLSTSCANLISTZONE_A9718, new RefField());
            Table(CommonDBConstants.ZONES)
                .Add(CommonDBConstants.ZNCHANCFGZONEDYNAMICZONEENABLE_A41257, Bool(false))
                .Add(CommonDBConstants.ZNCHANCFGZONEZONECLONINGENABLE_43119, Bool(false));
            Table(CommonDBConstants.DATAPROFILES)
                .Add(CommonDBConstants.DATAPROFFEATURESARSMODE_A7465, List(string.Empty));
            Table(CommonDBConstants.DVRSWIDE)
                .Add(CommonDBConstants.RADERGOWIDEDIGITALVEHICULARREPEATERSYSTEMDVRSHARDWAREENABLE_A7911, Bool(false));
            Table(CommonDBConstants.ASTRO25FIXEDNETWORKEQUIPMENT)
                .Add(CommonDBConstants.TRKSYSGENERALCOVERAGETYPE_A7782, List(string.Empty));
            // CONSOLIDATEDACTIONS is created with no records.
            Table(CommonDBConstants.ACTIONCONSOLIDATION).AddSet(CommonDBConstants.CONSOLIDATEDACTIONS);
        }

        // The first record of a top-level table.
        public Record Top(string table)
        {
            return (Record)Doc.Root.GetRecSetOfTopLevel(table)[0];
        }

        public Record Table(string table)
        {
            // An existing top-level set is reused; otherwise a new one is added to the root.
            IRecSet recSet = Doc.Root.GetRecSetOfTopLevel(table);
            return (recSet == null ? Doc.Root.AddSet(table) : (RecSet)recSet).AddRecord();
        }

        public bool Available(string key)
        {
            // Available, Used and Visible each pass the whole document together with Options; Used
            // keeps the bool? that PCIMack.IsUsed returns.
            return PCIMack.IsAvailable(key, Doc, Options);
        }

        public bool? Used(string key)
        {
            return PCIMack.IsUsed(key, Doc, Options);
        }

        public bool Visible(string key)
        {
            return PCIMack.IsVisible(key, Doc, Options);
        }


        public static BoolField Bool(bool value)
        {
            return new BoolField { Value = value };
        }

        public static ListField List(string key)
        {
            return new ListField { Value = key };
        }

        /// <summary>
        /// The field stores the record's Id, which SelRecord looks up again, so the record must
        /// belong to the same Doc as the record the field is added to.
        /// </summary>
        public static RefField Ref(Record record)
        {
            return new RefField { Value = record.Id };
        }

        /// <summary>
        /// Any set whose Name is not exactly RxBandSplit gets the Tx field names. Each call appends
        /// one record holding the band key and its start and end in MHz; the Rx VHF call, for
        /// example, gives VHF, 136 and 174.
        /// </summary>
        public static void AddSplit(RecSet split, string band, decimal startMHz, decimal endMHz)
        {
            bool rx = split.Name == "RxBandSplit";
            split.AddRecord()
                .Add(rx ? "RadWideLabtoolRxBandSplitName_A24797" : "RadWideLabtoolTxBandSplitName_A24799", List(band))
                .Add(rx ? "RadWideLabtoolRxStartFrequencySplit_A9032" : "RadWideLabtoolTxStartFrequencySplit_A9571", new DecimalField { Value = startMHz })
                .Add(rx ? "RadWideLabtoolRxEndFrequencySplit_A9015" : "RadWideLabtoolTxEndFrequencySplit_A9532", new DecimalField { Value = endMHz });
        }
    }
}
