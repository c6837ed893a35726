/*
 * Checks the UtilityMack frequency rules against the Rx and Tx split tables of a fresh Codeplug:
 * which frequencies fall on a channel step, which bands the options enable, how Rx and Tx pair on
 * 700, 800 and 900 MHz, and two plain range checks. xUnit builds a new instance of the class for
 * each test and each data row, so every case starts from the unchanged codeplug even after a case
 * replaces option fields. Frequencies are passed in Hz while the split tables hold MHz.
 */
using ASTRO.RadioFeatures.Consts;
using BL.Core.Interface;
using Xunit;

namespace ASTRO.RadioFeatures.Utility.Tests
{
    public class FrequencyTests
    {
        private readonly Codeplug codeplug = new Codeplug();

        #region Channel steps
        [Fact]
        public void ConventionalRxFrequencyOnStep()
        {
            // The keypad type field of RadioWide is passed as the calling node;
            // The800MHzHalfStepNeedsTheCallingNode shows that a null node changes the 800 MHz 6.25
            // kHz result.
            INode self = codeplug.RadioWide.GetField("RadWideLabtoolKeypadType_A8372");
            // 851012500 is 12.5 kHz above the 851 MHz lower edge and is expected on step;
            // 851003000 is 3 kHz above it and is not.
            Assert.True(UtilityMack.IsConRxFrequencyBandOnStep(codeplug.RxSplit, 851012500, self));
            Assert.False(UtilityMack.IsConRxFrequencyBandOnStep(codeplug.RxSplit, 851003000, self));
        }

        [Fact]
        public void ConventionalTxFrequencyOnStep()
        {
            INode self = codeplug.RadioWide.GetField("RadWideLabtoolKeypadType_A8372");
            // The Tx check takes its arguments in a different order from the Rx check (frequency,
            // node, then split table). 806012500 is 12.5 kHz above the 806 MHz edge.
            Assert.True(UtilityMack.IsConTxFrequencyBandOnStep(806012500, self, codeplug.TxSplit));
            Assert.False(UtilityMack.IsConTxFrequencyBandOnStep(806003000, self, codeplug.TxSplit));
        }

        // Each band's steps and edges: VHF 136-174, UHF1 380-430, UHF2 450-520, 700 764-770-776, 800 851-870, 900 935-941.
        [Theory]
        [InlineData(136000000, true)]
        [InlineData(174000000, true)]
        [InlineData(150002500, true)]
        [InlineData(150006250, true)]
        [InlineData(150001000, false)]
        [InlineData(380000000, true)]
        [InlineData(400006250, true)]
        [InlineData(400002500, false)]
        [InlineData(520000000, true)]
        [InlineData(764000000, false)]
        [InlineData(764006250, true)]
        [InlineData(765005000, false)]
        [InlineData(770000000, true)]
        [InlineData(776000000, false)]
        [InlineData(851000000, true)]
        [InlineData(851006250, true)]
        [InlineData(870000000, false)]
        [InlineData(935000000, false)]
        [InlineData(935012500, true)]
        [InlineData(935006250, false)]
        [InlineData(941000000, false)]
        [InlineData(300000000, false)]
        public void RxStepsAndEdgesOfEachBand(int frequency, bool onStep)
        {
            INode self = codeplug.RadioWide.GetField("RadWideLabtoolKeypadType_A8372");
            // From the data, VHF takes 2.5 kHz steps (150002500) but UHF1 does not (400002500).
            // Both VHF edges are on step, while 764, 776, 870, 935 and 941 MHz exactly are not,
            // and 300 MHz lies in no range.
            Assert.Equal(onStep, UtilityMack.IsConRxFrequencyBandOnStep(codeplug.RxSplit, frequency, self));
        }

        // VHF 136-174, UHF1 380-430, UHF2 450-520, 700 794-800-806, 800 806-821-825, 900 896-902.
        [Theory]
        [InlineData(174000000, true)]
        [InlineData(150002500, true)]
        [InlineData(150001000, false)]
        [InlineData(430000000, true)]
        [InlineData(400002500, false)]
        [InlineData(460006250, true)]
        [InlineData(794000000, false)]
        [InlineData(801006250, true)]
        [InlineData(806000000, true)]
        [InlineData(822006250, true)]
        [InlineData(825000000, false)]
        [InlineData(896000000, false)]
        [InlineData(896012500, true)]
        [InlineData(896006250, false)]
        public void TxStepsAndEdgesOfEachBand(int frequency, bool onStep)
        {
            INode self = codeplug.RadioWide.GetField("RadWideLabtoolKeypadType_A8372");
            // 806 MHz, the edge shared by the 700 and 800 Tx ranges, is expected on step, while
            // 794 and 825 are not. On 900 a 12.5 kHz offset (896012500) passes but 6.25 kHz
            // (896006250) does not.
            Assert.Equal(onStep, UtilityMack.IsConTxFrequencyBandOnStep(frequency, self, codeplug.TxSplit));
        }

        [Fact]
        public void The800MHzHalfStepNeedsTheCallingNode()
        {
            Assert.False(UtilityMack.IsConRxFrequencyBandOnStep(codeplug.RxSplit, 851006250, null));
            Assert.False(UtilityMack.IsConTxFrequencyBandOnStep(806006250, null, codeplug.TxSplit));
            Assert.True(UtilityMack.IsConRxFrequencyBandOnStep(codeplug.RxSplit, 851012500, null));
        }
        #endregion Channel steps

        #region Enabled bands
        [Fact]
        public void RxFrequencyInThePrimaryBandIsEnabled()
        {
            // The default primary band is VHF, so 150 MHz is enabled and 400 MHz, inside the UHF1
            // range, is not.
            Assert.True(UtilityMack.IsRxFrequencyBandEnabled(150000000, codeplug.Options, codeplug.RxSplit, codeplug.RadioWide));
            Assert.False(UtilityMack.IsRxFrequencyBandEnabled(400000000, codeplug.Options, codeplug.RxSplit, codeplug.RadioWide));
        }

        [Fact]
        public void TxFrequencyInThePrimaryBandIsEnabled()
        {
            // The Tx check gives the same result as the Rx check here because VHF and UHF1 have
            // the same ranges in both split tables.
            Assert.True(UtilityMack.IsTxFrequencyBandEnabled(150000000, codeplug.Options, codeplug.TxSplit, codeplug.RadioWide));
            Assert.False(UtilityMack.IsTxFrequencyBandEnabled(400000000, codeplug.Options, codeplug.TxSplit, codeplug.RadioWide));
        }

        /// <summary>
        /// Among the rows, the 700/800 option enables 768 and 851 MHz for Rx only and 801 and 806
        /// for Tx only. QA03056900MHZ rejects 935006250 although it lies inside its range, so the
        /// step rule shows here too, and it rejects the 810 MHz Tx that QA048328900MHZ accepts.
        /// </summary>
        public static TheoryData<string, string, string, int, bool, bool> EnabledBands
        {
            get
            {
                return new TheoryData<string, string, string, int, bool, bool>
                {
                    // primary band, secondary band (dual band on), band used in codeplug (invalid frequencies allowed), frequency, Rx, Tx
                    { RadInfoLabtoolPrimaryBands_A23987_Lov.ID_GA00307VHFHP.Key, null, null, 136000000, true, true },
                    { RadInfoLabtoolPrimaryBands_A23987_Lov.ID_GA00342UHFR1HP.Key, null, null, 430000000, true, true },
                    { RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA00572UHFRANGE2.Key, null, null, 450000000, true, true },
                    { RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA00572UHFRANGE2.Key, null, null, 400000000, false, false },
                    { RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA005697800MHZ.Key, null, null, 764000000, false, false },
                    { RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA005697800MHZ.Key, null, null, 768000000, true, false },
                    { RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA005697800MHZ.Key, null, null, 851000000, true, false },
                    { RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA005697800MHZ.Key, null, null, 801000000, false, true },
                    { RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA005697800MHZ.Key, null, null, 806000000, false, true },
                    { RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA03056900MHZ.Key, null, null, 935012500, true, false },
                    { RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA03056900MHZ.Key, null, null, 935006250, false, false },
                    { RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA03056900MHZ.Key, null, null, 899000000, false, true },
                    { RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA03056900MHZ.Key, null, null, 810000000, false, false },
                    { RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA048328900MHZ.Key, null, null, 810000000, false, true },
                    { RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA048328900MHZ.Key, null, null, 896000000, false, false },
                    { RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA00571UHFRANGE1.Key, RadInfoLabtoolSecondaryBands_A23988_Lov.ID_GA00309VHFHP.Key, null, 150000000, true, true },
                    { RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA00570VHF.Key, RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA00576UHFRANGE2.Key, null, 460000000, true, true },
                    { RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA00570VHF.Key, RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA005737800MHZ.Key, null, 860000000, true, false },
                    { RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA00570VHF.Key, null, Codeplug.UsedInCodeplug[1], 400000000, true, true },
                    { RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA00570VHF.Key, null, Codeplug.UsedInCodeplug[3], 768000000, true, false },
                    { RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA00570VHF.Key, null, Codeplug.UsedInCodeplug[4], 899000000, false, true },
                    { RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA00570VHF.Key, null, Codeplug.UsedInCodeplug[5], 938000000, true, false },
                };
            }
        }

        [Theory]
        [MemberData(nameof(EnabledBands))]
        public void PrimaryDualBandAndAllowedInvalidBands(string primary, string secondary, string usedInCodeplug, int frequency, bool rx, bool tx)
        {
            codeplug.Options.Add("RadInfoLabtoolPrimaryBands_A23987", Codeplug.List(primary));
            if (secondary != null)
            {
                // Dual band is turned on only in rows that give a secondary band, so a secondary
                // band never appears without it here.
                codeplug.Options.Add("RadInfoLabtoolDualBandEnable_A23986", Codeplug.Bool(true));
                codeplug.Options.Add("RadInfoLabtoolSecondaryBands_A23988", Codeplug.List(secondary));
            }
            if (usedInCodeplug != null)
            {
                // A band-used flag is always set together with allow-invalid-frequencies;
                // SecondaryAndUsedBandsNeedDualBandAndAllowInvalid covers each one set alone.
                codeplug.RadioWide.Add("RadInfoFrequencyRangesAllowInvalidFrequencies_A12493", Codeplug.Bool(true));
                codeplug.RadioWide.Add(usedInCodeplug, Codeplug.Bool(true));
            }
            // Rx and Tx are each checked against their own split table, so one frequency can be
            // enabled in one direction only, as 768 MHz is.
            Assert.Equal(rx, UtilityMack.IsRxFrequencyBandEnabled(frequency, codeplug.Options, codeplug.RxSplit, codeplug.RadioWide));
            Assert.Equal(tx, UtilityMack.IsTxFrequencyBandEnabled(frequency, codeplug.Options, codeplug.TxSplit, codeplug.RadioWide));
        }

        [Fact]
        public void SecondaryAndUsedBandsNeedDualBandAndAllowInvalid()
        {
            codeplug.Options.Add("RadInfoLabtoolPrimaryBands_A23987", Codeplug.List(RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA00570VHF.Key));
            // The secondary band is set while dual band stays off, and the UHF1 band-used flag is
            // set while allow-invalid stays off; 400 MHz, inside UHF1, must stay disabled both
            // ways.
            codeplug.Options.Add("RadInfoLabtoolSecondaryBands_A23988", Codeplug.List(RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA00575UHFRANGE1.Key));
            codeplug.RadioWide.Add(Codeplug.UsedInCodeplug[1], Codeplug.Bool(true));
            Assert.False(UtilityMack.IsRxFrequencyBandEnabled(400000000, codeplug.Options, codeplug.RxSplit, codeplug.RadioWide));
            Assert.False(UtilityMack.IsTxFrequencyBandEnabled(400000000, codeplug.Options, codeplug.TxSplit, codeplug.RadioWide));
        }
        #endregion Enabled bands

        #region Pairing and plain checks
        [Theory]
        [InlineData(771000000, 801000000, true)]
        [InlineData(771000000, 801012500, false)]
        [InlineData(764000000, 794000000, false)]
        [InlineData(851000000, 806000000, true)]
        [InlineData(851012500, 806025000, false)]
        [InlineData(870000000, 825000000, false)]
        [InlineData(935012500, 896012500, true)]
        [InlineData(935000000, 896000000, false)]
        public void TxRxPairingOn700800And900(int rx, int tx, bool valid)
        {
            // The accepted pairs differ by 30 MHz on 700 (771/801), 45 MHz on 800 (851/806) and 39
            // MHz on 900 (935.0125/896.0125). 801012500 and 806025000 are 12.5 kHz off those
            // differences. 764/794, 870/825 and 935/896 sit on edges that the step tests also
            // reject.
            Assert.Equal(valid, UtilityMack.IsTxFrquencyBandValidOn7800And900ForAstro25(rx, tx, codeplug.TxSplit));
        }

        [Fact]
        public void FrequencyOnAStepFromABase()
        {
            // A value passes at a whole number of steps at or above the base. One 12.5 kHz step
            // passes and half a step fails. 4095 steps (150000000 + 51187500) pass and 4096 (+
            // 51200000) fail. A value below the base fails, and with a step of 0 only the base
            // itself passes.
            Assert.True(UtilityMack.IsFrequencyValueValid(150012500, 150000000, 12500));
            Assert.False(UtilityMack.IsFrequencyValueValid(150006250, 150000000, 12500));
            Assert.True(UtilityMack.IsFrequencyValueValid(150000000 + 4095 * 12500, 150000000, 12500));
            Assert.False(UtilityMack.IsFrequencyValueValid(150000000 + 4096 * 12500, 150000000, 12500));
            Assert.False(UtilityMack.IsFrequencyValueValid(149987500, 150000000, 12500));
            Assert.True(UtilityMack.IsFrequencyValueValid(150000000, 150000000, 0));
            Assert.False(UtilityMack.IsFrequencyValueValid(150000001, 150000000, 0));
        }

        [Theory]
        [InlineData(765000000, false)]
        [InlineData(764000000, true)]
        [InlineData(938000000, false)]
        [InlineData(851000000, false)]
        [InlineData(870000000, true)]
        [InlineData(150000000, true)]
        public void FrequencyOutsideThe700800900RxSplits(int frequency, bool outside)
        {
            // Expected true for frequencies outside the 700, 800 and 900 Rx ranges. The 764 lower
            // edge and the 870 upper edge count as outside, while the 851 lower edge counts as
            // inside. 150 MHz, in VHF, is outside all three bands.
            Assert.Equal(outside, UtilityMack.IsFreqValueValidInRxSplitTable(frequency, codeplug.RxSplit));
        }
        #endregion Pairing and plain checks
    }
}
