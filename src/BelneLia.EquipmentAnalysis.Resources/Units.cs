namespace BelneLia.EquipmentAnalysis.Resources
{
    /// <summary>
    /// A unit of measure. Each quantity of this library is held in one unit: F, psi or in2.
    /// </summary>
    public sealed class Unit
    {
        internal Unit()
        {
        }
    }

    /// <summary>
    /// The units of measure of the API 526 tables.
    /// </summary>
    public static class Units
    {
        public static readonly Unit F = new Unit();
        public static readonly Unit psi = new Unit();
        public static readonly Unit in2 = new Unit();
    }

    /// <summary>
    /// The unit each kind of quantity is held in.
    /// </summary>
    public static class UnitTypes
    {
        public static class Pressure
        {
            public static readonly Unit InnateUnit = Units.psi;
        }
    }
}
