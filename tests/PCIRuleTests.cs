/*
 * Exercises the rules behind the codeplug helper's Available, Used and Visible checks, one PCI at
 * a time. Each test enables an option or writes the fields a rule reads, then adds the same fields
 * again with other values, with Applicable false or with TieredOut true, and checks that the
 * result flips. Later assertions depend on the fields written before them, so the order of the Add
 * calls in each test matters. xUnit builds a fresh instance for each test, so no test sees
 * another's fields.
 */
using ASTRO.RadioFeatures.Consts;
using BL.Core.Interface;
using Xunit;
using Record = BL.Core.Interface.Record;

namespace ASTRO.RadioFeatures.Utility.Tests
{
    // The availability, use and visibility rules of each PCI that has one, from a codeplug in which none is used.
    public class PCIRuleTests
    {
        private readonly Codeplug codeplug = new Codeplug();

        [Fact]
        public void EmergencyRevertUsedByARevertChannel()
        {
            string pci = CommonDBConstants.RADWIDELABTOOLEMERGENCYREVERTCAPABLE_A41918;
            // The channel starts with an empty channel type, so a revert reference to it does not
            // yet count.
            var channel = codeplug.Table("Channels")
                .Add(CommonDBConstants.ZNCHANCFGCHANNELSCHANNELTYPE_A22241, Codeplug.List(string.Empty));
            var conventional = codeplug.Top("ASTROConvPersonality").Add(CommonDBConstants.CNVPERSIGNALINGREVERTCHANNEL_A13267, Codeplug.Ref(channel));
            Assert.False(codeplug.Used(pci));
            // Only once the referenced channel's type is the trunking key does a revert channel
            // reference make the PCI used.
            channel.Add(CommonDBConstants.ZNCHANCFGCHANNELSCHANNELTYPE_A22241, Codeplug.List(ZnChanCfgChannelsChannelType_A22241_Lov.ID_TRK.Key));
            Assert.True(codeplug.Used(pci));
            // The same reference marked not applicable no longer counts, even though it still
            // points at the trunking channel.
            conventional.Add(CommonDBConstants.CNVPERSIGNALINGREVERTCHANNEL_A13267, new RefField { Value = channel.Id, Applicable = false });
            Assert.False(codeplug.Used(pci));

            // A revert reference whose value names no existing record is ignored. The Type II
            // trunking personality counts only when its reference resolves to the trunking
            // channel, as the next step shows.
            codeplug.Table("CommonTypeIITrunkingPersonality").Add(CommonDBConstants.TRKPERGENERALREVERTCHANNEL_A41917, new RefField { Value = "missing" });
            Assert.False(codeplug.Used(pci));
            codeplug.Table("CommonTypeIITrunkingPersonality").Add(CommonDBConstants.TRKPERGENERALREVERTCHANNEL_A41917, Codeplug.Ref(channel));
            Assert.True(codeplug.Used(pci));
        }

        [Fact]
        public void EmergencyIndicationsHotMicAndCallTermination()
        {
            var emergencyWide = codeplug.Top(CommonDBConstants.EMERGENCYWIDE);
            var conventional = codeplug.Top("ConventionalEmergencyProfiles");
            var trunking = codeplug.Top(CommonDBConstants.TRUNKINGEMERGENCYPROFILES);

            string indications = CommonDBConstants.RADWIDELABTOOLSUPPRESSEMERGENCYCALLCAPABILITY_A42143;
            // Suppressing the emergency call on its own is not enough; the silent alarm on the
            // same record must also be true.
            emergencyWide.Add(CommonDBConstants.EMERWIDEGENERALSUPPRESSEMERGENCYCALL_A42142, Codeplug.Bool(true));
            Assert.False(codeplug.Used(indications));
            emergencyWide.Add(CommonDBConstants.EMERWIDEGENERALSILENTALARM_A9130, Codeplug.Bool(true));
            Assert.True(codeplug.Used(indications));

            string hotMic = CommonDBConstants.EMERGENCYHOTAUXMICCONFIGURABILITY_A42301;
            codeplug.Options.Add(hotMic, Codeplug.Bool(true));
            Assert.True(codeplug.Available(hotMic));
            // An ENABLED value that is not applicable and is tiered out makes the hot-mic PCI
            // unavailable and does not count as use.
            conventional.Add(CommonDBConstants.CNVEMERPROFEMERGENCYHOTAUXMIC_A42296, new ListField { Value = "ENABLED", Applicable = false, TieredOut = true });
            Assert.False(codeplug.Available(hotMic));
            Assert.False(codeplug.Used(hotMic));
            // A plain ENABLED value on the trunking profile is enough to mark hot mic as used,
            // whatever the conventional profile holds.
            trunking.Add(CommonDBConstants.TRKEMERPROFEMERGENCYHOTAUXMIC_A42300, Codeplug.List("ENABLED"));
            Assert.True(codeplug.Used(hotMic));

            string hotMicEmergency = CommonDBConstants.RADWIDELABTOOLEMERGENCYCALLONLYWITHHOTMICCAPABLE_A43162;
            Assert.False(codeplug.Visible(hotMicEmergency));
            codeplug.Options.Add(hotMicEmergency, Codeplug.Bool(true));
            Assert.True(codeplug.Visible(hotMicEmergency));
            Assert.False(codeplug.Used(hotMicEmergency));
            // Both auto-transmit modes, hot-mic emergency and emergency via silent audio, are
            // expected to mark the PCI as used. The loop writes each mode in turn over the same
            // field.
            foreach (LovItem mode in new[] { TrkEmerProEmergencyAutoTransmitMode_A22567_Lov.ID_HOTMICEMERGENCY, TrkEmerProEmergencyAutoTransmitMode_A22567_Lov.ID_EMERGENCYVIASILENTAUDIO })
            {
                trunking.Add(CommonDBConstants.TRKEMERPROEMERGENCYAUTOTRANSMITMODE_A22567, Codeplug.List(mode.Key));
                Assert.True(codeplug.Used(hotMicEmergency));
            }
            // Tiering out the auto-transmit mode field hides the PCI, even with its option
            // enabled.
            trunking.Add(CommonDBConstants.TRKEMERPROEMERGENCYAUTOTRANSMITMODE_A22567, new ListField { TieredOut = true });
            Assert.False(codeplug.Visible(hotMicEmergency));

            string termination = CommonDBConstants.RADIOWIDELABTOOLEMERGENCYCALLTERMINATION_43348;
            conventional.Add(CommonDBConstants.EMERGENCYHOTMICREINIT_43343, Codeplug.Bool(true));
            Assert.True(codeplug.Used(termination));
            // Hot-mic reinit is switched off before the exit control is set. This shows that exit
            // control "USER" on the trunking profile marks termination as used by itself, so
            // either condition is enough.
            conventional.Add(CommonDBConstants.EMERGENCYHOTMICREINIT_43343, Codeplug.Bool(false));
            trunking.Add(CommonDBConstants.EMERGENCYEXITCONTROL_43341, Codeplug.List("USER"));
            Assert.True(codeplug.Used(termination));
        }

        [Fact]
        public void ManDownAndToneEmergencyPerProfile()
        {
            string manDown = CommonDBConstants.MANDOWNPERSONALITYCONFIGURABLECAPABLE_42082;
            string tone = CommonDBConstants.TONEEMERGENCYCONFIGURABLECAPABLE_42083;
            // The per-emergency-profile granularity on its own does not count as man-down use; a
            // trigger value such as "TILT" must also be present.
            var emergencyWide = codeplug.Top(CommonDBConstants.EMERGENCYWIDE)
                .Add(CommonDBConstants.MANDOWNCONFIGURABILITYGRANULARITYLEVEL_42057, Codeplug.List(ManDownConfigurabilityGranularityLevel_42057_Lov.ID_PEREMERGENCYPROFILE.Key));
            Assert.False(codeplug.Used(manDown));
            emergencyWide.Add(CommonDBConstants.EMERWIDEMANDOWNTRIGGER_A40001, Codeplug.List("TILT"));
            Assert.True(codeplug.Used(manDown));
            Assert.False(codeplug.Used(tone));
            // Tone emergency counts as used once man down is set as its trigger on the
            // emergency-wide record.
            emergencyWide.Add(CommonDBConstants.TRIGGEDBYMANDOWN_42135, Codeplug.Bool(true));
            Assert.True(codeplug.Used(tone));

            Assert.False(codeplug.Visible(manDown));
            Assert.False(codeplug.Visible(tone));
            // The man-down option makes tone emergency visible. Man down's own visibility is not
            // checked again after this.
            codeplug.Options.Add(CommonDBConstants.RADINFOLABTOOLMANDOWN_A40006, Codeplug.Bool(true));
            Assert.True(codeplug.Visible(tone));
        }

        [Fact]
        public void BeaconRoutingAndMobileBeacon()
        {
            string routing = CommonDBConstants.RADWIDELABTOOLAUDIBLEBEACONROUTINGCAPABLE_A41974;
            codeplug.Options.Add(routing, Codeplug.Bool(true));
            Assert.True(codeplug.Available(routing));
            Assert.False(codeplug.Used(routing));
            // Routing the beacon to the internal speaker is what counts as use of the routing
            // capability.
            codeplug.RadioWide.Add(CommonDBConstants.RADWIDETPSAUDIBLEEMERGENCYBEACONROUTING_A41972, Codeplug.List("INTERNALSPEAKER"));
            Assert.True(codeplug.Used(routing));
            // The same value, made not applicable and tiered out, removes both use and
            // availability.
            codeplug.RadioWide.Add(CommonDBConstants.RADWIDETPSAUDIBLEEMERGENCYBEACONROUTING_A41972, new ListField { Value = "INTERNALSPEAKER", Applicable = false, TieredOut = true });
            Assert.False(codeplug.Used(routing));
            Assert.False(codeplug.Available(routing));

            string beacon = CommonDBConstants.TPSCAPABLE_A42312;
            codeplug.Options.Add(beacon, Codeplug.Bool(true));
            // A 10-second beacon interval together with the enabled option makes the TPS
            // capability both available and used on the helper's default model.
            codeplug.RadioWide.Add(CommonDBConstants.RADWIDETPSAUDIBLEEMERGENCYBEACONSEC_A7502, new IntegerField { Value = 10 });
            Assert.True(codeplug.Available(beacon));
            Assert.True(codeplug.Used(beacon));
            // Marking the model as not mobile removes both availability and use, so this
            // capability is tied to mobile radios.
            codeplug.Model.Add("RadInfoGeneralIsMobile", Codeplug.Bool(false));
            Assert.False(codeplug.Available(beacon));
            Assert.False(codeplug.Used(beacon));
        }

        [Fact]
        public void MobileAndPortableOnlyCapabilities()
        {
            string mfk = CommonDBConstants.RADWIDELABTOOLMFKEMERGENCYACCESS_A42216;
            string moscad = CommonDBConstants.RADIOWIDEMOSCADACE3000CAPABILITY_A42772;
            string activeMic = CommonDBConstants.RADWIDELABTOOLACTIVEMICFORBTPTTCAPABLE_43053;
            foreach (string pci in new[] { mfk, moscad, activeMic })
            {
                codeplug.Options.Add(pci, Codeplug.Bool(true));
            }
            // The MFK button is set to the emergency key and MOSCAD data is enabled, so both PCIs
            // count as used on the default mobile model.
            codeplug.Top(CommonDBConstants.MOBILECONTROL).Add(CommonDBConstants.RADERGOCONTROLO2MFKBUTTONPRESS_A42217, Codeplug.List(RadErgoControlO2MFKButtonPress_A42217_Lov.ID_EMERGENCY.Key));
            codeplug.Top(CommonDBConstants.RADIOERGONOMICSWIDE).Add(CommonDBConstants.RADERGOWIDEMOSCADDATAENABLE_A8545, Codeplug.Bool(true));
            Assert.True(codeplug.Available(mfk));
            Assert.True(codeplug.Used(mfk));
            Assert.True(codeplug.Available(moscad));
            Assert.True(codeplug.Used(moscad));
            // The active-mic PCI is the opposite case: it is unavailable on a mobile model and
            // becomes available only after the switch to portable below.
            Assert.False(codeplug.Available(activeMic));

            codeplug.Model.Add("RadInfoGeneralIsMobile", Codeplug.Bool(false)).Add("RadInfoGeneralIsPortable", Codeplug.Bool(true));
            Assert.False(codeplug.Available(mfk));
            Assert.False(codeplug.Used(mfk));
            Assert.False(codeplug.Available(moscad));
            Assert.True(codeplug.Available(activeMic));
        }

        [Fact]
        public void ActiveMicUsedAgainstTheModelsDefaults()
        {
            string activeMic = CommonDBConstants.RADWIDELABTOOLACTIVEMICFORBTPTTCAPABLE_43053;
            var ergonomics = codeplug.Top(CommonDBConstants.RADIOERGONOMICSWIDE);
            Assert.False(codeplug.Used(activeMic));
            // A receive-audio value of "RADIOSPEAKER" counts as use on the helper's default model.
            ergonomics.Add(CommonDBConstants.RADERGOWIDEADVANCEDBTRECEIVEAUDIO_43052, Codeplug.List("RADIOSPEAKER"));
            Assert.True(codeplug.Used(activeMic));
            ergonomics.Add(CommonDBConstants.RADERGOWIDEADVANCEDBTRECEIVEAUDIO_43052, Codeplug.List(RadErgoWideAdvancedBTReceiveAudio_43052_Lov.ID_BLUETOOTHSPEAKER.Key));

            // After the model identifier is set to APXNext, the Bluetooth-speaker value written
            // just above still counts as use.
            codeplug.Model.Add(CommonDBConstants.RADINFOLABTOOLPRODUCTMODELIDENTIFIER_A37178, new IntegerField { Value = (int)ModelType.APXNext });
            Assert.True(codeplug.Used(activeMic));
            // Setting the active-mic-for-BT-PTT field to the wireless mic key is expected to clear
            // the use flag for the APXNext model.
            ergonomics.Add(CommonDBConstants.RADERGOWIDEADVANCEDACTIVEMICFORBTPTT_43051, Codeplug.List(RadErgoWideAdvancedActiveMicForBTPTT_43051_Lov.ID_WIRELESSMIC.Key));
            Assert.False(codeplug.Used(activeMic));
        }

        [Fact]
        public void AudioPassAlarmAndAudioEnhancement()
        {
            string passAlarm = CommonDBConstants.PASSALARMFILTERCAPABLE_A42387;
            Assert.False(codeplug.Used(passAlarm));
            // The internal and external mic filters are separate fields, and either one set to
            // true is enough; here only the external one is true.
            codeplug.Table(CommonDBConstants.RADIOPROFILES)
                .Add(CommonDBConstants.RADPROFAUDIOSETTINGSINTMICPASSALARMFILTER_A42382, Codeplug.Bool(false))
                .Add(CommonDBConstants.RADPROFAUDIOSETTINGSEXTERNALMICPASSALARMFILTER_A42386, Codeplug.Bool(true));
            Assert.True(codeplug.Used(passAlarm));

            string audio = CommonDBConstants.RADWIDELABTOOLAUDIOENHANCEMENT_A42736;
            Assert.False(codeplug.Used(audio));
            // An audio configuration level of "ADVANCED" on the radio-wide record is what marks
            // audio enhancement as used.
            codeplug.RadioWide.Add(CommonDBConstants.RADWIDEAUDIOCONFIGURATIONLEVEL_42740, Codeplug.List("ADVANCED"));
            Assert.True(codeplug.Used(audio));
        }

        [Fact]
        public void ScanAndZoneCapabilities()
        {
            var zone = codeplug.Top(CommonDBConstants.ZONES);
            var scanList = codeplug.Top(CommonDBConstants.SCANLIST);
            // The scan member comes from the first row of the scan list's member set, which the
            // helper's Top call supplies.
            var member = (Record)((IRecSet)scanList.GetChild(CommonDBConstants.SCANMEMBERLIST))[0];

            string dynamicZoneScan = CommonDBConstants.RADWIDELABTOOLDYNAMICZONESCANCAPABILITY_42749;
            // A scan member pointing at a zone is not enough; the zone itself must have dynamic
            // zone enabled.
            member.Add(CommonDBConstants.SCANLSTSCANLISTZONE_A9718, Codeplug.Ref(zone));
            Assert.False(codeplug.Used(dynamicZoneScan));
            zone.Add(CommonDBConstants.ZNCHANCFGZONEDYNAMICZONEENABLE_A41257, Codeplug.Bool(true));
            Assert.True(codeplug.Used(dynamicZoneScan));

            string zoneClone = CommonDBConstants.RADIOWIDELABTOOLZONECLONECAPABLE_43238;
            Assert.True(codeplug.Visible(zoneClone));
            Assert.False(codeplug.Used(zoneClone));
            codeplug.Table(CommonDBConstants.ZONES).Add(CommonDBConstants.ZNCHANCFGZONEZONECLONINGENABLE_43119, Codeplug.Bool(true));
            Assert.True(codeplug.Used(zoneClone));
            // A tiered-out radio-wide zone clone enable hides the PCI, while the zone's own
            // cloning flag keeps it counted as used.
            codeplug.RadioWide.Add(CommonDBConstants.RADWIDEFEATURESZONECLONEENABLE_43130, new BoolField { Value = true, TieredOut = true });
            Assert.True(codeplug.Used(zoneClone));
            Assert.False(codeplug.Visible(zoneClone));

            string priorityScan = CommonDBConstants.RADWIDELABTOOLINTELLIGENTPRIORITYSCANCAPABLE_43411;
            // The option is set to false, yet the intelligent priority scan type below still marks
            // the PCI as used.
            codeplug.Options.Add(priorityScan, Codeplug.Bool(false));
            Assert.False(codeplug.Available(priorityScan));
            Assert.False(codeplug.Used(priorityScan));
            codeplug.Table(CommonDBConstants.SCANLIST).Add(CommonDBConstants.SCANLSTGENERALSCANTYPE_A9058, Codeplug.List(ScanLstGeneralScanType_A9058_Lov.ID_INTELLIGENTPRIORITY.Key));
            Assert.True(codeplug.Used(priorityScan));

            string windNoise = CommonDBConstants.RADIOWIDELABTOOLDISABLEWINDNOISEREDUCTIONLEVELFORACCESSORIES_43548;
            codeplug.Options.Add(windNoise, Codeplug.Bool(true));
            Assert.True(codeplug.Available(windNoise));
        }

        [Fact]
        public void DVRSTrunkingStatusAndLimitedISSIOperation()
        {
            string status = CommonDBConstants.RADIOWIDEDVRSTRUNKINGSTATUSCAPABILITY_A42772;
            string issi = CommonDBConstants.RADWIDELABTOOLLIMITEDISSIDVRSOPERATIONCAPABLE_43045;
            // The DVRS hardware enable on the DVRS-wide record gates both PCIs in this test;
            // clearing it further down turns both off.
            var dvrsWide = codeplug.Top(CommonDBConstants.DVRSWIDE)
                .Add(CommonDBConstants.RADERGOWIDEDIGITALVEHICULARREPEATERSYSTEMDVRSHARDWAREENABLE_A7911, Codeplug.Bool(true));
            var dvrsProfile = codeplug.Table("DVRSProfiles").Add(CommonDBConstants.DVRSPROFGENERALGENSTSONDVRSMODCHG_A41801, Codeplug.Bool(true));
            var system = codeplug.Top(CommonDBConstants.CONVENTIONALSYSTEM).Add(CommonDBConstants.CNVSYSFEATURESSTATUS_A9186, Codeplug.Bool(true));
            var conventional = codeplug.Top("ASTROConvPersonality")
                .Add(CommonDBConstants.CNVPERFEATURESDVRSPROF_A41794, Codeplug.Ref(dvrsProfile))
                .Add(CommonDBConstants.CNVPERSIGNALINGSYSTEMNUMBER_A9243, Codeplug.Ref(system));
            Assert.False(codeplug.Used(status));
            // Status use needs the DVRS profile and the status-enabled system to be linked from a
            // personality. For the conventional personality it also needs the non-ASTRO voice
            // signal type.
            conventional.Add(CommonDBConstants.CNVPERTXOPTIONSTXVOICESIGNALTYPE_A9574, Codeplug.List(CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_NONASTRO.Key));
            Assert.True(codeplug.Used(status));
            // An empty profile reference unlinks the profile, so status drops back to unused until
            // the trunking personality links it again.
            conventional.Add(CommonDBConstants.CNVPERFEATURESDVRSPROF_A41794, new RefField());
            Assert.False(codeplug.Used(status));
            codeplug.Top("ASTRO25TrunkingPersonality")
                .Add(CommonDBConstants.TRKPERFEATURESDVRSPROF_A41796, Codeplug.Ref(dvrsProfile))
                .Add(CommonDBConstants.TRKPERFEATURESSTATUSENABLE_A9188, Codeplug.Bool(true));
            Assert.True(codeplug.Used(status));

            Assert.False(codeplug.Used(issi));
            // The inter-WACN roaming value is also listed among the field's valid choices, and
            // together they make limited ISSI operation count as used.
            codeplug.Top(CommonDBConstants.ASTRO25FIXEDNETWORKEQUIPMENT).Add(CommonDBConstants.TRKSYSGENERALCOVERAGETYPE_A7782, new ListField
            {
                Value = TrkSysGeneralCoverageType_A7782_Lov.ID_INTERWACNROAMING.Key,
                ValidChoices = { TrkSysGeneralCoverageType_A7782_Lov.ID_INTERWACNROAMING.Key }
            });
            Assert.True(codeplug.Used(issi));
            dvrsWide.Add(CommonDBConstants.RADERGOWIDEDIGITALVEHICULARREPEATERSYSTEMDVRSHARDWAREENABLE_A7911, Codeplug.Bool(false));
            Assert.False(codeplug.Used(status));
            Assert.False(codeplug.Used(issi));

            Assert.False(codeplug.Visible(status));
            Assert.False(codeplug.Visible(issi));
            // Both PCIs stay hidden until the RADIOINFOLABTOOLGA00631DVRSMSUOPERATION_A41827
            // option is set.
            codeplug.Options.Add(CommonDBConstants.RADIOINFOLABTOOLGA00631DVRSMSUOPERATION_A41827, Codeplug.Bool(true));
            Assert.True(codeplug.Visible(status));
            Assert.True(codeplug.Visible(issi));
        }

        [Fact]
        public void ConventionalAndSystemFeatures()
        {
            string expandedMdc = CommonDBConstants.CNVWIDELABTOOLEXPANDEDMDCID_A41790;
            // Turning on the additional MDC PID in the conventional system alone marks expanded
            // MDC ID as used.
            codeplug.Top(CommonDBConstants.CONVENTIONALSYSTEM).Add(CommonDBConstants.CNVSYSGENERALADDITIONALMDCPID_A41761, Codeplug.Bool(true));
            Assert.True(codeplug.Used(expandedMdc));

            string accountability = CommonDBConstants.RADWIDELABTOOLPAALERTCAPABILITY_A42944;
            // A plain "PA" reference value does not count; pointing the selection at an existing
            // record, RadioWide here, does.
            codeplug.Top(CommonDBConstants.ASTRO25TRUNKINGSYSTEM).Add(CommonDBConstants.TRKSYSFEATURESPASELECTION_A42882, new RefField { Value = "PA" });
            Assert.False(codeplug.Used(accountability));
            codeplug.Top(CommonDBConstants.ASTRO25TRUNKINGSYSTEM).Add(CommonDBConstants.TRKSYSFEATURESPASELECTION_A42882, Codeplug.Ref(codeplug.RadioWide));
            Assert.True(codeplug.Used(accountability));
            codeplug.Options.Add(CommonDBConstants.RADINFOLABTOOLQ445FIREGROUNDSUPPORT_A8796, Codeplug.Bool(true));
            Assert.True(codeplug.Visible(accountability));

            string plEnhancement = CommonDBConstants.RADWIDELABTOOLUSERSELECTABLEPLENHANCEMENT_43031;
            var personality = codeplug.Top("ASTROConvPersonality");
            // The frequency options record is the first row of the personality's conventional
            // frequency options set.
            var frequencyOptions = (Record)personality.GetRecSetFromSelf(CommonDBConstants.CONVENTIONALFREQOPTIONS)[0];
            Assert.True(codeplug.Visible(plEnhancement));
            Assert.False(codeplug.Used(plEnhancement));
            // The TX value counts as use even when tiered out, but tiering it out hides the PCI.
            frequencyOptions.Add(CommonDBConstants.CNVPERCONVENTIONALCHANNELOPTIONSUSERSELECTABLEPLMPLENHANCE_43029,
                new ListField { Value = CnvPerConventionalChannelOptionsUserSelectablePLMPLEnhance_43029_Lov.ID_TX.Key, TieredOut = true });
            Assert.True(codeplug.Used(plEnhancement));
            Assert.False(codeplug.Visible(plEnhancement));

            string singleTone = CommonDBConstants.RADWIDELABTOOLAPXSINGLETONECAPABLE_43080;
            Assert.False(codeplug.Used(singleTone));
            personality.Add(CommonDBConstants.CNVPERRACCODETYPE2_A8817, Codeplug.List(CnvPerRACCodeType2_A8817_Lov.ID_SINGLETONE.Key));
            Assert.True(codeplug.Used(singleTone));

            string enhancedArs = CommonDBConstants.RADWIDELABTOOLENHANCEDARS_A43084;
            var dataProfile = codeplug.Top(CommonDBConstants.DATAPROFILES);
            Assert.True(codeplug.Visible(enhancedArs));
            Assert.False(codeplug.Used(enhancedArs));
            // Enhanced ARS follows the same pattern: the enhanced-server mode makes it used even
            // when tiered out, and the tiered-out field hides it.
            dataProfile.Add(CommonDBConstants.DATAPROFFEATURESARSMODE_A7465, new ListField { Value = DataProfFeaturesARSMode_A7465_Lov.ID_ENHANCEDSERVER.Key, TieredOut = true });
            Assert.True(codeplug.Used(enhancedArs));
            Assert.False(codeplug.Visible(enhancedArs));
        }

        [Fact]
        public void ConsolidatedActionsBeyondThirteen()
        {
            string pci = CommonDBConstants.RADWIDELABTOOLCONSOLIDATEDACTIONENHANCEMENT_A43036;
            RecSet actions = (RecSet)codeplug.Top(CommonDBConstants.ACTIONCONSOLIDATION).GetRecSetFromSelf(CommonDBConstants.CONSOLIDATEDACTIONS);
            // Thirteen consolidated actions still count as unused; the fourteenth record added
            // next is the first to count.
            for (int i = 0; i < 13; i++)
            {
                actions.AddRecord();
            }
            Assert.False(codeplug.Used(pci));
            actions.AddRecord();
            Assert.True(codeplug.Used(pci));

            // Tiering out the whole top-level action consolidation set hides the PCI, with no
            // change to its fields.
            Assert.True(codeplug.Visible(pci));
            ((RecSet)codeplug.Doc.Root.GetRecSetOfTopLevel(CommonDBConstants.ACTIONCONSOLIDATION)).TieredOut = true;
            Assert.False(codeplug.Visible(pci));
        }
    }
}
