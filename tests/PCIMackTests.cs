/*
 * Checks PCIMack's catalogue of PCIs against codeplug documents built with the shared Codeplug
 * test helper, whose Options, Top and Table calls add the fields each rule reads. The tests cover
 * the per-PCI status report, the Available, Visible and Used filters, lookups between tags, IDs
 * and feature names, and the comma-separated ID string form. xUnit builds a new class instance for
 * each test, so every Fact starts from an untouched codeplug.
 */
using System;
using System.Linq;
using ASTRO.RadioFeatures.Consts;
using BL.Core.Interface;
using Pritatro.CommonCPS.Server.EntityModel;
using RFResourceRepository;
using Xunit;

namespace ASTRO.RadioFeatures.Utility.Tests
{
    public class PCIMackTests
    {
        private readonly Codeplug codeplug = new Codeplug();

        #region PCI status, lists and strings
        [Fact]
        public void StatusReportOfEveryPCI()
        {
            // Enabling the emergency revert option and giving the trunking personality a revert
            // channel reference is what report entry 2 shows as true in its second and third
            // items.
            codeplug.Options.Add(CommonDBConstants.RADWIDELABTOOLEMERGENCYREVERTCAPABLE_A41918, Codeplug.Bool(true));
            codeplug.Top("ASTRO25TrunkingPersonality").Add(CommonDBConstants.TRKPERGENERALREVERTCHANNEL_A41917, Codeplug.Ref(codeplug.RadioWide));

            // Each tuple starts with the PCI's feature name, followed by two flags and a nullable
            // flag; the asserted entries show what the setup above produces.
            Tuple<string, bool, bool?, bool>[] report = PCIMack.EnumPCIsStatus(codeplug.Doc);

            Assert.Equal(33, report.Length);
            // Nothing was set for the first PCI, so its nullable third item stays null rather than
            // false.
            Assert.Equal(Tuple.Create(RFResources.Extended_UHF_R1_Capable, false, (bool?)null, true), report[0]);
            Assert.Equal(Tuple.Create(RFResources.Emergency_Revert_Capable, true, (bool?)true, true), report[2]);
            // No DVRS option or fields were added, so this entry is false in every flag, including
            // the last one.
            Assert.Equal(Tuple.Create(RFResources.DVRS_Trunking_Status_ID, false, (bool?)false, false), report[17]);
            Assert.Equal(ASTRORFResources.ID_DISABLEWINDNOISEREDUCTIONLEVELFORACCESSORIES, report[31].Item1);

            // A trunking emergency profile table without profiles still gives the whole report.
            codeplug.Options.Add(CommonDBConstants.RADWIDELABTOOLEMERGENCYCALLONLYWITHHOTMICCAPABLE_A43162, Codeplug.Bool(true));
            codeplug.Doc.Root.AddSet(CommonDBConstants.TRUNKINGEMERGENCYPROFILES);
            report = PCIMack.EnumPCIsStatus(codeplug.Doc);
            Assert.Equal(33, report.Length);
            // Entry 26 is the hot-mic emergency PCI whose option was just enabled; its last item
            // is still expected to be false with the empty profile table present.
            Assert.False(report[26].Item4);
        }

        [Fact]
        public void OnePCIsState()
        {
            string selfFlag = CommonDBConstants.RADWIDELABTOOLMARITIMERADIOSOFTWARE_A42191;
            Assert.False(codeplug.Available(selfFlag));
            codeplug.Options.Add(selfFlag, Codeplug.Bool(true));
            Assert.True(codeplug.Available(selfFlag));
            // The helper's own Available check and PCIMack.IsAvailable with a null last argument
            // are expected to disagree for this option.
            Assert.False(PCIMack.IsAvailable(selfFlag, codeplug.Doc, null));
            Assert.False(codeplug.Available("RadInfoLabtoolDualBandEnable_A23986"));
            // Used is nullable, and this PCI is expected to give null instead of true or false.
            Assert.Null(codeplug.Used(selfFlag));

            string ruled = CommonDBConstants.RADIOWIDELABTOOLEMERGENCYCALLTERMINATION_43348;
            codeplug.Options.Add(ruled, Codeplug.Bool(true));
            Assert.True(codeplug.Available(ruled));
            Assert.False(codeplug.Used(ruled));
            Assert.True(codeplug.Visible(ruled));

            // A name that matches no PCI is expected to count as visible.
            Assert.True(codeplug.Visible("Unregistered"));
            // The PA alert PCI becomes visible only once the fireground support option is set, as
            // PCIRuleTests shows.
            Assert.False(codeplug.Visible(CommonDBConstants.RADWIDELABTOOLPAALERTCAPABILITY_A42944));
        }

        [Fact]
        public void PCIListsByCondition()
        {
            codeplug.Options.Add(CommonDBConstants.RADWIDELABTOOLAPXDUALKNOBS_A42537, Codeplug.Bool(true));
            codeplug.Options.Add(CommonDBConstants.RADWIDELABTOOLPAALERTCAPABILITY_A42944, Codeplug.Bool(true));
            codeplug.Top(CommonDBConstants.EMERGENCYWIDE)
                .Add(CommonDBConstants.EMERWIDEGENERALSUPPRESSEMERGENCYCALL_A42142, Codeplug.Bool(true))
                .Add(CommonDBConstants.EMERWIDEGENERALSILENTALARM_A9130, Codeplug.Bool(true));

            // The dual knob and PA alert options map to IDs 16 and 20, and results come back in ID
            // order.
            Assert.Equal(new[] { "16", "20" }, PCIMack.EnumPCIs(codeplug.Doc, PCIMack.Condition.Available).Select(o => o.OptionID));
            // ID 20 drops out here because the fireground option that makes PA alert visible is
            // not set.
            Assert.Equal(new[] { "16" }, PCIMack.EnumPCIs(codeplug.Doc, PCIMack.Condition.Visible).Select(o => o.OptionID));
            // Suppress-emergency-call and silent alarm, both set to true on the emergency-wide
            // record, are what make PCI 8 count as used.
            HOption used = Assert.Single(PCIMack.EnumPCIs(codeplug.Doc, PCIMack.Condition.Used));
            Assert.Equal("SOURCE_PCI_DISABLE_EMERGENCY_CALL_INDICATIONS_CAPABLE", used.OptionTag);
            Assert.Equal("8", used.OptionID);

            HOption[] all = PCIMack.EnumPCIs();
            // With no arguments the whole catalogue comes back, 33 entries whose IDs run from "1"
            // to "33" in order.
            Assert.Equal(Enumerable.Range(1, 33).Select(i => i.ToString()), all.Select(o => o.OptionID));
            Assert.Equal(Constants.STRING_EXTENDED_UHF_R1, all[0].OptionTag);
            Assert.Equal(Constants.STRING_PCI_EXTENDED_700MHZ_RANGE, all[32].OptionTag);
        }

        [Fact]
        public void PCILookUps()
        {
            Assert.Equal(19, PCIMack.GetPCIOptionID(Constants.STRING_MOSCAD_ACE3000));
            // The option ID is nullable, so an unknown tag gives null instead of a sentinel
            // number.
            Assert.Null(PCIMack.GetPCIOptionID("UNKNOWN"));
            Assert.Equal(ASTRORFResources.ID_ZONECLONECAPABLE, PCIMack.GetPCIFeatureName("28"));
            // "34" is one past the last catalogue ID, so the feature name comes back empty.
            Assert.Equal(string.Empty, PCIMack.GetPCIFeatureName("34"));
            Assert.True(PCIMack.IsPermanentEnable("29"));
            Assert.False(PCIMack.IsPermanentEnable("30"));
            Assert.False(PCIMack.IsPermanentEnable(string.Empty));
        }

        [Fact]
        public void PCIStringConvertedToAndBack()
        {
            HOption[] options =
            {
                new HOption { OptionID = "3" },
                new HOption { OptionTag = Constants.STRING_AUDIO_ENH },
                new HOption { OptionTag = "UNKNOWN" },
                new HOption { OptionTag = Constants.STRING_APX_2_KNOB }
            };
            // An ID is kept as given, a known tag is turned into its ID, and an unknown tag leaves
            // an empty slot. In this example that gives "3", "15", "" and "16", so the commas stay
            // in their places.
            Assert.Equal("3,15,,16", PCIMack.ConvertTo(options));
            Assert.Equal(string.Empty, PCIMack.ConvertTo(null));
            Assert.Equal(string.Empty, PCIMack.ConvertTo(new HOption[0]));

            Assert.Equal(new[] { "3", "15" }, PCIMack.ConvertBack("3,15").Select(o => o.OptionID));
            // An empty string gives an empty collection, not one option with a blank ID.
            Assert.Empty(PCIMack.ConvertBack(string.Empty));
        }

        [Fact]
        public void DynamicZoneScanAvailability()
        {
            string flag = CommonDBConstants.RADWIDELABTOOLDYNAMICZONESCANCAPABILITY_42749;
            codeplug.Options.Add(flag, Codeplug.Bool(true));
            Assert.True(PCIMack.IsDynamicZoneScanCapabilityAvailable(codeplug.Doc, codeplug.Options));
            // A tiered-out dynamic zone enable field on the zones record is enough to turn the
            // capability off, even though the option is still set.
            codeplug.Top(CommonDBConstants.ZONES).Add(CommonDBConstants.ZNCHANCFGZONEDYNAMICZONEENABLE_A41257, new BoolField { TieredOut = true });
            Assert.False(PCIMack.IsDynamicZoneScanCapabilityAvailable(codeplug.Doc, codeplug.Options));
            Assert.False(codeplug.Available(flag));
        }
        #endregion PCI status, lists and strings
    }
}
