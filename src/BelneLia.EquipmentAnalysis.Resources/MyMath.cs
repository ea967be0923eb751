using System;

namespace BelneLia.EquipmentAnalysis.Resources
{
    public static class MyMath
    {
        /// <summary>Rounds a value as Math.Round does and returns it as an int, dropping any fraction left.</summary>
        public static int RoundedInt(double value, int digits, MidpointRounding mode)
        {
            // Digits above zero still lose the fraction: 2.567 with 1 digit rounds to 2.6,
            // returned as 2.
            return (int)Math.Round(value, digits, mode);
        }
    }
}
