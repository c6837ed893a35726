namespace ASTRO.RadioFeatures.Consts
{
    // Values of the product model identifier field (RadInfoLabtoolProductModelIdentifier_A37178);
    // every identifier from O5 up is an O5 model.
    public enum ProductModelId
    {
        APXCustomPro,
        WRX2Pro,
        Wleso,
        O5
    }

    public enum ModelType
    {
        APXNext = 4
    }
}
