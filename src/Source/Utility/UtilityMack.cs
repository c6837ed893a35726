/*
 * Holds static checks and small helpers over a radio configuration document: band-aware frequency
 * validation, model identification, a routine that refills empty alias strings, syncing of data
 * button indexes, IP octet validation and pretime/preamble arithmetic. Most frequency checks read
 * rows of a band split table. Each row's band name field selects the range and step rule, and the
 * row's decimal start and end are scaled by FREQUENCY_MULTIPLIER before being compared with the
 * integer or double input. The band-enabled checks first open or close each band group from fields
 * of a radio options record and a radio-wide record, then scan the split table for a matching row.
 * The model helpers share IdModelDictionary, which the static constructor fills once from the
 * ProductModelId enum, and they fold ids at or above O5 into O5 before comparing or looking up.
 */
using BL.Core.Interface;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using ASTRO.RadioFeatures.Consts;

namespace ASTRO.RadioFeatures.Utility
{
    /// <summary>
    /// Static helper class with no instance state; IdModelDictionary is its only shared state, and
    /// it is written only during type initialization.
    /// </summary>
    public static class UtilityMack
    {
        /// <summary>
        /// Scale applied to each decimal start and end bound of a split row so it can be compared
        /// with the integer input. For example, a stored 851.0125 becomes 851,012,500, and the int
        /// cast truncates any fraction left after scaling.
        /// </summary>
        public const int FREQUENCY_MULTIPLIER = 1000000;
        public const int CHANNELSPACING_MULTIPLIER = 1_000;
        #region Field
        /// <summary>
        /// Maps each ProductModelId member to its Description attribute text, or to the member name
        /// when there is none. It is filled by the static constructor and read by ProductModelID,
        /// which indexes it with an id already clamped to O5.
        /// </summary>
        private static Dictionary<ProductModelId, string> IdModelDictionary =
            new Dictionary<ProductModelId, string>();
        #endregion Field

        #region Method
        #region IsConRxFrequencyBandOnStep
        /// <summary>
        /// Returns true as soon as some split row's band rule accepts inputFrequency, and false
        /// when no row does or the set is empty. Each row must carry the band name, start and end
        /// fields, because a missing or differently typed field leaves the as-cast null and the
        /// access throws. Bounds and step differ per band. On an 800M row, a frequency on the 6,250
        /// step but off the 12,500 step returns the result of IsFNEFreqOptionsValid(self) at once,
        /// without looking at later rows.
        /// </summary>
        public static bool IsConRxFrequencyBandOnStep(IRecSet rsRxFrequencySplit,
            int inputFrequency, INode self)
        {
            // Rows are tried in enumeration order, and the first row whose rule accepts the
            // frequency ends the method.
            foreach (IRecord recordRxSplit in rsRxFrequencySplit)
            {
                // The three fields are looked up by name for each row: the band name chooses the
                // branch below, and the two decimals give that branch's bounds.
                IListField listRxBandRangeName = ((INodePath)recordRxSplit).GetField(
                    "RadWideLabtoolRxBandSplitName_A24797") as IListField;

                IDecimalField decimalRxStartFrequency = ((INodePath)recordRxSplit).GetField(
                    "RadWideLabtoolRxStartFrequencySplit_A9032") as IDecimalField;

                IDecimalField decimalRxEndFrequency = ((INodePath)recordRxSplit).GetField(
                    "RadWideLabtoolRxEndFrequencySplit_A9015") as IDecimalField;
                if (listRxBandRangeName.Value == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_VHF.Key)
                {
                    // VHF takes both bounds inclusive and any frequency on a 2,500 or 6,250 step.
                    // For example, 155,002,500 passes the 2,500 test (62,001 steps), while
                    // 155,001,000 fails both tests.
                    if (inputFrequency >= (int)(decimalRxStartFrequency.Value * FREQUENCY_MULTIPLIER) &&
                        inputFrequency <= (int)(decimalRxEndFrequency.Value * FREQUENCY_MULTIPLIER) &&
                        (inputFrequency % 2500 == 0 || inputFrequency % 6250 == 0))
                    {
                        return true;
                    }
                }
                else if (listRxBandRangeName.Value == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_UHF1.Key ||
                    listRxBandRangeName.Value == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_UHF2.Key)
                {
                    // UHF1 and UHF2 share one rule: inclusive bounds and a 5,000 or 6,250 step.
                    // For example, 450,006,250 passes on the 6,250 step even though it leaves a
                    // remainder of 1,250 on the 5,000 step.
                    if (inputFrequency >= (int)(decimalRxStartFrequency.Value * FREQUENCY_MULTIPLIER) &&
                        inputFrequency <= (int)(decimalRxEndFrequency.Value * FREQUENCY_MULTIPLIER) &&
                        (inputFrequency % 5000 == 0 || inputFrequency % 6250 == 0))
                    {
                        return true;
                    }
                }
                else if (listRxBandRangeName.Value == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_700M.Key ||
                    listRxBandRangeName.Value == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_700M_1.Key)
                {
                    // Both of these 700M names exclude both bounds, so a frequency exactly equal
                    // to the scaled start or end is rejected even when it is on the 6,250 step.
                    if (inputFrequency > (int)(decimalRxStartFrequency.Value * FREQUENCY_MULTIPLIER) &&
                        inputFrequency < (int)(decimalRxEndFrequency.Value * FREQUENCY_MULTIPLIER) &&
                        inputFrequency % 6250 == 0)
                    {
                        return true;
                    }
                }
                else if (listRxBandRangeName.Value == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_700M_2.Key)
                {
                    // 700M_2 differs from the other 700M names only by accepting the start bound
                    // itself; the end stays exclusive.
                    if (inputFrequency >= (int)(decimalRxStartFrequency.Value * FREQUENCY_MULTIPLIER) &&
                        inputFrequency < (int)(decimalRxEndFrequency.Value * FREQUENCY_MULTIPLIER) &&
                        inputFrequency % 6250 == 0)
                    {
                        return true;
                    }
                }
                else if (listRxBandRangeName.Value == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_800M.Key)
                {
                    // On 800M, every 12,500 multiple in [start, end) is accepted outright. Every
                    // 12,500 multiple is also a 6,250 multiple, so the second test only catches
                    // the points in between, such as 851,006,250, and for those the answer comes
                    // from IsFNEFreqOptionsValid rather than from the range alone.
                    if (inputFrequency >= (int)(decimalRxStartFrequency.Value * FREQUENCY_MULTIPLIER) &&
                        inputFrequency < (int)(decimalRxEndFrequency.Value * FREQUENCY_MULTIPLIER) &&
                        inputFrequency % 12500 == 0)
                    {
                        return true;
                    }
                    else if (inputFrequency >= (int)(decimalRxStartFrequency.Value * FREQUENCY_MULTIPLIER) &&
                        inputFrequency < (int)(decimalRxEndFrequency.Value * FREQUENCY_MULTIPLIER) &&
                        inputFrequency % 6250 == 0)
                    {
                        // This returns even when the result is false, so a later row cannot accept
                        // this frequency.
                        return IsFNEFreqOptionsValid(self);
                    }
                }
                else if (listRxBandRangeName.Value == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_900M.Key)
                {
                    // 900M needs the 12,500 step and excludes both bounds.
                    if (inputFrequency > (int)(decimalRxStartFrequency.Value * FREQUENCY_MULTIPLIER) &&
                        inputFrequency < (int)(decimalRxEndFrequency.Value * FREQUENCY_MULTIPLIER) &&
                        inputFrequency % 12500 == 0)
                    {
                        return true;
                    }
                }
            }
            // Reached only when no row matched; an empty split set comes here directly.
            return false;
        }
        #endregion IsConRxFrequencyBandOnStep
        #region IsConTxFrequencyBandOnStep
        /// <summary>
        /// Transmit counterpart of IsConRxFrequencyBandOnStep. It uses the transmit field names,
        /// and 800M and 900M each come as _1 and _2 names. inputFrequency is a double, so the step
        /// tests are floating-point remainders and a value with any fractional part never lands on
        /// a step. The branches are separate ifs, so a row that satisfies none of them falls
        /// through to the next row. As on the receive side, an 800M frequency on the 6,250 step but
        /// off the 12,500 step returns IsFNEFreqOptionsValid(self) at once.
        /// </summary>
        public static bool IsConTxFrequencyBandOnStep(double inputFrequency,
            INode self, IRecSet rsTxFrequencySplit)
        {
            foreach (IRecord recordTxSplit in rsTxFrequencySplit)
            {
                IListField listTxBandRangeName = ((INodePath)recordTxSplit).GetField(
                    "RadWideLabtoolTxBandSplitName_A24799") as IListField;
                IDecimalField decimalTxStartFrequency = ((INodePath)recordTxSplit).GetField(
                    "RadWideLabtoolTxStartFrequencySplit_A9571") as IDecimalField;
                IDecimalField decimalTxEndFrequency = ((INodePath)recordTxSplit).GetField(
                    "RadWideLabtoolTxEndFrequencySplit_A9532") as IDecimalField;

                // For VHF, UHF1 and UHF2, the band name and the inclusive range are tested
                // together, and the step is checked only once both hold.
                if (listTxBandRangeName.Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_VHF.Key &&
                    inputFrequency >= (int)(decimalTxStartFrequency.Value * FREQUENCY_MULTIPLIER) &&
                    inputFrequency <= (int)(decimalTxEndFrequency.Value * FREQUENCY_MULTIPLIER))
                {
                    if (inputFrequency % 2500 == 0 || inputFrequency % 6250 == 0)
                    {
                        return true;
                    }
                }
                if (listTxBandRangeName.Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_UHF1.Key &&
                    inputFrequency >= (int)(decimalTxStartFrequency.Value * FREQUENCY_MULTIPLIER) &&
                    inputFrequency <= (int)(decimalTxEndFrequency.Value * FREQUENCY_MULTIPLIER))
                {
                    if (inputFrequency % 5000 == 0 || inputFrequency % 6250 == 0)
                    {
                        return true;
                    }
                }
                if (listTxBandRangeName.Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_UHF2.Key &&
                    inputFrequency >= (int)(decimalTxStartFrequency.Value * FREQUENCY_MULTIPLIER) &&
                    inputFrequency <= (int)(decimalTxEndFrequency.Value * FREQUENCY_MULTIPLIER))
                {
                    if (inputFrequency % 5000 == 0 || inputFrequency % 6250 == 0)
                    {
                        return true;
                    }
                }
                // Both 700M transmit names exclude both bounds and need the 6,250 step; unlike the
                // receive side, no 700M name here accepts the start bound.
                if (listTxBandRangeName.Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_700M_1.Key ||
                    listTxBandRangeName.Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_700M_2.Key)
                {
                    if (inputFrequency > (int)(decimalTxStartFrequency.Value * FREQUENCY_MULTIPLIER) &&
                        inputFrequency < (int)(decimalTxEndFrequency.Value * FREQUENCY_MULTIPLIER) &&
                        inputFrequency % 6250 == 0)
                    {
                        return true;
                    }
                }
                // 800M_1 and 800M_2 accept the start bound but not the end. 12,500 multiples pass
                // directly, and the remaining 6,250 multiples defer to IsFNEFreqOptionsValid.
                if (listTxBandRangeName.Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_800M_1.Key ||
                    listTxBandRangeName.Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_800M_2.Key)
                {
                    if (inputFrequency >= (int)(decimalTxStartFrequency.Value * FREQUENCY_MULTIPLIER) &&
                        inputFrequency < (int)(decimalTxEndFrequency.Value * FREQUENCY_MULTIPLIER) &&
                        inputFrequency % 12500 == 0)
                    {
                        return true;
                    }
                    else if (inputFrequency >= (int)(decimalTxStartFrequency.Value * FREQUENCY_MULTIPLIER) &&
                        inputFrequency < (int)(decimalTxEndFrequency.Value * FREQUENCY_MULTIPLIER) &&
                        inputFrequency % 6250 == 0)
                    {
                        return IsFNEFreqOptionsValid(self);
                    }
                }
                // 900M_1 and 900M_2 exclude both bounds and need the 12,500 step.
                if (listTxBandRangeName.Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_900M_1.Key ||
                    listTxBandRangeName.Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_900M_2.Key)
                {
                    if (inputFrequency > (int)(decimalTxStartFrequency.Value * FREQUENCY_MULTIPLIER) &&
                        inputFrequency < (int)(decimalTxEndFrequency.Value * FREQUENCY_MULTIPLIER) &&
                        inputFrequency % 12500 == 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion IsConTxFrequencyBandOnStep

        #region IsTxFrequencyBandEnabled
        /// <summary>
        /// Checks only that inputFrequency lies inside a band group the radio has turned on; there
        /// is no step test. Six groups are tried in order. Each one is opened by its gate on the
        /// options and radio-wide records and then scans the whole transmit split set for a row
        /// with that group's band names whose range holds the frequency. The first hit returns
        /// true, a closed gate or a scan with no hit moves on to the next group, and false means no
        /// open group matched. With several gates open, the same split set is scanned several
        /// times.
        /// </summary>
        public static bool IsTxFrequencyBandEnabled(int inputFrequency, IRecord recordVirtualRadioOptions,
           IRecSet rsTxFrequencySplit, IRecord radioSet)
        {
            // Band selection comes from recordVirtualRadioOptions: the dual-band flag and the
            // primary and secondary band lists.
            IBoolField boolRadInfoLabtoolDualBandEnable = ((INodePath)recordVirtualRadioOptions).GetField("RadInfoLabtoolDualBandEnable_A23986") as IBoolField;
            IListField listRadInfoLabtoolPrimaryBands = ((INodePath)recordVirtualRadioOptions).GetField("RadInfoLabtoolPrimaryBands_A23987") as IListField;
            IListField listRadInfoLabtoolSecondaryBands = ((INodePath)recordVirtualRadioOptions).GetField("RadInfoLabtoolSecondaryBands_A23988") as IListField;

            // From radioSet come the allow-invalid flag and one used-in-codeplug flag per band
            // group. A group's gate also opens when allow-invalid and that group's flag are both
            // set, whatever bands are selected.
            IBoolField boolRadInfoFrequencyRangesAllowInvalidFrequencies = ((INodePath)radioSet).GetField("RadInfoFrequencyRangesAllowInvalidFrequencies_A12493") as IBoolField;
            IBoolField boolRadInfoFrequencyRangesVHFUsedinCodeplug = ((INodePath)radioSet).GetField("RadInfoFrequencyRangesVHFUsedinCodeplug_A8481") as IBoolField;
            IBoolField boolRadInfoFrequencyRangesUHF1UsedinCodeplug = ((INodePath)radioSet).GetField("RadInfoFrequencyRangesUHF1UsedinCodeplug_A8504") as IBoolField;
            IBoolField boolRadInfoFrequencyRangesUHF2UsedinCodeplug = ((INodePath)radioSet).GetField("RadInfoFrequencyRangesUHF2UsedinCodeplug_A8507") as IBoolField;
            IBoolField boolRadInfoFrequencyRanges7800MHzUsedinCodeplug = ((INodePath)radioSet).GetField("RadInfoFrequencyRanges7800MHzUsedinCodeplug_A8512") as IBoolField;
            IBoolField boolRadInfoFrequencyRanges8900MHzUsedinCodeplug = ((INodePath)radioSet).GetField("RadInfoFrequencyRanges8900MHzUsedinCodeplug_A42502") as IBoolField;
            IBoolField boolRadInfoFrequencyRanges900MHzUsedinCodeplug = ((INodePath)radioSet).GetField("RadInfoFrequencyRanges900MHzUsedinCodeplug_A8516") as IBoolField;

            // The VHF gate opens for either VHF primary key, for either VHF secondary key when
            // dual band is on, or for allow-invalid together with the VHF codeplug flag. && binds
            // tighter than ||, so the dual-band flag guards only the secondary test.
            if (listRadInfoLabtoolPrimaryBands.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA00570VHF.Key || listRadInfoLabtoolPrimaryBands.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_GA00307VHFHP.Key ||
                (boolRadInfoLabtoolDualBandEnable.Value &&
                (listRadInfoLabtoolSecondaryBands.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA00574VHF.Key || listRadInfoLabtoolSecondaryBands.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_GA00309VHFHP.Key) ||
                (boolRadInfoFrequencyRangesAllowInvalidFrequencies.Value && boolRadInfoFrequencyRangesVHFUsedinCodeplug.Value)))
            {
                foreach (IRecord recordRadWideLabtoolTxBandSplit in rsTxFrequencySplit)
                {
                    IListField listRadWideLabtoolTxBandSplitName =
                        ((INodePath)recordRadWideLabtoolTxBandSplit).GetField(
                        "RadWideLabtoolTxBandSplitName_A24799") as IListField;

                    IDecimalField decimalRadWideLabtoolTxStartFrequencySplit =
                        ((INodePath)recordRadWideLabtoolTxBandSplit).GetField(
                        "RadWideLabtoolTxStartFrequencySplit_A9571") as IDecimalField;

                    IDecimalField decimalRadWideLabtoolTxEndFrequencySplit =
                        ((INodePath)recordRadWideLabtoolTxBandSplit).GetField(
                        "RadWideLabtoolTxEndFrequencySplit_A9532") as IDecimalField;

                    // VHF bounds are inclusive here, as are both UHF groups below.
                    if (listRadWideLabtoolTxBandSplitName.Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_VHF.Key
                        && inputFrequency >= (int)(decimalRadWideLabtoolTxStartFrequencySplit.Value * FREQUENCY_MULTIPLIER)
                        && inputFrequency <= (int)(decimalRadWideLabtoolTxEndFrequencySplit.Value * FREQUENCY_MULTIPLIER))
                    {
                        return true;
                    }
                }
            }
            // The UHF1 gate mirrors the VHF one, using the UHF range 1 keys and the UHF1 codeplug
            // flag.
            if (listRadInfoLabtoolPrimaryBands.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA00571UHFRANGE1.Key || listRadInfoLabtoolPrimaryBands.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_GA00342UHFR1HP.Key ||
                (boolRadInfoLabtoolDualBandEnable.Value &&
                (listRadInfoLabtoolSecondaryBands.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA00575UHFRANGE1.Key || listRadInfoLabtoolSecondaryBands.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_GA00344UHFR1HP.Key) ||
                (boolRadInfoFrequencyRangesAllowInvalidFrequencies.Value && boolRadInfoFrequencyRangesUHF1UsedinCodeplug.Value)))
            {
                foreach (IRecord recordRadWideLabtoolTxBandSplit in rsTxFrequencySplit)
                {
                    IListField listRadWideLabtoolTxBandSplitName =
                        ((INodePath)recordRadWideLabtoolTxBandSplit).GetField(
                        "RadWideLabtoolTxBandSplitName_A24799") as IListField;

                    IDecimalField decimalRadWideLabtoolTxStartFrequencySplit =
                        ((INodePath)recordRadWideLabtoolTxBandSplit).GetField(
                        "RadWideLabtoolTxStartFrequencySplit_A9571") as IDecimalField;

                    IDecimalField decimalRadWideLabtoolTxEndFrequencySplit =
                        ((INodePath)recordRadWideLabtoolTxBandSplit).GetField(
                        "RadWideLabtoolTxEndFrequencySplit_A9532") as IDecimalField;

                    if (listRadWideLabtoolTxBandSplitName.Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_UHF1.Key
                        && inputFrequency >= (int)(decimalRadWideLabtoolTxStartFrequencySplit.Value * FREQUENCY_MULTIPLIER)
                        && inputFrequency <= (int)(decimalRadWideLabtoolTxEndFrequencySplit.Value * FREQUENCY_MULTIPLIER))
                    {
                        return true;
                    }
                }
            }
            // Here the secondary test has no inner parentheses. Since && binds tighter than ||, it
            // still groups as (dual band && secondary key) || (allow-invalid && UHF2 flag), the
            // same shape as the other gates.
            if (listRadInfoLabtoolPrimaryBands.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA00572UHFRANGE2.Key ||
                (boolRadInfoLabtoolDualBandEnable.Value && listRadInfoLabtoolSecondaryBands.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA00576UHFRANGE2.Key ||
                (boolRadInfoFrequencyRangesAllowInvalidFrequencies.Value && boolRadInfoFrequencyRangesUHF2UsedinCodeplug.Value)))
            {
                foreach (IRecord recordRadWideLabtoolTxBandSplit in rsTxFrequencySplit)
                {
                    IListField listRadWideLabtoolTxBandSplitName =
                        ((INodePath)recordRadWideLabtoolTxBandSplit).GetField(
                        "RadWideLabtoolTxBandSplitName_A24799") as IListField;

                    IDecimalField decimalRadWideLabtoolTxStartFrequencySplit =
                        ((INodePath)recordRadWideLabtoolTxBandSplit).GetField(
                        "RadWideLabtoolTxStartFrequencySplit_A9571") as IDecimalField;

                    IDecimalField decimalRadWideLabtoolTxEndFrequencySplit =
                        ((INodePath)recordRadWideLabtoolTxBandSplit).GetField(
                        "RadWideLabtoolTxEndFrequencySplit_A9532") as IDecimalField;

                    if (listRadWideLabtoolTxBandSplitName.Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_UHF2.Key
                        && inputFrequency >= (int)(decimalRadWideLabtoolTxStartFrequencySplit.Value * FREQUENCY_MULTIPLIER)
                        && inputFrequency <= (int)(decimalRadWideLabtoolTxEndFrequencySplit.Value * FREQUENCY_MULTIPLIER))
                    {
                        return true;
                    }
                }
            }
            // The 7800 gate admits rows of either 700M name or either 800M name, so one open gate
            // covers two band families.
            if (listRadInfoLabtoolPrimaryBands.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA005697800MHZ.Key ||
                (boolRadInfoLabtoolDualBandEnable.Value && listRadInfoLabtoolSecondaryBands.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA005737800MHZ.Key ||
                (boolRadInfoFrequencyRangesAllowInvalidFrequencies.Value && boolRadInfoFrequencyRanges7800MHzUsedinCodeplug.Value)))
            {
                foreach (IRecord recordRadWideLabtoolTxBandSplit in rsTxFrequencySplit)
                {
                    IListField listRadWideLabtoolTxBandSplitName =
                        ((INodePath)recordRadWideLabtoolTxBandSplit).GetField(
                        "RadWideLabtoolTxBandSplitName_A24799") as IListField;

                    IDecimalField decimalRadWideLabtoolTxStartFrequencySplit =
                        ((INodePath)recordRadWideLabtoolTxBandSplit).GetField(
                        "RadWideLabtoolTxStartFrequencySplit_A9571") as IDecimalField;

                    IDecimalField decimalRadWideLabtoolTxEndFrequencySplit =
                        ((INodePath)recordRadWideLabtoolTxBandSplit).GetField(
                        "RadWideLabtoolTxEndFrequencySplit_A9532") as IDecimalField;

                    if (listRadWideLabtoolTxBandSplitName.Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_700M_1.Key ||
                        listRadWideLabtoolTxBandSplitName.Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_700M_2.Key)
                    {
                        // 700M rows exclude both bounds here, as in the step checks.
                        if (inputFrequency > (int)(decimalRadWideLabtoolTxStartFrequencySplit.Value * FREQUENCY_MULTIPLIER) && inputFrequency < (int)(decimalRadWideLabtoolTxEndFrequencySplit.Value * FREQUENCY_MULTIPLIER))
                        {
                            return true;
                        }
                    }
                    if (listRadWideLabtoolTxBandSplitName.Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_800M_1.Key ||
                        listRadWideLabtoolTxBandSplitName.Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_800M_2.Key)
                    {
                        // 800M rows accept the start bound and exclude the end.
                        if (inputFrequency >= (int)(decimalRadWideLabtoolTxStartFrequencySplit.Value * FREQUENCY_MULTIPLIER) && inputFrequency < (int)(decimalRadWideLabtoolTxEndFrequencySplit.Value * FREQUENCY_MULTIPLIER))
                        {
                            return true;
                        }
                    }
                }
            }
            // The 8900 and 900 gates have no dual-band secondary path: only the primary key, or
            // allow-invalid with the group's own codeplug flag, opens them.
            if (listRadInfoLabtoolPrimaryBands.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA048328900MHZ.Key ||
                (boolRadInfoFrequencyRangesAllowInvalidFrequencies.Value && boolRadInfoFrequencyRanges8900MHzUsedinCodeplug.Value))
            {
                foreach (IRecord recordRadWideLabtoolTxBandSplit in rsTxFrequencySplit)
                {
                    IListField listRadWideLabtoolTxBandSplitName =
                        ((INodePath)recordRadWideLabtoolTxBandSplit).GetField(
                        "RadWideLabtoolTxBandSplitName_A24799") as IListField;

                    IDecimalField decimalRadWideLabtoolTxStartFrequencySplit =
                        ((INodePath)recordRadWideLabtoolTxBandSplit).GetField(
                        "RadWideLabtoolTxStartFrequencySplit_A9571") as IDecimalField;

                    IDecimalField decimalRadWideLabtoolTxEndFrequencySplit =
                        ((INodePath)recordRadWideLabtoolTxBandSplit).GetField(
                        "RadWideLabtoolTxEndFrequencySplit_A9532") as IDecimalField;

                    // The 8900 group accepts 900M rows with both bounds excluded, and 800M rows on
                    // [start, end).
                    if (listRadWideLabtoolTxBandSplitName.Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_900M_1.Key ||
                        listRadWideLabtoolTxBandSplitName.Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_900M_2.Key)
                    {
                        if (inputFrequency > (int)(decimalRadWideLabtoolTxStartFrequencySplit.Value * FREQUENCY_MULTIPLIER) && inputFrequency < (int)(decimalRadWideLabtoolTxEndFrequencySplit.Value * FREQUENCY_MULTIPLIER))
                        {
                            return true;
                        }
                    }
                    if (listRadWideLabtoolTxBandSplitName.Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_800M_1.Key ||
                        listRadWideLabtoolTxBandSplitName.Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_800M_2.Key)
                    {
                        if (inputFrequency >= (int)(decimalRadWideLabtoolTxStartFrequencySplit.Value * FREQUENCY_MULTIPLIER) && inputFrequency < (int)(decimalRadWideLabtoolTxEndFrequencySplit.Value * FREQUENCY_MULTIPLIER))
                        {
                            return true;
                        }
                    }
                }
            }
            // The 900 group scans only the two 900M names, both bounds excluded.
            if (listRadInfoLabtoolPrimaryBands.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA03056900MHZ.Key ||
                (boolRadInfoFrequencyRangesAllowInvalidFrequencies.Value && boolRadInfoFrequencyRanges900MHzUsedinCodeplug.Value))
            {
                foreach (IRecord recordRadWideLabtoolTxBandSplit in rsTxFrequencySplit)
                {
                    IListField listRadWideLabtoolTxBandSplitName =
                        ((INodePath)recordRadWideLabtoolTxBandSplit).GetField(
                        "RadWideLabtoolTxBandSplitName_A24799") as IListField;

                    IDecimalField decimalRadWideLabtoolTxStartFrequencySplit =
                        ((INodePath)recordRadWideLabtoolTxBandSplit).GetField(
                        "RadWideLabtoolTxStartFrequencySplit_A9571") as IDecimalField;

                    IDecimalField decimalRadWideLabtoolTxEndFrequencySplit =
                        ((INodePath)recordRadWideLabtoolTxBandSplit).GetField(
                        "RadWideLabtoolTxEndFrequencySplit_A9532") as IDecimalField;

                    if (listRadWideLabtoolTxBandSplitName.Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_900M_1.Key ||
                        listRadWideLabtoolTxBandSplitName.Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_900M_2.Key)
                    {
                        if (inputFrequency > (int)(decimalRadWideLabtoolTxStartFrequencySplit.Value * FREQUENCY_MULTIPLIER) && inputFrequency < (int)(decimalRadWideLabtoolTxEndFrequencySplit.Value * FREQUENCY_MULTIPLIER))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        #endregion IsTxFrequencyBandEnabled

        #region IsTxFrquencyBandValidOn7800And900ForAstro25
        /// <summary>
        /// Returns true when some transmit split row puts inputTxFrequency inside its band and the
        /// pair keeps that band's fixed offset. For 700M_2 the transmit value is receive + 30 ×
        /// FREQUENCY_MULTIPLIER, for 800M_1 it is receive − 45 × FREQUENCY_MULTIPLIER, and for
        /// 900M_1 it is receive − 39 × FREQUENCY_MULTIPLIER. Only the transmit value is
        /// range-checked; the receive value serves only to compute the expected transmit value.
        /// Rows with any other band name never match. Rows are read with INode.GetChild rather than
        /// INodePath.GetField.
        /// </summary>
        public static bool IsTxFrquencyBandValidOn7800And900ForAstro25(int inputRxFrequency,
            int inputTxFrequency, IRecSet radTxFreqSplit)
        {
            foreach (IRecord recordRadWideLabtoolTxBandSplit in radTxFreqSplit)
            {
                IListField listRadWideLabtoolTxBandSplitName =
                    ((INode)recordRadWideLabtoolTxBandSplit).GetChild(
                    "RadWideLabtoolTxBandSplitName_A24799") as IListField;

                IDecimalField decimalRadWideLabtoolTxStartFrequencySplit =
                    ((INode)recordRadWideLabtoolTxBandSplit).GetChild(
                    "RadWideLabtoolTxStartFrequencySplit_A9571") as IDecimalField;

                IDecimalField decimalRadWideLabtoolTxEndFrequencySplit =
                    ((INode)recordRadWideLabtoolTxBandSplit).GetChild(
                    "RadWideLabtoolTxEndFrequencySplit_A9532") as IDecimalField;

                // 700M_2 needs both bounds exclusive and an exact +30,000,000 offset. For example,
                // receive 769,006,250 needs transmit 799,006,250 strictly inside the row's range;
                // a value even one step off fails.
                if ((listRadWideLabtoolTxBandSplitName.Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_700M_2.Key) &&
                    (inputTxFrequency > (int)(decimalRadWideLabtoolTxStartFrequencySplit.Value * FREQUENCY_MULTIPLIER)) &&
                    (inputTxFrequency < (int)(decimalRadWideLabtoolTxEndFrequencySplit.Value * FREQUENCY_MULTIPLIER)) &&
                    (inputTxFrequency == (inputRxFrequency + 30 * FREQUENCY_MULTIPLIER)))
                {
                    return true;
                }
                // 800M_1 needs the start inclusive, the end exclusive, and a transmit value
                // exactly 45,000,000 below receive. For example, receive 851,012,500 needs
                // transmit 806,012,500.
                if ((listRadWideLabtoolTxBandSplitName.Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_800M_1.Key)
                    && inputTxFrequency >= (int)(decimalRadWideLabtoolTxStartFrequencySplit.Value * FREQUENCY_MULTIPLIER)
                    && inputTxFrequency < (int)(decimalRadWideLabtoolTxEndFrequencySplit.Value * FREQUENCY_MULTIPLIER)
                    && inputTxFrequency == (inputRxFrequency - 45 * FREQUENCY_MULTIPLIER))
                {
                    return true;
                }
                // 900M_1 needs both bounds exclusive and a transmit value exactly 39,000,000 below
                // receive.
                if ((listRadWideLabtoolTxBandSplitName.Value == RadWideLabtoolTxBandSplitName_A24799_Lov.ID_P_900M_1.Key)
                    && inputTxFrequency > (int)(decimalRadWideLabtoolTxStartFrequencySplit.Value
                    * FREQUENCY_MULTIPLIER)
                    && inputTxFrequency < (int)(decimalRadWideLabtoolTxEndFrequencySplit.Value
                    * FREQUENCY_MULTIPLIER) && inputTxFrequency == (inputRxFrequency - 39 * FREQUENCY_MULTIPLIER))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion IsTxFrquencyBandValidOn7800And900ForAstro25

        #region Rx_IsFrequencyBandEnabled
        /// <summary>
        /// Receive counterpart of IsTxFrequencyBandEnabled. It uses the same gates, opened by the
        /// options and radio-wide records, and then a range-only scan of the receive split set. It
        /// has five groups instead of six: there is no 8900 group, and the 900 group narrows the
        /// 900M range.
        /// </summary>
        public static bool IsRxFrequencyBandEnabled(int inputFrequency, IRecord recordVirtualRadio,
            IRecSet rsRxFrequencySplit, IRecord radioWide)
        {
            IBoolField boolRadInfoLabtoolDualBandEnable = ((INodePath)recordVirtualRadio).GetField("RadInfoLabtoolDualBandEnable_A23986") as IBoolField;
            IListField listRadInfoLabtoolPrimaryBands = ((INodePath)recordVirtualRadio).GetField("RadInfoLabtoolPrimaryBands_A23987") as IListField;
            IListField listRadInfoLabtoolSecondaryBands = ((INodePath)recordVirtualRadio).GetField("RadInfoLabtoolSecondaryBands_A23988") as IListField;

            // There is no 8900 codeplug flag on this side, because no receive group uses it.
            IBoolField boolRadInfoFrequencyRangesAllowInvalidFrequencies =
                ((INodePath)radioWide).GetField("RadInfoFrequencyRangesAllowInvalidFrequencies_A12493") as IBoolField;

            IBoolField boolRadInfoFrequencyRangesVHFUsedinCodeplug =
                ((INodePath)radioWide).GetField("RadInfoFrequencyRangesVHFUsedinCodeplug_A8481") as IBoolField;

            IBoolField boolRadInfoFrequencyRangesUHF1UsedinCodeplug =
                ((INodePath)radioWide).GetField("RadInfoFrequencyRangesUHF1UsedinCodeplug_A8504") as IBoolField;

            IBoolField boolRadInfoFrequencyRangesUHF2UsedinCodeplug =
                ((INodePath)radioWide).GetField("RadInfoFrequencyRangesUHF2UsedinCodeplug_A8507") as IBoolField;

            IBoolField boolRadInfoFrequencyRanges7800MHzUsedinCodeplug =
                ((INodePath)radioWide).GetField("RadInfoFrequencyRanges7800MHzUsedinCodeplug_A8512") as IBoolField;

            IBoolField boolRadInfoFrequencyRanges900MHzUsedinCodeplug =
                ((INodePath)radioWide).GetField("RadInfoFrequencyRanges900MHzUsedinCodeplug_A8516") as IBoolField;

            // The same grouping as in the transmit gate applies: the dual-band flag guards only
            // the secondary keys, and allow-invalid pairs with the VHF flag.
            if (listRadInfoLabtoolPrimaryBands.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA00570VHF.Key || listRadInfoLabtoolPrimaryBands.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_GA00307VHFHP.Key ||
                (boolRadInfoLabtoolDualBandEnable.Value &&
                (listRadInfoLabtoolSecondaryBands.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA00574VHF.Key || listRadInfoLabtoolSecondaryBands.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_GA00309VHFHP.Key) ||
                (boolRadInfoFrequencyRangesAllowInvalidFrequencies.Value &&
                boolRadInfoFrequencyRangesVHFUsedinCodeplug.Value)))
            {
                foreach (IRecord recordRadWideLabtoolRxBandSplit in rsRxFrequencySplit)
                {
                    IListField listRadWideLabtoolRxBandSplitName =
                        ((INodePath)recordRadWideLabtoolRxBandSplit).GetField(
                        "RadWideLabtoolRxBandSplitName_A24797") as IListField;

                    IDecimalField decimalRadWideLabtoolRxStartFrequencySplit =
                        ((INodePath)recordRadWideLabtoolRxBandSplit).GetField(
                        "RadWideLabtoolRxStartFrequencySplit_A9032") as IDecimalField;

                    IDecimalField decimalRadWideLabtoolRxEndFrequencySplit =
                        ((INodePath)recordRadWideLabtoolRxBandSplit).GetField(
                        "RadWideLabtoolRxEndFrequencySplit_A9015") as IDecimalField;

                    if (listRadWideLabtoolRxBandSplitName.Value == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_VHF.Key &&
                        inputFrequency >= (int)(decimalRadWideLabtoolRxStartFrequencySplit.Value * FREQUENCY_MULTIPLIER) &&
                        inputFrequency <= (int)(decimalRadWideLabtoolRxEndFrequencySplit.Value * FREQUENCY_MULTIPLIER))
                    {
                        return true;
                    }
                }
            }
            if (listRadInfoLabtoolPrimaryBands.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA00571UHFRANGE1.Key || listRadInfoLabtoolPrimaryBands.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_GA00342UHFR1HP.Key ||
                (boolRadInfoLabtoolDualBandEnable.Value && (listRadInfoLabtoolSecondaryBands.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA00575UHFRANGE1.Key ||
                listRadInfoLabtoolSecondaryBands.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_GA00344UHFR1HP.Key) ||
                (boolRadInfoFrequencyRangesAllowInvalidFrequencies.Value && boolRadInfoFrequencyRangesUHF1UsedinCodeplug.Value)))
            {
                foreach (IRecord recordRadWideLabtoolRxBandSplit in rsRxFrequencySplit)
                {
                    IListField listRadWideLabtoolRxBandSplitName =
                        ((INodePath)recordRadWideLabtoolRxBandSplit).GetField(
                        "RadWideLabtoolRxBandSplitName_A24797") as IListField;

                    IDecimalField decimalRadWideLabtoolRxStartFrequencySplit =
                        ((INodePath)recordRadWideLabtoolRxBandSplit).GetField(
                        "RadWideLabtoolRxStartFrequencySplit_A9032") as IDecimalField;

                    IDecimalField decimalRadWideLabtoolRxEndFrequencySplit =
                        ((INodePath)recordRadWideLabtoolRxBandSplit).GetField(
                        "RadWideLabtoolRxEndFrequencySplit_A9015") as IDecimalField;

                    if (listRadWideLabtoolRxBandSplitName.Value == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_UHF1.Key
                        && inputFrequency >= (int)(decimalRadWideLabtoolRxStartFrequencySplit.Value * FREQUENCY_MULTIPLIER)
                        && inputFrequency <= (int)(decimalRadWideLabtoolRxEndFrequencySplit.Value * FREQUENCY_MULTIPLIER))
                    {
                        return true;
                    }
                }
            }
            if (listRadInfoLabtoolPrimaryBands.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA00572UHFRANGE2.Key ||
                (boolRadInfoLabtoolDualBandEnable.Value && listRadInfoLabtoolSecondaryBands.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA00576UHFRANGE2.Key ||
                (boolRadInfoFrequencyRangesAllowInvalidFrequencies.Value && boolRadInfoFrequencyRangesUHF2UsedinCodeplug.Value)))
            {
                foreach (IRecord recordRadWideLabtoolRxBandSplit in rsRxFrequencySplit)
                {
                    IListField listRadWideLabtoolRxBandSplitName =
                        ((INodePath)recordRadWideLabtoolRxBandSplit).GetField(
                        "RadWideLabtoolRxBandSplitName_A24797") as IListField;

                    IDecimalField decimalRadWideLabtoolRxStartFrequencySplit =
                        ((INodePath)recordRadWideLabtoolRxBandSplit).GetField(
                        "RadWideLabtoolRxStartFrequencySplit_A9032") as IDecimalField;

                    IDecimalField decimalRadWideLabtoolRxEndFrequencySplit =
                        ((INodePath)recordRadWideLabtoolRxBandSplit).GetField(
                        "RadWideLabtoolRxEndFrequencySplit_A9015") as IDecimalField;

                    if (listRadWideLabtoolRxBandSplitName.Value == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_UHF2.Key
                        && inputFrequency >= (int)(decimalRadWideLabtoolRxStartFrequencySplit.Value * FREQUENCY_MULTIPLIER)
                        && inputFrequency <= (int)(decimalRadWideLabtoolRxEndFrequencySplit.Value * FREQUENCY_MULTIPLIER))
                    {
                        return true;
                    }
                }
            }
            // The 7800 receive group admits 700M and 700M_1 rows with both bounds excluded, and
            // 800M rows on [start, end).
            if (listRadInfoLabtoolPrimaryBands.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA005697800MHZ.Key ||
                (boolRadInfoLabtoolDualBandEnable.Value && listRadInfoLabtoolSecondaryBands.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA005737800MHZ.Key ||
                (boolRadInfoFrequencyRangesAllowInvalidFrequencies.Value && boolRadInfoFrequencyRanges7800MHzUsedinCodeplug.Value)))
            {
                foreach (IRecord recordRadWideLabtoolRxBandSplit in rsRxFrequencySplit)
                {
                    IListField listRadWideLabtoolRxBandSplitName =
                        ((INodePath)recordRadWideLabtoolRxBandSplit).GetField(
                        "RadWideLabtoolRxBandSplitName_A24797") as IListField;

                    IDecimalField decimalRadWideLabtoolRxStartFrequencySplit =
                        ((INodePath)recordRadWideLabtoolRxBandSplit).GetField(
                        "RadWideLabtoolRxStartFrequencySplit_A9032") as IDecimalField;

                    IDecimalField decimalRadWideLabtoolRxEndFrequencySplit =
                        ((INodePath)recordRadWideLabtoolRxBandSplit).GetField(
                        "RadWideLabtoolRxEndFrequencySplit_A9015") as IDecimalField;

                    if (listRadWideLabtoolRxBandSplitName.Value == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_700M.Key ||
                        listRadWideLabtoolRxBandSplitName.Value == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_700M_1.Key)
                    {
                        if (inputFrequency > (int)(decimalRadWideLabtoolRxStartFrequencySplit.Value * FREQUENCY_MULTIPLIER) && inputFrequency
                            < (int)(decimalRadWideLabtoolRxEndFrequencySplit.Value * FREQUENCY_MULTIPLIER))
                        {
                            return true;
                        }
                    }
                    if (listRadWideLabtoolRxBandSplitName.Value == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_800M.Key
                        &&
                        inputFrequency >= (int)(decimalRadWideLabtoolRxStartFrequencySplit.Value * FREQUENCY_MULTIPLIER)
                        && inputFrequency
                        < (int)(decimalRadWideLabtoolRxEndFrequencySplit.Value * FREQUENCY_MULTIPLIER))
                    {
                        return true;
                    }
                }
            }
            // The 900 receive group has no dual-band path and reads the single 900M name.
            if (listRadInfoLabtoolPrimaryBands.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA03056900MHZ.Key ||
                (boolRadInfoFrequencyRangesAllowInvalidFrequencies.Value && boolRadInfoFrequencyRanges900MHzUsedinCodeplug.Value))
            {
                foreach (IRecord recordRadWideLabtoolRxBandSplit in rsRxFrequencySplit)
                {
                    IListField listRadWideLabtoolRxBandSplitName =
                        ((INodePath)recordRadWideLabtoolRxBandSplit).GetField(
                        "RadWideLabtoolRxBandSplitName_A24797") as IListField;

                    IDecimalField decimalRadWideLabtoolRxStartFrequencySplit =
                        ((INodePath)recordRadWideLabtoolRxBandSplit).GetField(
                        "RadWideLabtoolRxStartFrequencySplit_A9032") as IDecimalField;

                    IDecimalField decimalRadWideLabtoolRxEndFrequencySplit =
                        ((INodePath)recordRadWideLabtoolRxBandSplit).GetField(
                        "RadWideLabtoolRxEndFrequencySplit_A9015") as IDecimalField;

                    // Unlike every other check, both bounds here are inclusive but pulled inward
                    // by 12,500. With a scaled start of 935,000,000, the first accepted value is
                    // 935,012,500, and the last accepted value is likewise 12,500 below the scaled
                    // end.
                    if (listRadWideLabtoolRxBandSplitName.Value == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_900M.Key
                        && inputFrequency >= (int)(decimalRadWideLabtoolRxStartFrequencySplit.Value * FREQUENCY_MULTIPLIER) + 12500
                        && inputFrequency <= (int)(decimalRadWideLabtoolRxEndFrequencySplit.Value * FREQUENCY_MULTIPLIER) - 12500)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion Rx_IsFrequencyBandEnabled

        /// <summary>
        /// True only for a non-null field whose value equals the ID_P_25KHZ125KHZ key; a null field
        /// gives false instead of throwing.
        /// </summary>
        private static bool IsChannelSpacing25(IListField listTxDeviationChannelSpacing)
        {
            if (listTxDeviationChannelSpacing != null && listTxDeviationChannelSpacing.Value ==
                       CnvPerConventionalChannelOptionsTxDevChanSpacing_A23192_Lov.ID_P_25KHZ125KHZ.Key)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The result depends only on whether self is null: true when it is not, false when it is.
        /// Because self.RecSet.Name is read first, a self whose RecSet is null throws instead of
        /// returning.
        /// </summary>
        private static bool IsFNEFreqOptionsValid(INode self)
        {
            if (self != null)
            {
                string name = self.RecSet.Name;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Accepts selfValue when it lies between compareValue and 4,095 steps of channelSpacValue
        /// above it, and sits a whole number of steps from compareValue. For example, with
        /// compareValue 851,000,000 and spacing 12,500, the limit is 902,187,500; 851,025,000
        /// passes (two steps), while 851,030,000 fails (remainder 5,000).
        /// </summary>
        public static bool IsFrequencyValueValid(int selfValue, int compareValue, int channelSpacValue)
        {
            // A zero spacing is kept away from the % test, which would otherwise throw
            // DivideByZeroException.
            if (channelSpacValue != 0)
            {
                if (selfValue >= compareValue && selfValue <= compareValue + channelSpacValue * 4095 && ((selfValue - compareValue) % channelSpacValue) == 0)
                {
                    return true;
                }
            }
            else
            {
                // With zero spacing, the upper limit collapses to compareValue, so only selfValue
                // equal to compareValue is accepted.
                if (selfValue >= compareValue
                    && selfValue <= compareValue + channelSpacValue * 4095)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Works as the inverse of the range checks. It returns false as soon as freqValue lies
        /// inside any 700M, 700M_1 or 900M row (bounds excluded) or any 800M row ([start, end)).
        /// Otherwise it returns true, including for an empty set, for a value exactly on an
        /// excluded bound, and for rows with other band names.
        /// </summary>
        public static bool IsFreqValueValidInRxSplitTable(int freqValue, IRecSet recsetRxSplitTable)
        {
            foreach (IRecord recordRadWideLabtoolRxBandSplit in recsetRxSplitTable)
            {
                IListField listRadWideLabtoolRxBandSplitName =
                    ((INodePath)recordRadWideLabtoolRxBandSplit).GetField(
                    "RadWideLabtoolRxBandSplitName_A24797") as IListField;
                IDecimalField decimalRadWideLabtoolRxStartFrequencySplit =
                    ((INodePath)recordRadWideLabtoolRxBandSplit).GetField(
                    "RadWideLabtoolRxStartFrequencySplit_A9032") as IDecimalField;
                IDecimalField decimalRadWideLabtoolRxEndFrequencySplit =
                    ((INodePath)recordRadWideLabtoolRxBandSplit).GetField(
                    "RadWideLabtoolRxEndFrequencySplit_A9015") as IDecimalField;
                // Bounds are scaled once per row and reused by both tests below.
                int startFreq = (int)(decimalRadWideLabtoolRxStartFrequencySplit.Value * FREQUENCY_MULTIPLIER);
                int endFreq = (int)(decimalRadWideLabtoolRxEndFrequencySplit.Value * FREQUENCY_MULTIPLIER);
                if (listRadWideLabtoolRxBandSplitName.Value == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_700M.Key ||
                    listRadWideLabtoolRxBandSplitName.Value == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_700M_1.Key
                    || listRadWideLabtoolRxBandSplitName.Value == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_900M.Key)
                {
                    if (freqValue > startFreq && freqValue < endFreq)
                    {
                        return false;
                    }
                }
                if (listRadWideLabtoolRxBandSplitName.Value == RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_800M.Key)
                {
                    if (freqValue >= startFreq && freqValue < endFreq)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        #region IsRadWide_LabtoolKeyPadType_Value_MenuKeys
        /// <summary>
        /// True only when the keypad type field equals the MENUKEYS key. The field must exist,
        /// since a null as-cast result would throw on Value.
        /// </summary>
        public static bool IsRadWide_LabtoolKeyPadType_Value_MenuKeys(IRecord extendedSet)
        {
            IListField listKeypadType = ((INodePath)extendedSet).GetField("RadWideLabtoolKeypadType_A8372") as IListField;
            if (!(listKeypadType.Value == RadWideLabtoolKeypadType_A8372_Lov.ID_MENUKEYS.Key))
            {
                return false;
            }
            return true;
        }
        #endregion IsRadWide_LabtoolKeyPadType_Value_MenuKeys

        #region UpdateAuxControlTable
        /// <summary>
        /// Sets each of the three alias strings back to its Default in every AuxControlTable row
        /// where the current value is empty, and leaves non-empty aliases alone. The table is read
        /// from the first RadioErgonomicsWide top-level record.
        /// </summary>
        public static void UpdateAuxControlTable(IBLDocument doc)
        {
            IRecSet topLevelAuxSet = ((INode)((INodePath)doc.Root).GetRecSetOfTopLevel("RadioErgonomicsWide")[0]).GetChild("AuxControlTable") as IRecSet;
            foreach (IRecord eachAuxSet in topLevelAuxSet)
            {
                IStrField strFieldAbbrAuxOnAlias = ((INodePath)eachAuxSet).GetField("RadErgoWideAuxControlAbbrAuxOnAlias_A37612") as IStrField;
                // Length < 1 treats only the empty string as missing, so whitespace-only aliases
                // are kept. A null Value would throw here rather than count as empty.
                if (strFieldAbbrAuxOnAlias.Value.Length < 1)
                {
                    strFieldAbbrAuxOnAlias.Value = strFieldAbbrAuxOnAlias.Default;
                }
                IStrField strFieldAuxOffAlias = ((INodePath)eachAuxSet).GetField("RadErgoWideAuxControlAuxOffAlias_A37252") as IStrField;
                if (strFieldAuxOffAlias.Value.Length < 1)
                {
                    strFieldAuxOffAlias.Value = strFieldAuxOffAlias.Default;
                }
                IStrField strFieldAuxOnAlias = ((INodePath)eachAuxSet).GetField("RadErgoWideAuxControlAuxOnAlias_A37250") as IStrField;
                if (strFieldAuxOnAlias.Value.Length < 1)
                {
                    strFieldAuxOnAlias.Value = strFieldAuxOnAlias.Default;
                }
            }
        }
        #endregion UpdateAuxControlTable

        #region ConValueSetIfDataTrkIndexChanged_ConventionalIndex_Common
        /// <summary>
        /// Keeps a conventional index in line with the data button settings. If it differs from the
        /// sibling CHO3DataButtonTrkIndex value, it takes that value and stops. Only when the two
        /// already agree is the sibling BCO list scanned: the first DATABUTTON_1 entry whose index
        /// field exists and differs from the current value supplies the new value and ends the
        /// loop. If no entry differs, the field is left unchanged.
        /// </summary>
        public static void ConValueSetIfDataTrkIndexChanged_ConventionalIndex_Common(IRefField mobileControl_ConventionalIndex)
        {
            IRefField trkIndex_Data_O3 = ((INode)mobileControl_ConventionalIndex).GetSibling("CHO3DataButtonTrkIndex_A41420") as IRefField;
            // A mismatch with the data button index takes priority, and the BCO list is not
            // consulted in that case.
            if (mobileControl_ConventionalIndex.Value != trkIndex_Data_O3.Value)
            {
                mobileControl_ConventionalIndex.Value = trkIndex_Data_O3.Value;
            }
            else
            {
                IRecSet bcoSet = ((INode)mobileControl_ConventionalIndex).GetSibling("O9ConsolidatedActionBCOList") as IRecSet;
                foreach (IRecord bcoElement in bcoSet)
                {
                    IListField bcoAssignedFunction = ((INodePath)bcoElement).GetField("RadErgoControlO9ACBCOListBco_A36666") as IListField;
                    if (bcoAssignedFunction.Value == RadErgoControlO9ACBCOListBco_A36666_Lov.ID_DATABUTTON_1.Key)
                    {
                        IRefField index1BCO = ((INodePath)bcoElement).GetField("RadErgoControlO9ACBCOListIndex_A36668") as IRefField;
                        // A null index field is skipped, and so is one already equal to the
                        // current value, so the scan keeps looking for a DATABUTTON_1 entry that
                        // differs.
                        if (index1BCO != null && index1BCO.Value != mobileControl_ConventionalIndex.Value)
                        {
                            mobileControl_ConventionalIndex.Value = index1BCO.Value;
                            break;
                        }
                    }
                }
            }
        }
        #endregion ConValueSetIfDataTrkIndexChanged_ConventionalIndex_Common

        #region ConValueSetIfDataCnvIndexChanged_TrunkingIndex_Common
        /// <summary>
        /// Trunking mirror of the method above, with the same two steps. The first comparison is
        /// against the sibling CHO3DataButtonConvIndex value, and the BCO scan then updates the
        /// trunking index.
        /// </summary>
        public static void ConValueSetIfDataCnvIndexChanged_TrunkingIndex_Common(IRefField mobileControl_TrunkingIndex)
        {
            IRefField convIndex_Data_O3 = ((INode)mobileControl_TrunkingIndex).GetSibling("CHO3DataButtonConvIndex_A41419") as IRefField;
            if (mobileControl_TrunkingIndex.Value != convIndex_Data_O3.Value)
            {
                mobileControl_TrunkingIndex.Value = convIndex_Data_O3.Value;
            }
            else
            {
                IRecSet bcoSet = ((INode)mobileControl_TrunkingIndex).GetSibling("O9ConsolidatedActionBCOList") as IRecSet;
                foreach (IRecord bcoElement in bcoSet)
                {
                    IListField bcoAssignedFunction = ((INodePath)bcoElement).GetField("RadErgoControlO9ACBCOListBco_A36666") as IListField;
                    if (bcoAssignedFunction.Value == RadErgoControlO9ACBCOListBco_A36666_Lov.ID_DATABUTTON_1.Key)
                    {
                        IRefField index1BCO = ((INodePath)bcoElement).GetField("RadErgoControlO9ACBCOListIndex_A36668") as IRefField;
                        // As in the conventional version, entries with no index field or with the
                        // current value already set are passed over.
                        if (index1BCO != null && index1BCO.Value != mobileControl_TrunkingIndex.Value)
                        {
                            mobileControl_TrunkingIndex.Value = index1BCO.Value;
                            break;
                        }
                    }
                }
            }
        }
        #endregion ConValueSetIfDataCnvIndexChanged_TrunkingIndex_Common

        #region Constructor
        /// <summary>
        /// Runs once before any static member is used, so IdModelDictionary is complete before
        /// ProductModelID reads it.
        /// </summary>
        static UtilityMack()
        {
            InitilizeIdModelDictionary();
        }

        #endregion Constructor

        #region InitilizeIdModelDictionary
        /// <summary>
        /// Each enum value is mapped through its member name: GetMember(name)[0] finds the member,
        /// and its DescriptionAttribute text is used when present, with the name itself as the
        /// fallback.
        /// </summary>
        private static void InitilizeIdModelDictionary()
        {
            Type type = typeof(ProductModelId);
            foreach (var item in Enum.GetValues(type))
            {
                DescriptionAttribute attribute = type.GetMember(item.ToString()
                    )[0].GetCustomAttribute<DescriptionAttribute>();
                if (attribute != null)
                {
                    IdModelDictionary.Add((ProductModelId)item, attribute.Description);
                }
                else
                {
                    IdModelDictionary.Add((ProductModelId)item, item.ToString());
                }
            }
        }
        #endregion InitilizeIdModelDictionary
        #region IsHighPower
        /// <summary>
        /// Tests the fifth character (index 4) of the model number for 'X' or 'T',
        /// case-sensitively. A string shorter than five characters throws IndexOutOfRangeException,
        /// and null throws NullReferenceException.
        /// </summary>
        public static bool IsHighPower(string ModelNumber)
        {
            if (ModelNumber[4] == 'X' || ModelNumber[4] == 'T')
            {
                return true;
            }
            return false;
        }
        #endregion IsHighPower

        #region IsPortable
        public static bool IsPortable(string modelNumber)
        {
            // Ordinal, case-sensitive prefix test, so a lower-case 'h' does not count.
            return modelNumber.StartsWith("H", StringComparison.Ordinal);
        }
        #endregion IsPortable

        #region IsPortable
        /// <summary>
        /// This record overload reads the portable flag directly instead of parsing a model number.
        /// </summary>
        public static bool IsPortable(IRecord virtualRadioModelSet)
        {
            IBoolField isPortableField = ((INodePath)virtualRadioModelSet).GetField("RadInfoGeneralIsPortable") as IBoolField;
            return isPortableField.Value;
        }
        #endregion IsPortable

        #region IsPortableOnly
        /// <summary>
        /// True only when the portable flag is set and the mobile flag is clear. A record with both
        /// flags set is neither portable-only nor mobile-only.
        /// </summary>
        public static bool IsPortableOnly(IRecord virtualRadioModelSet)
        {
            IBoolField isPortableField = ((INodePath)virtualRadioModelSet).GetField("RadInfoGeneralIsPortable") as IBoolField;
            IBoolField isMobileField = ((INodePath)virtualRadioModelSet).GetField("RadInfoGeneralIsMobile") as IBoolField;
            if (isPortableField.Value && !isMobileField.Value)
                return true;
            else
                return false;
        }
        #endregion IsPortableOnly

        #region IsMobile
        public static bool IsMobile(IRecord virtualRadioModelSet)
        {
            IBoolField isMobileField = ((INodePath)virtualRadioModelSet).GetField("RadInfoGeneralIsMobile") as IBoolField;
            return isMobileField.Value;
        }
        #endregion IsMobile

        #region IsMobileOnly
        /// <summary>
        /// Mirror of IsPortableOnly: true only when the mobile flag is set and the portable flag is
        /// clear.
        /// </summary>
        public static bool IsMobileOnly(IRecord virtualRadioModelSet)
        {
            IBoolField isPortableField = ((INodePath)virtualRadioModelSet).GetField("RadInfoGeneralIsPortable") as IBoolField;
            IBoolField isMobileField = ((INodePath)virtualRadioModelSet).GetField("RadInfoGeneralIsMobile") as IBoolField;
            if (!isPortableField.Value && isMobileField.Value)
                return true;
            else
                return false;
        }
        #endregion IsMobileOnly

        #region IsProductModelIdEqual
        /// <summary>
        /// Reads the integer model identifier from the record and compares it through the int
        /// overload, so the same clamping to O5 applies.
        /// </summary>
        public static bool IsProductModelIdEqual(ProductModelId productModelId, IRecord recordVirtualRadioModel)
        {
            IIntegerField productModelIdentifierField =
                ((INodePath)recordVirtualRadioModel).GetField(
                "RadInfoLabtoolProductModelIdentifier_A37178") as IIntegerField;
            return IsProductModelIdEqual(productModelId, productModelIdentifierField.Value);
        }
        #endregion IsProductModelIdEqual

        #region IsProductModelIdEqual
        /// <summary>
        /// The comparison goes through CastIntToProductModelId, so every integer at or above O5
        /// equals ProductModelId.O5, and a productModelId argument above O5 never compares equal.
        /// </summary>
        public static bool IsProductModelIdEqual(ProductModelId productModelId, int intProductModelId)
        {
            return productModelId == CastIntToProductModelId(intProductModelId);
        }

        #region CastIntToProductModelId
        /// <summary>
        /// Casts without checking that the integer names a member, then folds every value at or
        /// above O5 into O5.
        /// </summary>
        private static ProductModelId CastIntToProductModelId(int productModelIdentifier)
        {
            ProductModelId CastToOrion = (ProductModelId)productModelIdentifier;
            if (CastToOrion >= ProductModelId.O5)
            {
                CastToOrion = ProductModelId.O5;
            }

            return CastToOrion;
        }
        #endregion CastIntToProductModelId
        #endregion IsProductModelIdEqual

        #region IsWorldWidePro
        /// <summary>
        /// True when the record's clamped model identifier equals any of the three listed members.
        /// </summary>
        public static bool IsWorldWidePro(IRecord recordVirtualRadioModel)
        {
            return (IsProductModelIdEqual(ProductModelId.APXCustomPro, recordVirtualRadioModel)
                    || IsProductModelIdEqual(ProductModelId.WRX2Pro, recordVirtualRadioModel)
                    || IsProductModelIdEqual(ProductModelId.Wleso, recordVirtualRadioModel));
        }
        #endregion IsWorldWidePro

        #region ProductModelID
        /// <summary>
        /// Returns the display text stored for the clamped id. An id below O5 that names no enum
        /// member is not a key, and the dictionary indexer then throws KeyNotFoundException.
        /// </summary>
        public static string ProductModelID(int ProductModelId)
        {
            ProductModelId productModel = CastIntToProductModelId(ProductModelId);
            return IdModelDictionary[productModel];
        }
        #endregion ProductModelID

        #region IsFreon
        /// <summary>
        /// A null record gives false. Otherwise the flag field must exist, since a failed as-cast
        /// would throw on Value.
        /// </summary>
        public static bool IsFreon(IRecord virtualRadioModelSet)
        {
            bool isFreon = false;
            if (virtualRadioModelSet != null)
            {
                isFreon = (((INodePath)virtualRadioModelSet).GetField("RadioInfoGeneralIsFreon") as IBoolField).Value;
            }
            return isFreon;
        }
        #endregion IsFreon

        #region IsAPX4000XH
        /// <summary>
        /// Compares the model number field with one fixed model string using ordinal,
        /// case-sensitive string.Equals. A null record or a null field value gives false.
        /// </summary>
        public static bool IsAPX4000XH(IRecord virtualRadioModelSet)
        {
            if (virtualRadioModelSet != null)
            {
                IStrField modelNumberField = ((INodePath)virtualRadioModelSet).GetField("RadInfoGeneralModelNumber_A8539") as IStrField;
                return "H51VCH9PW7AN".Equals(modelNumberField.Value);
            }
            return false;
        }
        #endregion IsAPX4000XH

        #region GetModelNumber
        /// <summary>
        /// Get Model Number
        /// </summary>
        public static string GetModelNumber(IBLDocument BLDocument)
        {
            // Starts as empty and is returned unchanged for a null document, a null first record
            // or a missing model number field.
            string modelNumber = string.Empty;

            if (BLDocument != null)
            {
                // Only the first VirtualRadioModel top-level record is read.
                IRecord virtualRadioModelrecord = ((INodePath)BLDocument.Root).GetRecSetOfTopLevel("VirtualRadioModel")[0];

                if (virtualRadioModelrecord != null)
                {
                    IStrField modelNumberField = ((INodePath)virtualRadioModelrecord).GetField("RadInfoGeneralModelNumber_A8539") as IStrField;

                    if (modelNumberField != null)
                    {
                        modelNumber = modelNumberField.Value;
                    }
                }
            }
            return modelNumber;
        }
        #endregion GetModelNumber

        #region GetProductModelIdentifier
        /// <summary>
        /// Get Product Model Identifier
        /// </summary>
        public static int GetProductModelIdentifier(IBLDocument BLDocument)
        {
            // -1 is returned for a null document or when no record is found. Once a record is
            // found, the identifier field must exist.
            int productModelIdentifier = -1;
            if (BLDocument != null)
            {
                IRecord virtualRadioModelrecord = ((INodePath)BLDocument.Root).GetRadioIdentityModelOptionRecord("VirtualRadioModel");

                if (virtualRadioModelrecord != null)
                {
                    IIntegerField productModelIdentifierField = ((INodePath)virtualRadioModelrecord).GetField("RadInfoLabtoolProductModelIdentifier_A37178") as IIntegerField;

                    productModelIdentifier = productModelIdentifierField.Value;
                }
            }
            return productModelIdentifier;
        }
        #endregion GetProductModelIdentifier

        #region GetFlashCode
        /// <summary>
        /// Get Flash Code
        /// </summary>
        public static string GetFlashCode(IBLDocument BLDocument)
        {
            // Follows the same pattern as GetModelNumber for the flash code field of the first
            // VirtualRadioOptions record, returning an empty string on any null step.
            string flashCode = string.Empty;

            if (BLDocument != null)
            {
                IRecord virtualRadioOptionsrecord = ((INodePath)BLDocument.Root).GetRecSetOfTopLevel("VirtualRadioOptions")[0];

                if (virtualRadioOptionsrecord != null)
                {
                    IStrField flashPortFlashCodeField = ((INodePath)virtualRadioOptionsrecord).GetField("RadInfoFLASHportFLASHcode_A8132") as IStrField;

                    if (flashPortFlashCodeField != null)
                    {
                        flashCode = flashPortFlashCodeField.Value;
                    }
                }
            }
            return flashCode;
        }
        #endregion GetFlashCode

        #region SystemKey
        /// <summary>
        /// Always true, with no inputs.
        /// </summary>
        public static bool SystemKey()
        {
            return true;
        }
        #endregion SystemKey

        #region IsIPAddressFormatValid
        public static bool IsIPAddressFormatValid(int nOctet1, int nOctet2, int nOctet3, int nOctet4)
        {
            bool bResult = true;
            bool bContinue = true;
            int nIPAddressClass = 0;

            //Octet value has to be between 0 and 255
            if (bContinue)
            {
                if ((nOctet1 > 255) || (nOctet2 > 255) || (nOctet3 > 255) || (nOctet4 > 255) ||
                    (nOctet1 < 0) || (nOctet2 < 0) || (nOctet3 < 0) || (nOctet4 < 0))
                {
                    bResult = false;
                    bContinue = false;
                }
            }

            // Addresses 0.0.0.0 and 255.255.255.255 can't be used as IP address
            if (bContinue && (nOctet1 == 0 && nOctet2 == 0 && nOctet3 == 0 && nOctet4 == 0))
            {
                bResult = false;
                bContinue = false;
            }
            if (bContinue && (nOctet1 == 255 && nOctet2 == 255 && nOctet3 == 255 && nOctet4 == 255))
            {
                bResult = false;
                bContinue = false;
            }

            //127.0.0.0-127.255.255.255 is reserved for loopback operations
            if (bContinue && (nOctet1 == 127))
            {
                bResult = false;
                bContinue = false;
            }

            //Extract what class the ip address belongs to (note class must be detrmined every time ip address is changed) 
            if (bContinue)
            {
                // A 0.x.x.x address reaches this point only when some later octet is non-zero, and
                // it lands in class A; 127 was already rejected above.
                if ((nOctet1 >= 0) && (nOctet1 <= 127))
                {
                    nIPAddressClass = 1;  //first octet is 0-127 -> Address Class A
                }
                else if ((nOctet1 >= 128) && (nOctet1 <= 191))
                {
                    nIPAddressClass = 2; //first octet is 128-191 -> Address Class B
                }
                else if ((nOctet1 >= 192) && (nOctet1 <= 223))
                {
                    nIPAddressClass = 3; //first octet is 192-223 -> Address Class C
                }

                // Class 0 means the first octet is 224 or higher, and such addresses are rejected.
                if (nIPAddressClass == 0)
                {
                    bResult = false;
                    bContinue = false;
                }
            }

            //Additional exceptions to IP addressing
            if (bContinue)
            {
                switch (nIPAddressClass)
                {
                    case 1:
                        //Address Class A, the following are exceptions
                        //Network Address 0 is Illegal (Class A only)			
                        if ((nOctet1 == 0) && ((nOctet2 != 0) || (nOctet3 != 0) || (nOctet4 != 0)))
                        {
                            bResult = false;
                            bContinue = false;
                        }

                        //Host Addresses 0 and 255 is Illegal (Class A only)     
                        else if ((nOctet1 != 0) && ((nOctet2 == 255 && nOctet3 == 255 && nOctet4 == 255) ||
                                  (nOctet2 == 0 && nOctet3 == 0 && nOctet4 == 0)))
                        {
                            bResult = false;
                            bContinue = false;
                        }
                        break;

                    case 2:
                        //Address Class B, the following are exceptions
                        //Network Address 128.0 is Illegal (Class B only)			
                        if ((nOctet1 == 128) && (nOctet2 == 0))
                        {
                            bResult = false;
                            bContinue = false;
                        }

                        //Host Addresses 0 and 255 is Illegal (Class B only)       
                        else if ((nOctet3 == 255 && nOctet4 == 255) || (nOctet3 == 0 && nOctet4 == 0))
                        {
                            bResult = false;
                            bContinue = false;
                        }
                        break;

                    case 3:
                        //Address Class C, the following are exceptions
                        //Broadcast Specialty Address 192.0.0 is Illegal (Class C only)		
                        if (nOctet1 == 192 && nOctet2 == 0 && nOctet3 == 0)
                        {
                            bResult = false;
                            bContinue = false;
                        }

                        //Host Addresses 0 and 255 is Illegal (Class C only)			
                        else if (nOctet4 == 255 || nOctet4 == 0){
                            bResult = false;
                            bContinue = false;
                        }
                        break;
                }
            }

            return bResult;
        }
        #endregion

        /// <summary>
        /// Returns 1 when preambles are not sent during pretime. Otherwise it rounds 100 × nPretime
        /// / 4667 to the nearest integer, with halves rounding up, and adds 1. nPretime 70 gives 1
        /// with remainder 2333, below 2334, so 2. nPretime 71 gives remainder 2433, so 3. nPretime
        /// 100 gives 2 with remainder 666, so 3.
        /// </summary>
        public static int SetPreambles(bool bPreambleDuringPretime, int nPretime)
        {
            int nPreambles = 0;

            if (bPreambleDuringPretime == false)
            {
                nPreambles = 1;
            }
            else
            {
                //Preambles formula

                nPreambles = (100 * nPretime / 4667) + 1;
                // 2334 is the first remainder at or above half of 4667 (2333.5), which makes this
                // the round-up step. 100 × nPretime is int arithmetic, so nPretime above
                // 21,474,836 overflows.
                if ((100 * nPretime % 4667) >= 2334)
                {
                    nPreambles = nPreambles + 1;
                }

            }
            return nPreambles;
        }

        /// <summary>
        /// Returns the pretime rounded up to the next multiple of 25, plus one more step of 25. For
        /// example, 60 gives 2 + 1 + 1 = 4 steps, so 100; 50 gives 3 steps, so 75; 0 gives 25. For
        /// a system (bIsSystem) the preamble flag is ignored; otherwise a true
        /// bPreambleDuringPretime yields 0.
        /// </summary>
        public static int SetPretime(bool bPreambleDuringPretime, int nSystemPretime, bool bIsSystem)
        {
            int nPretime;

            if (bIsSystem)
            {
                // The integer quotient plus one, plus one more when there is any remainder, gives
                // a step count one above the ceiling of nSystemPretime / 25.
                nPretime = nSystemPretime / 25 + 1;
                if (nSystemPretime % 25 > 0)
                {
                    nPretime = nPretime + 1;
                }
            }
            else
            {
                if (bPreambleDuringPretime)
                {
                    nPretime = 0;
                }
                else
                {
                    nPretime = nSystemPretime / 25 + 1;
                    if (nSystemPretime % 25 > 0)
                    {
                        nPretime = nPretime + 1;
                    }
                }
            }
            // The step count is scaled back by 25, so the result is always a multiple of 25.
            return nPretime * 25;
        }

        #endregion Method
    }
}
