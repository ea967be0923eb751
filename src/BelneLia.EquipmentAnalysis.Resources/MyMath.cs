using System;

namespace BelneLia.EquipmentAnalysis.Resources
{
    public static class MyMath
    {
        /// <summary>Rounds a value to the given number of fractional digits, as Math.Round does.</summary>
        public static int RoundedInt(double value, int digits, MidpointRounding mode)
        {
            return (int)Math.Round(value, digits, mode);
        }
    }
}
