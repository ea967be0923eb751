namespace BelneLia.EquipmentAnalysis.Infrastructure
{
    /// <summary>
    /// The valve body materials of the API 526 tables.
    /// </summary>
    public enum ApiValveMaterial
    {
        CarbonSteel,
        ChromeMoly,
        Austenitic,
        NickelCopper,
        Alloy20
    }
}
