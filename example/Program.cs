/*
 * Main builds a codeplug Document in memory and hands it to UtilityMack and PCIMack, printing what
 * they return. The document holds a radio model record, an options record of capability flags, and
 * a radio-wide record with a nested Rx band split set. Every query reads fields written earlier,
 * so the sets must be built first. radioWide and rxSplit stay in locals because later calls take
 * them directly rather than looking them up again.
 */
using System;
using ASTRO.RadioFeatures.Consts;
using ASTRO.RadioFeatures.Utility;
using BL.Core.Interface;
using Pritatro.CommonCPS.Server.EntityModel;

namespace ASTRO.RadioFeatures.Example
{
    // Builds a small codeplug with the stand-in document and prints what the library computes from it.
    public static class Program
    {
        /// <summary>
        /// Writes four sections to standard output: model and product, a PCI status table, two Rx
        /// step checks, and the available PCI string with its parsed options.
        /// </summary>
        public static void Main()
        {
            Document doc = new Document();

            // Describes a mobile radio, with IsPortable false and IsMobile true. Casting
            // ProductModelId.O5 stores 3, its position in the enum, so the identifier field holds
            // an int rather than the enum name.
            doc.Root.AddSet(CommonDBConstants.VIRTUALRADIOMODEL).AddRecord()
                .Add("RadInfoGeneralModelNumber_A8539", new StrField { Value = Constants.DEFAULT_MOBILE_MODEL })
                .Add("RadInfoGeneralIsPortable", new BoolField { Value = false })
                .Add("RadInfoGeneralIsMobile", new BoolField { Value = true })
                .Add(CommonDBConstants.RADINFOLABTOOLPRODUCTMODELIDENTIFIER_A37178, new IntegerField { Value = (int)ProductModelId.O5 });

            // The purchased capabilities: a few flags on and off, and the fields the PCI rules read.
            doc.Root.AddSet("VirtualRadioOptions").AddRecord()
                .Add(CommonDBConstants.RADINFOFREQUENCYRANGESEXTENDEDUHFR1CAPABLE_A41443, new BoolField { Value = true })
                .Add(CommonDBConstants.RADWIDELABTOOLEMERGENCYREVERTCAPABLE_A41918, new BoolField { Value = false })
                .Add(CommonDBConstants.RADWIDELABTOOLAUDIOENHANCEMENT_A42736, new BoolField { Value = true })
                .Add(CommonDBConstants.TPSCAPABLE_A42312, new BoolField { Value = true })
                .Add(CommonDBConstants.RADWIDELABTOOLDISABLEENCRYPTION_43371, new BoolField { Value = false })
                .Add(CommonDBConstants.RADINFOLABTOOLMANDOWN_A40006, new BoolField { Value = true })
                .Add(CommonDBConstants.RADIOINFOLABTOOLGA00631DVRSMSUOPERATION_A41827, new BoolField { Value = false })
                .Add(CommonDBConstants.RADINFOLABTOOLQ445FIREGROUNDSUPPORT_A8796, new BoolField { Value = false })
                .Add(CommonDBConstants.RADWIDELABTOOLEMERGENCYCALLONLYWITHHOTMICCAPABLE_A43162, new BoolField { Value = false });

            // List fields hold the Key string of the chosen LovItem, not the item itself, and the
            // beacon duration is stored as the integer 5.
            Record radioWide = doc.Root.AddSet(CommonDBConstants.RADIOWIDE).AddRecord()
                .Add(CommonDBConstants.RADWIDETPSAUDIBLEEMERGENCYBEACONROUTING_A41972,
                    new ListField { Value = RadWideTPSAudibleEmergencyBeaconRouting_A41972_Lov.ID_EXTERNALSPEAKER.Key })
                .Add(CommonDBConstants.RADWIDETPSAUDIBLEEMERGENCYBEACONSEC_A7502, new IntegerField { Value = 5 })
                .Add(CommonDBConstants.RADWIDEAUDIOCONFIGURATIONLEVEL_42740,
                    new ListField { Value = RadWideAudioConfigurationLevel_42740_Lov.ID_BASIC.Key })
                .Add(CommonDBConstants.RADWIDEFEATURESZONECLONEENABLE_43130, new BoolField { Value = false });

            // Child set of the radio-wide record, so the split records live inside radioWide
            // rather than at the root.
            RecSet rxSplit = radioWide.AddSet("RxBandSplit");
            // Only two bands are given, in MHz: VHF from 136 to 174 and 800M from 851 to 870.
            AddRxSplit(rxSplit, RadWideLabtoolRxBandSplitName_A24797_Lov.ID_VHF.Key, 136m, 174m);
            AddRxSplit(rxSplit, RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_800M.Key, 851m, 870m);

            // The int read back from the document goes through ProductModelID before printing, so
            // the second value is whatever that call maps it to.
            Console.WriteLine("Model {0}, product {1}", UtilityMack.GetModelNumber(doc),
                UtilityMack.ProductModelID(UtilityMack.GetProductModelIdentifier(doc)));
            Console.WriteLine();
            Console.WriteLine("{0,-50} {1,-9} {2,-5} {3}", "PCI", "Available", "Used", "Visible");
            // Each tuple is read by position: Item1 is the PCI name, Item2 available, Item3 used,
            // Item4 visible, matching the header columns above.
            foreach (Tuple<string, bool, bool?, bool> status in PCIMack.EnumPCIsStatus(doc))
            {
                // Item3 is nullable, and a row with no value prints "-" so the Used column is
                // never blank.
                Console.WriteLine("{0,-50} {1,-9} {2,-5} {3}", status.Item1, status.Item2,
                    status.Item3.HasValue ? status.Item3.Value.ToString() : "-", status.Item4);
            }

            Console.WriteLine();
            // The radio-wide audio configuration level field is passed as the node argument of
            // both step checks below.
            INode self = radioWide.GetField(CommonDBConstants.RADWIDEAUDIOCONFIGURATIONLEVEL_42740);
            // Both values fall inside the 851-870 MHz split. 851012500 Hz is 12500 Hz above 851
            // MHz and 851003000 Hz is 3000 Hz above it, so the two calls differ only in their
            // offset from the band start.
            foreach (int frequency in new[] { 851012500, 851003000 })
            {
                Console.WriteLine("Rx {0} Hz on a channel step: {1}", frequency,
                    UtilityMack.IsConRxFrequencyBandOnStep(rxSplit, frequency, self));
            }

            // Only PCIs matching Condition.Available are converted, so unavailable ones are absent
            // from the printed string.
            string pciString = PCIMack.ConvertTo(PCIMack.EnumPCIs(doc, PCIMack.Condition.Available));
            Console.WriteLine();
            Console.WriteLine("Available PCI string: \"{0}\"", pciString);
            // Parses the string just built into HOption entries and prints each OptionID beside
            // its feature name.
            foreach (HOption option in PCIMack.ConvertBack(pciString))
            {
                Console.WriteLine("  {0}: {1}", option.OptionID, PCIMack.GetPCIFeatureName(option.OptionID));
            }
        }

        /// <summary>
        /// Appends one record to the given split set. Start and end are decimal MHz, while the step
        /// checks pass whole Hz, and the field names are literals rather than constants.
        /// </summary>
        private static void AddRxSplit(RecSet rxSplit, string bandName, decimal startMHz, decimal endMHz)
        {
            rxSplit.AddRecord()
                .Add("RadWideLabtoolRxBandSplitName_A24797", new ListField { Value = bandName })
                .Add("RadWideLabtoolRxStartFrequencySplit_A9032", new DecimalField { Value = startMHz })
                .Add("RadWideLabtoolRxEndFrequencySplit_A9015", new DecimalField { Value = endMHz });
        }
    }
}
