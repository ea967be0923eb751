namespace BelneLia.EquipmentAnalysis.Infrastructure
{
    /// <summary>
    /// The API 526 orifice designations.
    /// </summary>
    public enum ApiDesignation
    {
        D, E, F, G, H, J, K, L, M, N, P, Q, R, T
    }
}
