namespace BelneLia.EquipmentAnalysis.Infrastructure
{
    /// <summary>
    /// The spring materials of the API 526 tables.
    /// </summary>
    public enum ApiSpringMaterial
    {
        Stainless316,
        S629_632,
        M50_17_4PH,
        Inconel718
    }
}
