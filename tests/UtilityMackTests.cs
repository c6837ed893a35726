/*
 * Tests UtilityMack's helpers for reading and updating codeplug fields, for classifying the radio
 * model and product model identifier, for IP address validity and for signalling preamble and
 * pretime values. The field tests build their records through the shared Codeplug helper, and the
 * assertions treat its default model as a mobile-only radio. The model, IP and signalling tests
 * are plain input-to-output checks.
 */
using ASTRO.RadioFeatures.Consts;
using BL.Core.Interface;
using Xunit;

namespace ASTRO.RadioFeatures.Utility.Tests
{
    public class UtilityMackTests
    {
        private readonly Codeplug codeplug = new Codeplug();

        #region Codeplug fields
        [Fact]
        public void KeypadIsMenuKeys()
        {
            // With no keypad-type field on the radio-wide record the answer is menu keys. Adding
            // the field with an empty value turns it to false.
            Assert.True(UtilityMack.IsRadWide_LabtoolKeyPadType_Value_MenuKeys(codeplug.RadioWide));
            codeplug.RadioWide.Add("RadWideLabtoolKeypadType_A8372", Codeplug.List(string.Empty));
            Assert.False(UtilityMack.IsRadWide_LabtoolKeyPadType_Value_MenuKeys(codeplug.RadioWide));
        }

        [Fact]
        public void EmptyAuxAliasesTakeTheirDefaults()
        {
            RecSet auxTable = (RecSet)codeplug.Top(CommonDBConstants.RADIOERGONOMICSWIDE).GetChild("AuxControlTable");
            foreach (string alias in new[] { string.Empty, "Siren" })
            {
                // Row 0 gets empty aliases and row 1 gets "Siren", and each field has its own
                // default text.
                auxTable.AddRecord()
                    .Add("RadErgoWideAuxControlAbbrAuxOnAlias_A37612", new StrField { Value = alias, Default = "On" })
                    .Add("RadErgoWideAuxControlAuxOffAlias_A37252", new StrField { Value = alias, Default = "Aux Off" })
                    .Add("RadErgoWideAuxControlAuxOnAlias_A37250", new StrField { Value = alias, Default = "Aux On" });
            }

            // Empty aliases are expected to be replaced by each field's default, and a non-empty
            // alias such as "Siren" is kept.
            UtilityMack.UpdateAuxControlTable(codeplug.Doc);

            Assert.Equal("On", ((IStrField)auxTable[0].GetField("RadErgoWideAuxControlAbbrAuxOnAlias_A37612")).Value);
            Assert.Equal("Aux Off", ((IStrField)auxTable[0].GetField("RadErgoWideAuxControlAuxOffAlias_A37252")).Value);
            Assert.Equal("Aux On", ((IStrField)auxTable[0].GetField("RadErgoWideAuxControlAuxOnAlias_A37250")).Value);
            Assert.Equal("Siren", ((IStrField)auxTable[1].GetField("RadErgoWideAuxControlAuxOnAlias_A37250")).Value);
        }

        [Fact]
        public void DataButtonIndexesKeptInStep()
        {
            string first = codeplug.Model.Id;
            string second = codeplug.Options.Id;
            string third = codeplug.RadioWide.Id;
            RefField conventional = new RefField();
            RefField trunking = new RefField { Value = first };
            var mobileControl = codeplug.Top(CommonDBConstants.MOBILECONTROL)
                .Add("CHO3DataButtonConvIndex_A41419", conventional)
                .Add("CHO3DataButtonTrkIndex_A41420", trunking);
            RecSet bcoList = mobileControl.AddSet("O9ConsolidatedActionBCOList");
            // The first row has an empty button key, so only rows 2 to 4, all data button 1, are
            // expected to count; their indexes point at the first, second and third records in
            // that order.
            string[,] entries =
            {
                { string.Empty, third },
                { RadErgoControlO9ACBCOListBco_A36666_Lov.ID_DATABUTTON_1.Key, first },
                { RadErgoControlO9ACBCOListBco_A36666_Lov.ID_DATABUTTON_1.Key, second },
                { RadErgoControlO9ACBCOListBco_A36666_Lov.ID_DATABUTTON_1.Key, third }
            };
            for (int i = 0; i < entries.GetLength(0); i++)
            {
                bcoList.AddRecord()
                    .Add("RadErgoControlO9ACBCOListBco_A36666", Codeplug.List(entries[i, 0]))
                    .Add("RadErgoControlO9ACBCOListIndex_A36668", new RefField { Value = entries[i, 1] });
            }

            // Starting from an empty conventional index, the first call is expected to pick the
            // first record, and a second call moves it to the second.
            UtilityMack.ConValueSetIfDataTrkIndexChanged_ConventionalIndex_Common(conventional);
            Assert.Equal(first, conventional.Value);

            UtilityMack.ConValueSetIfDataTrkIndexChanged_ConventionalIndex_Common(conventional);
            Assert.Equal(second, conventional.Value);

            // The trunking index starts at the first record. The first call moves it to the
            // second, and the next call brings it back to the first.
            UtilityMack.ConValueSetIfDataCnvIndexChanged_TrunkingIndex_Common(trunking);
            Assert.Equal(second, trunking.Value);

            UtilityMack.ConValueSetIfDataCnvIndexChanged_TrunkingIndex_Common(trunking);
            Assert.Equal(first, trunking.Value);
        }
        #endregion Codeplug fields

        #region Radio model
        [Fact]
        public void RadioModelClassification()
        {
            // Both model strings are expected to be high power; the default mobile model string is
            // not.
            Assert.True(UtilityMack.IsHighPower("M30TXS9PW1AN"));
            Assert.True(UtilityMack.IsHighPower("M30TTS9PW1AN"));
            Assert.False(UtilityMack.IsHighPower(Constants.DEFAULT_MOBILE_MODEL));
            Assert.True(UtilityMack.IsPortable(Constants.DEFAULT_MODEL));
            Assert.False(UtilityMack.IsPortable(Constants.DEFAULT_MOBILE_MODEL));

            // The helper's default model is expected to be mobile only. Setting portable too
            // leaves neither "only" flag, and then clearing mobile makes it portable only.
            Assert.False(UtilityMack.IsPortable(codeplug.Model));
            Assert.True(UtilityMack.IsMobile(codeplug.Model));
            Assert.True(UtilityMack.IsMobileOnly(codeplug.Model));
            Assert.False(UtilityMack.IsPortableOnly(codeplug.Model));
            codeplug.Model.Add("RadInfoGeneralIsPortable", Codeplug.Bool(true));
            Assert.False(UtilityMack.IsMobileOnly(codeplug.Model));
            Assert.False(UtilityMack.IsPortableOnly(codeplug.Model));
            codeplug.Model.Add("RadInfoGeneralIsMobile", Codeplug.Bool(false));
            Assert.True(UtilityMack.IsPortableOnly(codeplug.Model));

            // A null model gives false rather than throwing, here and for the APX 4000XH check.
            Assert.False(UtilityMack.IsFreon(null));
            Assert.False(UtilityMack.IsFreon(codeplug.Model));
            codeplug.Model.Add("RadioInfoGeneralIsFreon", Codeplug.Bool(true));
            Assert.True(UtilityMack.IsFreon(codeplug.Model));

            Assert.False(UtilityMack.IsAPX4000XH(null));
            Assert.False(UtilityMack.IsAPX4000XH(codeplug.Model));
            // Only the model number string is changed to make the APX 4000XH check pass.
            codeplug.Model.Add("RadInfoGeneralModelNumber_A8539", new StrField { Value = "H51VCH9PW7AN" });
            Assert.True(UtilityMack.IsAPX4000XH(codeplug.Model));
        }

        [Fact]
        public void ProductModelIdentity()
        {
            Assert.True(UtilityMack.IsProductModelIdEqual(ProductModelId.O5, codeplug.Model));
            Assert.False(UtilityMack.IsWorldWidePro(codeplug.Model));
            // Matching accepts the identifier O5 plus 5 as equal to O5, while WRX2Pro and Wleso
            // only match their own values here.
            Assert.True(UtilityMack.IsProductModelIdEqual(ProductModelId.O5, (int)ProductModelId.O5 + 5));
            Assert.True(UtilityMack.IsProductModelIdEqual(ProductModelId.WRX2Pro, (int)ProductModelId.WRX2Pro));
            Assert.False(UtilityMack.IsProductModelIdEqual(ProductModelId.Wleso, (int)ProductModelId.WRX2Pro));
            Assert.Equal("Wleso", UtilityMack.ProductModelID((int)ProductModelId.Wleso));
            // Passing the APXNext model type is expected to give the name "O5".
            Assert.Equal("O5", UtilityMack.ProductModelID((int)ModelType.APXNext));

            // The identifier is rewritten on each pass, and APXCustomPro, WRX2Pro and Wleso must
            // each count as world-wide pro.
            foreach (ProductModelId worldWidePro in new[] { ProductModelId.APXCustomPro, ProductModelId.WRX2Pro, ProductModelId.Wleso })
            {
                codeplug.Model.Add(CommonDBConstants.RADINFOLABTOOLPRODUCTMODELIDENTIFIER_A37178, new IntegerField { Value = (int)worldWidePro });
                Assert.True(UtilityMack.IsWorldWidePro(codeplug.Model));
            }
        }

        [Fact]
        public void RadioIdentityReadFromTheDocument()
        {
            Assert.Equal(Constants.DEFAULT_MOBILE_MODEL, UtilityMack.GetModelNumber(codeplug.Doc));
            Assert.Equal((int)ProductModelId.O5, UtilityMack.GetProductModelIdentifier(codeplug.Doc));
            // These are the helper's default model number, product identifier and flash code. A
            // null document gives empty strings and -1 instead.
            Assert.Equal("B500000000000001", UtilityMack.GetFlashCode(codeplug.Doc));

            Assert.Equal(string.Empty, UtilityMack.GetModelNumber(null));
            Assert.Equal(-1, UtilityMack.GetProductModelIdentifier(null));
            Assert.Equal(string.Empty, UtilityMack.GetFlashCode(null));
        }
        #endregion Radio model

        #region IP address and signalling
        [Theory]
        [InlineData(10, 1, 2, 3, true)]
        [InlineData(256, 1, 2, 3, false)]
        [InlineData(10, 1, 2, -1, false)]
        [InlineData(0, 0, 0, 0, false)]
        [InlineData(255, 255, 255, 255, false)]
        [InlineData(127, 0, 0, 1, false)]
        [InlineData(224, 0, 0, 1, false)]
        [InlineData(240, 1, 1, 1, false)]
        [InlineData(0, 1, 2, 3, false)]
        [InlineData(10, 255, 255, 255, false)]
        [InlineData(10, 0, 0, 0, false)]
        [InlineData(10, 0, 0, 255, true)]
        [InlineData(172, 16, 0, 1, true)]
        [InlineData(128, 0, 1, 1, false)]
        [InlineData(172, 16, 255, 255, false)]
        [InlineData(172, 16, 0, 0, false)]
        [InlineData(172, 16, 1, 0, true)]
        [InlineData(192, 168, 1, 20, true)]
        [InlineData(192, 0, 0, 5, false)]
        [InlineData(192, 168, 1, 255, false)]
        [InlineData(192, 168, 1, 0, false)]
        public void IPAddressValidity(int octet1, int octet2, int octet3, int octet4, bool valid)
        {
            Assert.Equal(valid, UtilityMack.IsIPAddressFormatValid(octet1, octet2, octet3, octet4));
        }

        [Fact]
        public void SignallingPreamblesAndPretime()
        {
            // With the first flag false the answer is 1 preamble; with it true, 100 gives 3 and 35
            // gives 2.
            Assert.Equal(1, UtilityMack.SetPreambles(false, 100));
            Assert.Equal(3, UtilityMack.SetPreambles(true, 100));
            Assert.Equal(2, UtilityMack.SetPreambles(true, 35));

            // With the third flag false the first flag decides: true gives 0 and false gives 100.
            // With it true, (true, 50) gives 75 and (false, 51) gives 100.
            Assert.Equal(75, UtilityMack.SetPretime(true, 50, true));
            Assert.Equal(100, UtilityMack.SetPretime(false, 51, true));
            Assert.Equal(0, UtilityMack.SetPretime(true, 50, false));
            Assert.Equal(100, UtilityMack.SetPretime(false, 51, false));
        }
        #endregion IP address and signalling
    }
}
