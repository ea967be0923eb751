/*
 * Supplies one set of lookup tables to the ApiTables base: builder objects created per instance
 * and returned by the Get...Builder overrides, plus static temperature-banded limit tables built
 * once and returned by the remaining overrides. The nested DBuilder fills its base class's hooks
 * with valve-and-flange lists and matching limit rows for each material, and every one of those
 * properties builds new arrays on each read. Each builder receives this instance as its parent, so
 * a builder and its tables belong to one object.
 */
using System;

namespace BelneLia.EquipmentAnalysis.Engine
{
    public partial class ApiTables7thEd : ApiTables
    {
        /// <summary>
        /// One builder per kind, set once in the constructor; readonly, so each getter hands back
        /// the same object for this instance's whole life.
        /// </summary>
        private readonly Node1Builder _D;
        private readonly Node1Builder _E;
        private readonly Node1Builder _F;
        private readonly Node1Builder _G;
        private readonly Node1Builder _H;
        private readonly Node1Builder _J;
        private readonly Node1Builder _K;
        private readonly Node1Builder _L;
        private readonly Node1Builder _M;
        private readonly Node1Builder _N;
        private readonly Node1Builder _P;
        private readonly Node1Builder _Q;
        private readonly Node1Builder _R;
        private readonly Node1Builder _T;

        /// <summary>
        /// Each builder gets this instance as its parent. They are assigned in order from D through
        /// T, so while one builder's constructor runs, the fields after it are still null.
        /// </summary>
        public ApiTables7thEd()
        {
            _D = new DBuilder(this);
            _E = new EBuilder(this);
            _F = new FBuilder(this);
            _G = new GBuilder(this);
            _H = new HBuilder(this);
            _J = new JBuilder(this);
            _K = new KBuilder(this);
            _L = new LBuilder(this);
            _M = new MBuilder(this);
            _N = new NBuilder(this);
            _P = new PBuilder(this);
            _Q = new QBuilder(this);
            _R = new RBuilder(this);
            _T = new TBuilder(this);
        }

        /// <summary>
        /// These getters return the cached builder rather than making a new one, so repeated calls
        /// share one object and any state it holds.
        /// </summary>
        internal override Node1Builder GetDBuilder()
        {
            return _D;
        }

        internal override Node1Builder GetEBuilder()
        {
            return _E;
        }

        internal override Node1Builder GetFBuilder()
        {
            return _F;
        }

        internal override Node1Builder GetGBuilder()
        {
            return _G;
        }

        internal override Node1Builder GetHBuilder()
        {
            return _H;
        }

        internal override Node1Builder GetJBuilder()
        {
            return _J;
        }

        internal override Node1Builder GetKBuilder()
        {
            return _K;
        }

        internal override Node1Builder GetLBuilder()
        {
            return _L;
        }

        internal override Node1Builder GetMBuilder()
        {
            return _M;
        }

        internal override Node1Builder GetNBuilder()
        {
            return _N;
        }

        internal override Node1Builder GetPBuilder()
        {
            return _P;
        }

        internal override Node1Builder GetQBuilder()
        {
            return _Q;
        }

        internal override Node1Builder GetRBuilder()
        {
            return _R;
        }

        internal override Node1Builder GetTBuilder()
        {
            return _T;
        }

        #region NodeA.3
        /// <summary>
        /// Static, so every instance of this class shares one copy of each table, filled by the
        /// static constructor.
        /// </summary>
        private static readonly NodeA3Values _CarbonA4Values;
        private static readonly int[] _CarbonB3Values;
        private static readonly int[] _AusteniticB3Values;
        private static readonly int[] _NonSteelB3Values;
        private static readonly NodeA3Values _AusteniticA4Values;
        private static readonly NodeA3Values _NiCuA4Values;
        private static readonly NodeA3Values _Alloy20A4Values;

        /// <summary>
        /// Returns the shared object itself, so every caller sees the same table.
        /// </summary>
        internal override NodeA3Values GetCarbonA4Values()
        {
            return _CarbonA4Values;
        }

        internal override int[] GetCarbonB3Values()
        {
            return _CarbonB3Values;
        }

        internal override int[] GetAusteniticB3Values()
        {
            return _AusteniticB3Values;
        }

        internal override int[] GetNonSteelB3Values()
        {
            return _NonSteelB3Values;
        }

        internal override NodeA3Values GetAusteniticA4Values()
        {
            return _AusteniticA4Values;
        }

        internal override NodeA3Values GetNiCuA4Values()
        {
            return _NiCuA4Values;
        }

        internal override NodeA3Values GetAlloy20A4Values()
        {
            return _Alloy20A4Values;
        }

        /// <summary>
        /// The runtime runs this once, before the first instance is made or a static member is
        /// used, so the getters never see these fields unset. The local limits is reassigned to a
        /// new NodeA3Values before each table is filled, so no two fields point at the same object.
        /// </summary>
        static ApiTables7thEd()
        {
            NodeA3Values limits = new NodeA3Values();
            // Two adjoining bands, -20 to 100 and 101 to 500, each with six value-and-flag pairs,
            // all flagged false; no band here reaches below -20 or above 500.
            limits.Add(new TemperatureRange(-20, 100), Tuple.Create(285, false), Tuple.Create(740, false), Tuple.Create(1480, false), Tuple.Create(2220, false), Tuple.Create(3705, false), Tuple.Create(6170, false));
            limits.Add(new TemperatureRange(101, 500), Tuple.Create(170, false), Tuple.Create(605, false), Tuple.Create(1205, false), Tuple.Create(1810, false), Tuple.Create(3015, false), Tuple.Create(5025, false));
            _CarbonA4Values = limits;

            // Each three-value array equals the first three values of a -20 to 100 row: carbon
            // matches the carbon row, austenitic the austenitic row, and the non-steel values
            // match both the NiCu and Alloy 20 rows.
            _CarbonB3Values = new[] { 285, 740, 1480 };
            _AusteniticB3Values = new[] { 275, 720, 1440 };
            _NonSteelB3Values = new[] { 230, 600, 1200 };

            limits = new NodeA3Values();
            // This band, -450 to -21, repeats the six values of the -20 to 100 band, so for
            // austenitic only temperatures above 100 change the figures.
            limits.Add(new TemperatureRange(-450, -21), Tuple.Create(275, false), Tuple.Create(720, false), Tuple.Create(1440, false), Tuple.Create(2160, false), Tuple.Create(3600, false), Tuple.Create(6000, false));
            limits.Add(new TemperatureRange(-20, 100), Tuple.Create(275, false), Tuple.Create(720, false), Tuple.Create(1440, false), Tuple.Create(2160, false), Tuple.Create(3600, false), Tuple.Create(6000, false));
            limits.Add(new TemperatureRange(101, 500), Tuple.Create(170, false), Tuple.Create(480, false), Tuple.Create(955, false), Tuple.Create(1435, false), Tuple.Create(2390, false), Tuple.Create(3980, false));
            _AusteniticA4Values = limits;

            limits = new NodeA3Values();
            // NiCu rows hold four pairs rather than six, so code reading these tables cannot
            // assume a fixed row width.
            limits.Add(new TemperatureRange(-20, 100), Tuple.Create(230, false), Tuple.Create(600, false), Tuple.Create(1200, false), Tuple.Create(1800, false));
            limits.Add(new TemperatureRange(101, 500), Tuple.Create(170, false), Tuple.Create(475, false), Tuple.Create(945, false), Tuple.Create(1420, false));
            _NiCuA4Values = limits;

            limits = new NodeA3Values();
            limits.Add(new TemperatureRange(-20, 100), Tuple.Create(230, false), Tuple.Create(600, false), Tuple.Create(1200, false), Tuple.Create(1800, false), Tuple.Create(3000, false), Tuple.Create(5000, false));
            // The upper Alloy 20 band stops at 300 rather than 500.
            limits.Add(new TemperatureRange(101, 300), Tuple.Create(180, false), Tuple.Create(465, false), Tuple.Create(930, false), Tuple.Create(1395, false), Tuple.Create(2330, false), Tuple.Create(3880, false));
            _Alloy20A4Values = limits;
        }
        #endregion

        #region NodeB.1

        internal partial class DBuilder : Node1Builder
        {
            /// <summary>
            /// The parent goes straight to Node1Builder together with a fixed true.
            /// </summary>
            public DBuilder(ApiTables parent) : base(parent, true)
            {

            }

            #region NodeB.1 - Node SL

            /// <summary>
            /// Seven entries; the carbon steel set-pressure rows and both backpressure arrays below
            /// also hold seven, so the same position can be used across them.
            /// </summary>
            protected override ValveAndFlange[] SlCarbonSteelVafs
            {
                get { return new[] { Sl1, Sl2Lw, Sl2, Sl3, Sl4, Sl5, Sl6 }; }
            }

            /// <summary>
            /// Built anew on every read, so changes a caller makes to its copy stay with that
            /// caller. Three bands run from -20 to 800; the second pair stays 285 flagged false in
            /// all three, while the others fall with temperature, for example the third goes 740,
            /// 620, 410.
            /// </summary>
            protected override NodeA3Values SlCarbonSteelSetPressureLimits
            {
                get
                {
                    NodeA3Values limits = new NodeA3Values();
                    // The last pair here is 6000 flagged false, while in the two hotter bands all
                    // pairs except the second are flagged true.
                    limits.Add(new TemperatureRange(-20, 100), Tuple.Create(285, true), Tuple.Create(285, false), Tuple.Create(740, true), Tuple.Create(1480, true), Tuple.Create(2220, true), Tuple.Create(3705, true), Tuple.Create(6000, false));
                    limits.Add(new TemperatureRange(101, 450), Tuple.Create(185, true), Tuple.Create(285, false), Tuple.Create(620, true), Tuple.Create(1235, true), Tuple.Create(1855, true), Tuple.Create(3090, true), Tuple.Create(5150, true));
                    limits.Add(new TemperatureRange(451, 800), Tuple.Create(80, true), Tuple.Create(285, false), Tuple.Create(410, true), Tuple.Create(825, true), Tuple.Create(1235, true), Tuple.Create(2055, true), Tuple.Create(3430, true));
                    return limits;
                }
            }

            /// <summary>
            /// Flags are mixed: the fifth and sixth entries, both 600, are false and the rest are
            /// true.
            /// </summary>
            protected override Tuple<int, bool>[] ConventionalCarbonSteelBackpressureLimits
            {
                get { return new[] { Tuple.Create(285, true), Tuple.Create(285, true), Tuple.Create(285, true), Tuple.Create(285, true), Tuple.Create(600, false), Tuple.Create(600, false), Tuple.Create(740, true) }; }
            }

            /// <summary>
            /// Plain integers with no flags, in the same seven positions: four of 230, then three
            /// of 500.
            /// </summary>
            protected override int[] BellowsCarbonSteelBackpressureLimits
            {
                get { return new[] { 230, 230, 230, 230, 500, 500, 500 }; }
            }

            /// <summary>
            /// Five entries starting at Sl2, matching the five pairs in each chrome-moly row and
            /// the five-entry backpressure arrays below.
            /// </summary>
            protected override ValveAndFlange[] SlChromeMolyVafs
            {
                get { return new[] { Sl2, Sl3, Sl4, Sl5, Sl6 }; }
            }

            protected override NodeA3Values SlChromeMolySetPressureLimits
            {
                get
                {
                    NodeA3Values limits = new NodeA3Values();
                    // The lower band starts at the inherited ChromeMolyMinTemperature, so its
                    // lower edge follows that value; the upper band, 801 to 1000, goes beyond
                    // carbon steel's top of 800.
                    limits.Add(new TemperatureRange(ChromeMolyMinTemperature, 800), Tuple.Create(510, true), Tuple.Create(1015, true), Tuple.Create(1525, true), Tuple.Create(2540, true), Tuple.Create(4230, true));
                    limits.Add(new TemperatureRange(801, 1000), Tuple.Create(215, true), Tuple.Create(430, true), Tuple.Create(650, true), Tuple.Create(1080, true), Tuple.Create(1800, true));
                    return limits;
                }
            }

            protected override Tuple<int, bool>[] ConventionalChromeMolyBackpressureLimits
            {
                // The same pattern as carbon steel cut to five entries: two of 290 true, two of
                // 600 false, then 750 true.
                get { return new[] { Tuple.Create(290, true), Tuple.Create(290, true), Tuple.Create(600, false), Tuple.Create(600, false), Tuple.Create(750, true) }; }
            }

            protected override int[] BellowsChromeMolyBackpressureLimits
            {
                get { return new[] { 230, 230, 500, 500, 500 }; }
            }

            #endregion

            #region NodeB.1 - Node SS: 304 and 316
            /// <summary>
            /// The same seven entries as the carbon steel list, built as a separate array.
            /// </summary>
            protected override ValveAndFlange[] SlAusteniticVafs
            {
                get { return new[] { Sl1, Sl2Lw, Sl2, Sl3, Sl4, Sl5, Sl6 }; }
            }

            protected override NodeA3Values SlAusteniticSetPressureLimits
            {
                get
                {
                    NodeA3Values limits = new NodeA3Values();
                    // Five bands from -450 to 1000. The coldest, -450 to -76, differs from -75 to
                    // 100 only in its last pair: 4000 flagged false against 6000 flagged true.
                    limits.Add(new TemperatureRange(-450, -76), Tuple.Create(275, true), Tuple.Create(275, false), Tuple.Create(720, true), Tuple.Create(1440, true), Tuple.Create(2160, true), Tuple.Create(3600, true), Tuple.Create(4000, false));
                    limits.Add(new TemperatureRange(-75, 100), Tuple.Create(275, true), Tuple.Create(275, false), Tuple.Create(720, true), Tuple.Create(1440, true), Tuple.Create(2160, true), Tuple.Create(3600, true), Tuple.Create(6000, true));
                    limits.Add(new TemperatureRange(101, 450), Tuple.Create(180, true), Tuple.Create(275, false), Tuple.Create(495, true), Tuple.Create(990, true), Tuple.Create(1485, true), Tuple.Create(2480, true), Tuple.Create(4130, true));
                    limits.Add(new TemperatureRange(451, 800), Tuple.Create(80, true), Tuple.Create(275, false), Tuple.Create(420, true), Tuple.Create(845, true), Tuple.Create(1265, true), Tuple.Create(2110, true), Tuple.Create(3520, true));
                    limits.Add(new TemperatureRange(801, 1000), Tuple.Create(20, true), Tuple.Create(275, false), Tuple.Create(365, true), Tuple.Create(725, true), Tuple.Create(1090, true), Tuple.Create(1820, true), Tuple.Create(3030, true));
                    return limits;
                }
            }

            /// <summary>
            /// Seven entries: four of 275 true, two of 600 false, then 720 true.
            /// </summary>
            protected override Tuple<int, bool>[] ConventionalAusteniticBackpressureLimits
            {
                get { return new[] { Tuple.Create(275, true), Tuple.Create(275, true), Tuple.Create(275, true), Tuple.Create(275, true), Tuple.Create(600, false), Tuple.Create(600, false), Tuple.Create(720, true) }; }
            }

            protected override int[] BellowsAusteniticBackpressureLimits
            {
                get { return new[] { 230, 230, 230, 230, 500, 500, 500 }; }
            }

            #endregion

            #region NodeB.1 - Node SS: NiCu

            /// <summary>
            /// Five entries, ending at Sl4; the NiCu rows and backpressure arrays below hold five
            /// values to match.
            /// </summary>
            protected override ValveAndFlange[] SlNiCuVafs
            {
                get { return new[] { Sl1, Sl2Lw, Sl2, Sl3, Sl4 }; }
            }

            protected override NodeA3Values SlNiCuSetPressureLimits
            {
                get
                {
                    NodeA3Values limits = new NodeA3Values();
                    limits.Add(new TemperatureRange(-20, 100), Tuple.Create(230, true), Tuple.Create(230, false), Tuple.Create(600, true), Tuple.Create(1200, true), Tuple.Create(1800, true));
                    limits.Add(new TemperatureRange(101, 450), Tuple.Create(175, true), Tuple.Create(230, false), Tuple.Create(475, true), Tuple.Create(945, true), Tuple.Create(1420, true));
                    limits.Add(new TemperatureRange(451, 800), Tuple.Create(80, true), Tuple.Create(230, false), Tuple.Create(460, true), Tuple.Create(915, true), Tuple.Create(1375, true));
                    // The top NiCu band ends at 900, below the 1000 reached by the austenitic
                    // table.
                    limits.Add(new TemperatureRange(801, 900), Tuple.Create(50, true), Tuple.Create(230, false), Tuple.Create(275, true), Tuple.Create(550, true), Tuple.Create(825, true));
                    return limits;
                }
            }

            protected override Tuple<int, bool>[] ConventionalNiCuBackpressureLimits
            {
                // Every flag here is true, unlike the conventional arrays for carbon steel,
                // chrome-moly and austenitic.
                get { return new[] { Tuple.Create(230, true), Tuple.Create(230, true), Tuple.Create(230, true), Tuple.Create(230, true), Tuple.Create(600, true) }; }
            }

            protected override int[] BellowsNiCuBackpressureLimits
            {
                get { return new[] { 230, 230, 230, 230, 500 }; }
            }

            #endregion

            #region NodeB.1 - Node SS: Alloy 20

            protected override ValveAndFlange[] SlAlloy20Vafs
            {
                // Reuses the carbon steel getter, so each read yields a new array of those seven
                // entries and follows any change made to that list.
                get { return SlCarbonSteelVafs; }
            }

            protected override NodeA3Values SlAlloy20SetPressureLimits
            {
                get
                {
                    NodeA3Values limits = new NodeA3Values();
                    limits.Add(new TemperatureRange(-20, 100), Tuple.Create(230, true), Tuple.Create(230, false), Tuple.Create(600, true), Tuple.Create(1200, true), Tuple.Create(1800, true), Tuple.Create(3000, true), Tuple.Create(5000, true));
                    // Here the second pair drops to 180 with temperature; in the other materials'
                    // tables the second pair keeps its first-band value in every band.
                    limits.Add(new TemperatureRange(101, 300), Tuple.Create(180, true), Tuple.Create(180, false), Tuple.Create(465, true), Tuple.Create(930, true), Tuple.Create(1395, true), Tuple.Create(2330, true), Tuple.Create(3880, true));
                    return limits;
                }
            }

            protected override Tuple<int, bool>[] ConventionalAlloy20BackpressureLimits
            {
                // All seven entries are flagged true, and the last three are 600.
                get { return new[] { Tuple.Create(230, true), Tuple.Create(230, true), Tuple.Create(230, true), Tuple.Create(230, true), Tuple.Create(600, true), Tuple.Create(600, true), Tuple.Create(600, true) }; }
            }

            protected override int[] BellowsAlloy20BackpressureLimits
            {
                get { return new[] { 230, 230, 230, 230, 500, 500, 500 }; }
            }

            #endregion

            #region NodeB.1 - Node PO
            /// <summary>
            /// Twelve entries: six ending in S, then six ending in B. PoSetIndices and
            /// PoBackIndices below also hold twelve, so one index works across all three arrays.
            /// </summary>
            internal override ValveAndFlange[] PoValveAndFlanges
            {
                get { return new[] { Po1S, Po2S, Po3S, Po4S, Po5S, Po6S, Po1B, Po2B, Po3B, Po4B, Po5B, Po6B }; }
            }

            /// <summary>
            /// Set indices run 0 to 5 in each half, so Po2S at position 1 and Po2B at position 7
            /// both map to 1.
            /// </summary>
            internal override int[] PoSetIndices
            {
                get { return new[] { 0, 1, 2, 3, 4, 5, 0, 1, 2, 3, 4, 5 }; }
            }

            /// <summary>
            /// Each half splits into 0,0,0 then 1,1,1: Po3B at position 8 gets 0, and Po4B at
            /// position 9 gets 1.
            /// </summary>
            internal override int[] PoBackIndices
            {
                get { return new[] { 0, 0, 0, 1, 1, 1, 0, 0, 0, 1, 1, 1 }; }
            }
            #endregion
        }



        #endregion
    }
}
