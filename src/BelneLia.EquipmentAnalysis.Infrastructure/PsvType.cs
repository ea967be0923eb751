namespace BelneLia.EquipmentAnalysis.Infrastructure
{
    /// <summary>
    /// The pressure safety valve types of the API 526 tables.
    /// </summary>
    public enum PsvType
    {
        Conventional,
        Bellows,
        PilotOperated
    }
}
