/*
 * Supplies the rating data behind the ApiTables base: fourteen per-letter Node1Builder objects
 * created once per instance, plus static tables built once in the static constructor. Each
 * NodeA3Values table keys rows of (int, bool) tuples by a TemperatureRange, and consecutive ranges
 * use adjacent integer bounds, such as 100 then 101, so no whole temperature falls between two
 * rows. DBuilder groups its data by material: a list of ValveAndFlange entries, a
 * temperature-keyed set-pressure table, and conventional and bellows backpressure arrays, all of
 * the same length. It also holds a Po list of twelve entries with two parallel index arrays.
 * EBuilder reuses DBuilder's data unchanged, while FBuilder supplies its own carbon steel valve
 * list.
 */
using System;
using BelneLia.EquipmentAnalysis.Resources;

namespace BelneLia.EquipmentAnalysis.Engine
{
    public partial class ApiTables5thEd : ApiTables
    {
        /// <summary>
        /// One readonly field per builder getter below. Each is assigned only in the instance
        /// constructor, so a given object hands out the same builder for its whole life.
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
        /// Creates every builder with this object as its parent. The fields are assigned in order,
        /// so while one builder's constructor runs, the builder fields after it are still null.
        /// </summary>
        public ApiTables5thEd()
        {
            // From here to the last assignment, the order matches the getter overrides below.
            // DBuilder and EBuilder are separate objects even though EBuilder only inherits
            // DBuilder's tables.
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
        /// Each override returns the cached builder instead of creating one, so two GetDBuilder
        /// calls on the same object return the same instance.
        /// </summary>
        internal override Node1Builder GetDBuilder() { return _D; }
        internal override Node1Builder GetEBuilder() { return _E; }
        internal override Node1Builder GetFBuilder() { return _F; }
        internal override Node1Builder GetGBuilder() { return _G; }
        internal override Node1Builder GetHBuilder() { return _H; }
        internal override Node1Builder GetJBuilder() { return _J; }
        internal override Node1Builder GetKBuilder() { return _K; }
        internal override Node1Builder GetLBuilder() { return _L; }
        internal override Node1Builder GetMBuilder() { return _M; }
        internal override Node1Builder GetNBuilder() { return _N; }
        internal override Node1Builder GetPBuilder() { return _P; }
        internal override Node1Builder GetQBuilder() { return _Q; }
        internal override Node1Builder GetRBuilder() { return _R; }
        internal override Node1Builder GetTBuilder() { return _T; }

        /// <summary>
        /// These fields are static, so one copy serves every ApiTables5thEd instance. Each one is
        /// assigned only in the static constructor, and every getter returns it as it stands,
        /// without building a new one.
        /// </summary>
        private static readonly NodeA3Values _CarbonA4Values;
        internal override NodeA3Values GetCarbonA4Values() { return _CarbonA4Values; }
        /// <summary>
        /// Three ints, returned as the same array to every caller of GetCarbonB3Values.
        /// </summary>
        private static readonly int[] _CarbonB3Values;
        internal override int[] GetCarbonB3Values() { return _CarbonB3Values; }
        /// <summary>
        /// Both GetAusteniticB3Values and GetNonSteelB3Values return this one array. Arrays are
        /// mutable references, so a write through either getter changes the values the other getter
        /// and every instance see.
        /// </summary>
        private static readonly int[] _NonCarbonB3Values;
        internal override int[] GetAusteniticB3Values() { return _NonCarbonB3Values; }
        internal override int[] GetNonSteelB3Values() { return _NonCarbonB3Values; }
        private static readonly NodeA3Values _AusteniticA4Values;
        internal override NodeA3Values GetAusteniticA4Values() { return _AusteniticA4Values; }
        private static readonly NodeA3Values _NiCuA4Values;
        internal override NodeA3Values GetNiCuA4Values() { return _NiCuA4Values; }
        private static readonly NodeA3Values _Alloy20A4Values;
        internal override NodeA3Values GetAlloy20A4Values() { return _Alloy20A4Values; }

        /// <summary>
        /// Runs once, before the type is first used. Each table is built in a local, filled with
        /// Add, and then stored in its readonly static field.
        /// </summary>
        static ApiTables5thEd()
        {
            var carbonA4Values = new NodeA3Values();
            // Each Add keys one row by a TemperatureRange. In these static tables a row holds six
            // tuples whose flag is always false, while the builder tables below use true
            // throughout.
            carbonA4Values.Add(new TemperatureRange(-20, 100),
                new[]
                {
                    Tuple.Create(285, false), // CS Class 150 
                    Tuple.Create(740, false), // CS Class 300 
                    Tuple.Create(1480, false), // CS Class 600
                    Tuple.Create(2220, false), // CS Class 900 
                    Tuple.Create(3705, false), // CS Class 1500 
                    Tuple.Create(6170, false)  // CS Class 2500 
                }
            );

            // Starts at 101, right after the previous row's 100. So at 100 the first tuple is 285,
            // and at 101 it is 170.
            carbonA4Values.Add(new TemperatureRange(101, 500),
                new[]
                {
                    Tuple.Create(170, false), // CS Class 150 
                    Tuple.Create(600, false), // CS Class 300 
                    Tuple.Create(1200, false), // CS Class 600 
                    Tuple.Create(1795, false), // CS Class 900 
                    Tuple.Create(2995, false), // CS Class 1500 
                    Tuple.Create(4990, false)  // CS Class 2500 
                }
            );

            _CarbonA4Values = carbonA4Values;

            // Equal to the first three values of the carbon -20..100 row: 285, 740, 1480.
            _CarbonB3Values = new[] { 285, 740, 1480 };

            // Equal to the first three values of the austenitic -20..100 row: 275, 720, 1440.
            _NonCarbonB3Values = new[] { 275, 720, 1440 };

            var austeniticA4Values = new NodeA3Values();
            // The -450..-21 row holds exactly the same six values as the -20..100 row after it.
            // Any temperature from -450 to 100 therefore gives the same results; for example, -300
            // and 50 both give 275 first.
            austeniticA4Values.Add(new TemperatureRange(-450, -21),
                new[]
                {
                    Tuple.Create(275, false), // SS Class 150 
                    Tuple.Create(720, false), // SS Class 300 
                    Tuple.Create(1440, false), // SS Class 600
                    Tuple.Create(2160, false), // SS Class 900 
                    Tuple.Create(3600, false), // SS Class 1500 
                    Tuple.Create(6000, false)  // SS Class 2500 
                }
            );

            austeniticA4Values.Add(new TemperatureRange(-20, 100),
                new[]
                {
                    Tuple.Create(275, false), // SS Class 150 
                    Tuple.Create(720, false), // SS Class 300 
                    Tuple.Create(1440, false), // SS Class 600
                    Tuple.Create(2160, false), // SS Class 900 
                    Tuple.Create(3600, false), // SS Class 1500 
                    Tuple.Create(6000, false)  // SS Class 2500 
                }
            );

            // Only the first value stays at 170 like the carbon 101..500 row. The rest are lower,
            // for example 480 here against 600 for carbon at the same position.
            austeniticA4Values.Add(new TemperatureRange(101, 500),
                new[]
                {
                    Tuple.Create(170, false), // SS Class 150 
                    Tuple.Create(480, false), // SS Class 300 
                    Tuple.Create(955, false), // SS Class 600 
                    Tuple.Create(1435, false), // SS Class 900 
                    Tuple.Create(2390, false), // SS Class 1500 
                    Tuple.Create(3980, false)  // SS Class 2500 
                }
            );

            _AusteniticA4Values = austeniticA4Values;

            var niCuA4Values = new NodeA3Values();
            // One row covers the whole span from -20 to 500, so the NiCu values do not change with
            // temperature inside that span.
            niCuA4Values.Add(new TemperatureRange(-20, 500),
                new[]
                {
                    Tuple.Create(140, false), // NiCu Class 150 
                    Tuple.Create(360, false), // NiCu Class 300 
                    Tuple.Create(720, false), // NiCu Class 600
                    Tuple.Create(1080, false), // NiCu Class 900 
                    Tuple.Create(1800, false), // NiCu Class 1500 
                    Tuple.Create(3000, false)  // NiCu Class 2500 
                }
            );

            _NiCuA4Values = niCuA4Values;

            var alloy20A4Values = new NodeA3Values();
            alloy20A4Values.Add(new TemperatureRange(-20, 100),
                new[]
                {
                    Tuple.Create(230, false), // Alloy 20 Class 150 
                    Tuple.Create(600, false), // Alloy 20 Class 300 
                    Tuple.Create(1200, false), // Alloy 20 Class 600
                    Tuple.Create(1800, false), // Alloy 20 Class 900 
                    Tuple.Create(3000, false), // Alloy 20 Class 1500 
                    Tuple.Create(5000, false)  // Alloy 20 Class 2500 
                }
            );
            // This upper row stops at 300, while the carbon and austenitic A4 tables run to 500.
            alloy20A4Values.Add(new TemperatureRange(101, 300),
                new[]
                {
                    Tuple.Create(180, false), // Alloy 20 Class 150 
                    Tuple.Create(465, false), // Alloy 20 Class 300 
                    Tuple.Create(930, false), // Alloy 20 Class 600 
                    Tuple.Create(1395, false), // Alloy 20 Class 900 
                    Tuple.Create(2330, false), // Alloy 20 Class 1500 
                    Tuple.Create(3880, false)  // Alloy 20 Class 2500 
                }
            );

            _Alloy20A4Values = alloy20A4Values;
        }

        /// <summary>
        /// Passes false to the base constructor. Every override here builds a fresh array or
        /// NodeA3Values on each get, so a caller that changes a result does not affect later reads.
        /// In each material group, the set-pressure rows and both backpressure arrays have as many
        /// entries as that group's valve list.
        /// </summary>
        internal class DBuilder : Node1Builder
        {
            public DBuilder(ApiTables parent) : base(parent, false) { }

            protected override ValveAndFlange[] SlCarbonSteelVafs
            {
                // Seven entries. Sl2Lw sits at index 1, between Sl1 and Sl2, so the tables below
                // hold seven values per row.
                get { return new[] { Sl1, Sl2Lw, Sl2, Sl3, Sl4, Sl5, Sl6 }; }
            }

            protected override NodeA3Values SlCarbonSteelSetPressureLimits
            {
                get
                {
                    var limits = new NodeA3Values();

                    // Seven tuples per row, one for each of the seven carbon steel valves. For
                    // example, at 50 degrees index 2 gives 740, and the last index gives 6000.
                    limits.Add(new TemperatureRange(-20, 100),
                        new[]
                        {
                            Tuple.Create(285, true), // CS Class 150 LW0 (2.1.2a)
                            Tuple.Create(285, true), // CS Class 150 LW (2.1.2a)
                            Tuple.Create(740, true), // CS Class 300   
                            Tuple.Create(1480, true), // CS Class 600
                            Tuple.Create(2220, true), // CS Class 900   
                            Tuple.Create(3705, true), // CS Class 1500   
                            Tuple.Create(6000, true)  // CS Class 2500 (2.1.2b)
                        }
                    );

                    // Index 2 gives 285 in this row and again in the 451..800 row, against 740 at
                    // 100 and below.
                    limits.Add(new TemperatureRange(101, 450),
                        new[]
                        {
                            Tuple.Create(185, true), // CS Class 150
                            Tuple.Create(285, true), // CS Class 300 
                            Tuple.Create(615, true), // CS Class 600 
                            Tuple.Create(1235, true), // CS Class 900 
                            Tuple.Create(1845, true), // CS Class 1500   
                            Tuple.Create(3080, true), // CS Class 2500 (2.1.2b) 
                            Tuple.Create(5135, true)  // CS Class 4500 (2.1.2c)
                        }
                    );

                    limits.Add(new TemperatureRange(451, 800),
                        new[]
                        {
                            Tuple.Create(80, true), // CS Class 150 
                            Tuple.Create(285, true), // CS Class 300
                            Tuple.Create(410, true), // CS Class 600 
                            Tuple.Create(825, true), // CS Class 900
                            Tuple.Create(1235, true), // CS Class 1500   
                            Tuple.Create(2060, true), // CS Class 2500 
                            Tuple.Create(3430, true)  // CS Class 4500 
                        }
                    );

                    return limits;
                }
            }

            /// <summary>
            /// Seven tuples with no temperature key, unlike the set-pressure table. The first four
            /// are 285, the next two 600, and the last 740.
            /// </summary>
            protected override Tuple<int, bool>[] ConventionalCarbonSteelBackpressureLimits
            {
                get
                {
                    return new[]
                    {
                        Tuple.Create(285, true), // CS Class 150 LW0 (2.1.2a)
                        Tuple.Create(285, true), // CS Class 150 LW (2.1.2a)
                        Tuple.Create(285, true), // CS Class 300   
                        Tuple.Create(285, true), // CS Class 600   
                        Tuple.Create(600, true), // CS Class 900   
                        Tuple.Create(600, true), // CS Class 1500   
                        Tuple.Create(740, true)  // CS Class 2500
                    };
                }
            }

            protected override int[] BellowsCarbonSteelBackpressureLimits
            {
                // Plain ints with no flag, seven of them like the valve list: four of 230 followed
                // by three of 500.
                get { return new[] { 230, 230, 230, 230, 500, 500, 500 }; }
            }

            protected override ValveAndFlange[] SlChromeMolyVafs
            {
                // Five entries, starting at Sl2 with no Sl1 or Sl2Lw, so every chrome-moly row and
                // array below has five values.
                get { return new[] { Sl2, Sl3, Sl4, Sl5, Sl6 }; }
            }

            protected override NodeA3Values SlChromeMolySetPressureLimits
            {
                get
                {
                    var limits = new NodeA3Values();

                    // The lower bound comes from ChromeMolyMinTemperature rather than a literal.
                    // The upper bound, 800, meets the next row at 801.
                    limits.Add(new TemperatureRange(ChromeMolyMinTemperature, 800),
                        new[]
                        {
                            Tuple.Create(510, true), // Class 300 
                            Tuple.Create(1015, true),// Class 600 
                            Tuple.Create(1525, true),// Class 900 
                            Tuple.Create(2540, true),// Class 1500  
                            Tuple.Create(4230, true) // Class 2500 
                        }
                    );

                    limits.Add(new TemperatureRange(801, 1000),
                        new[]
                        {   
                            Tuple.Create(215, true), // Class 300 
                            Tuple.Create(430, true), // Class 600
                            Tuple.Create(650, true), // Class 900 
                            Tuple.Create(1080, true), // Class 1500   
                            Tuple.Create(1800, true) // Class 2500 
                        }
                    );

                    return limits;
                }
            }

            /// <summary>
            /// Five tuples, one per chrome-moly valve. Two of 285, two of 600, then 740.
            /// </summary>
            protected override Tuple<int, bool>[] ConventionalChromeMolyBackpressureLimits
            {
                get
                {
                    return new[]
                    { 
                        Tuple.Create(285, true), // Class 150 
                        Tuple.Create(285, true), // Class 300 
                        Tuple.Create(600, true), // Class 600 
                        Tuple.Create(600, true), // Class 900 
                        Tuple.Create(740, true)  // Class 1500 and 2500 
                    };
                }
            }

            protected override int[] BellowsChromeMolyBackpressureLimits
            {
                // Five ints, in step with the five chrome-moly valves: two of 230, then three of
                // 500.
                get { return new[] { 230, 230, 500, 500, 500 }; }
            }

            protected override ValveAndFlange[] SlAusteniticVafs
            {
                get { return new[] { Sl1, Sl2Lw, Sl2, Sl3, Sl4, Sl5, Sl6 }; }
            }

            protected override NodeA3Values SlAusteniticSetPressureLimits
            {
                get
                {
                    var limits = new NodeA3Values();

                    // Five rows cover -450 to 1000. This row matches the -75..100 row in every
                    // position except the last, where it has 4000 against 6000.
                    limits.Add(new TemperatureRange(-450, -76),
                        new[]
                        {
                            Tuple.Create(275, true), // Class 150 LW0 (2.1.2a)
                            Tuple.Create(275, true), // Class 150 LW (2.1.2a)
                            Tuple.Create(720, true), // Class 300 
                            Tuple.Create(1440, true), // Class 600 
                            Tuple.Create(2160, true), // Class 900 
                            Tuple.Create(3600, true), // Class 1500   
                            Tuple.Create(4000, true) // Class 2500 
                        }
                    );

                    limits.Add(new TemperatureRange(-75, 100),
                        new[]
                        {
                            Tuple.Create(275, true), // Class 150 LW0 (2.1.2a)
                            Tuple.Create(275, true), // Class 150 LW (2.1.2a)
                            Tuple.Create(720, true), // Class 300 
                            Tuple.Create(1440, true), // Class 600 
                            Tuple.Create(2160, true), // Class 900 
                            Tuple.Create(3600, true), // Class 1500   
                            Tuple.Create(6000, true) // Class 2500 
                        }
                    );

                    // Indexes 0 and 1 both give 180 here, while in the two rows below 100 they
                    // hold 275 each.
                    limits.Add(new TemperatureRange(101, 450),
                       new[]
                       {
                            Tuple.Create(180, true), // Class 150 
                            Tuple.Create(180, true), // Class 300 
                            Tuple.Create(495, true), // Class 600 
                            Tuple.Create(990, true), // Class 900 
                            Tuple.Create(1485, true), // Class 1500   
                            Tuple.Create(2480, true), // Class 2500 
                            Tuple.Create(4130, true) // Class 4500 
                       }
                   );

                    limits.Add(new TemperatureRange(451, 800),
                       new[]
                       {
                            Tuple.Create(80, true), // Class 150 
                            Tuple.Create(80, true), // Class 300 
                            Tuple.Create(420, true), // Class 600 
                            Tuple.Create(845, true), // Class 900 
                            Tuple.Create(1265, true), // Class 1500   
                            Tuple.Create(2110, true), // Class 2500 
                            Tuple.Create(3520, true) // Class 4500 
                       }
                   );

                    // The top row ends at 1000. At 900 degrees, for example, index 0 gives 20 and
                    // index 6 gives 2915.
                    limits.Add(new TemperatureRange(801, 1000),
                       new[]
                       {
                            Tuple.Create(20, true), // Class 150 
                            Tuple.Create(20, true), // Class 300 
                            Tuple.Create(350, true), // Class 600 
                            Tuple.Create(700, true), // Class 900 
                            Tuple.Create(1050, true), // Class 1500   
                            Tuple.Create(1750, true), // Class 2500 
                            Tuple.Create(2915, true) // Class 4500 
                       }
                   );

                    return limits;
                }
            }

            /// <summary>
            /// Seven tuples: four of 275, two of 600, then 720.
            /// </summary>
            protected override Tuple<int, bool>[] ConventionalAusteniticBackpressureLimits
            {
                get
                {
                    return new[]
                    {   
                        Tuple.Create(275, true), // Class 150 LW0 (2.1.2a)
                        Tuple.Create(275, true), // Class 150 LW (2.1.2a)
                        Tuple.Create(275, true), // Class 300 
                        Tuple.Create(275, true), // Class 600
                        Tuple.Create(600, true), // Class 900 
                        Tuple.Create(600, true), // Class 1500   
                        Tuple.Create(720, true) // Class 2500 
                    };
                }
            }

            protected override int[] BellowsAusteniticBackpressureLimits
            {
                get { return new[] { 230, 230, 230, 230, 500, 500, 500 }; }
            }

            /// <summary>
            /// Four entries (Sl1, Sl2Lw, Sl2, Sl3), so each NiCu row and array below holds four
            /// values.
            /// </summary>
            protected override ValveAndFlange[] SlNiCuVafs
            {
                get { return new[] { Sl1, Sl2Lw, Sl2, Sl3 }; }
            }

            protected override NodeA3Values SlNiCuSetPressureLimits
            {
                get
                {
                    var limits = new NodeA3Values();

                    // A single range from -20 to 600 with four tuples, in step with SlNiCuVafs.
                    limits.Add(new TemperatureRange(-20, 600),
                        new[]
                        {
                            Tuple.Create(140, true), // Class 150 LW0 (2.1.2a)
                            Tuple.Create(140, true), // Class 150 LW (2.1.2a)
                            Tuple.Create(360, true), // Class 300 
                            Tuple.Create(720, true)  // Class 600 
                        }
                    );

                    return limits;
                }
            }

            /// <summary>
            /// All four entries are 140, the same as the set-pressure values for the first two
            /// valves.
            /// </summary>
            protected override Tuple<int, bool>[] ConventionalNiCuBackpressureLimits
            {
                get
                {
                    return new[]
                    {   
                        Tuple.Create(140, true), // Class 150 LW0 (2.1.2a)
                        Tuple.Create(140, true), // Class 150 LW (2.1.2a)
                        Tuple.Create(140, true), // Class 300   
                        Tuple.Create(140, true) // Class 600 
                    };
                }
            }

            /// <summary>
            /// All four bellows values are also 140, unlike the other materials, which use 230 and
            /// 500.
            /// </summary>
            protected override int[] BellowsNiCuBackpressureLimits
            {
                get { return new[] { 140, 140, 140, 140 }; }
            }

            /// <summary>
            /// The same seven-valve list as the carbon steel and austenitic groups.
            /// </summary>
            protected override ValveAndFlange[] SlAlloy20Vafs
            {
                get { return new[] { Sl1, Sl2Lw, Sl2, Sl3, Sl4, Sl5, Sl6 }; }
            }

            /// <summary>
            /// Two rows, -20..100 and 101..300, matching the ranges of the static Alloy 20 A4
            /// table.
            /// </summary>
            protected override NodeA3Values SlAlloy20SetPressureLimits
            {
                get
                {
                    var limits = new NodeA3Values();

                    // The values here repeat the static Alloy 20 -20..100 row (230, 600, 1200,
                    // 1800, 3000, 5000), with 230 given twice for the first two valves.
                    limits.Add(new TemperatureRange(-20, 100),
                        new[]
                        {   
                            Tuple.Create(230, true),  // Class 150 LW0 (2.1.2a) 
                            Tuple.Create(230, true),  // Class 150 LW (2.1.2a) 
                            Tuple.Create(600, true),  // Class 300 
                            Tuple.Create(1200, true), // Class 600 
                            Tuple.Create(1800, true), // Class 900 
                            Tuple.Create(3000, true), // Class 1500   
                            Tuple.Create(5000, true)  // Class 2500 
                        }
                    );

                    limits.Add(new TemperatureRange(101, 300),
                        new[]
                        {   
                            Tuple.Create(180, true), // Class 150 
                            Tuple.Create(180, true), // Class 300 
                            Tuple.Create(465, true), // Class 600 
                            Tuple.Create(930, true), // Class 900 
                            Tuple.Create(1395, true), // Class 1500   
                            Tuple.Create(2330, true), // Class 2500 
                            Tuple.Create(3880, true) // Class 4500 
                        }
                    );

                    return limits;
                }
            }

            /// <summary>
            /// Seven tuples: four of 230, then three of 600.
            /// </summary>
            protected override Tuple<int, bool>[] ConventionalAlloy20BackpressureLimits
            {
                get
                {
                    return new[]
                    { 
                        Tuple.Create(230, true), // Class 150 LW0 (2.1.2a)
                        Tuple.Create(230, true), // Class 150 LW (2.1.2a)
                        Tuple.Create(230, true), // Class 300 
                        Tuple.Create(230, true), // Class 600 
                        Tuple.Create(600, true), // Class 900 
                        Tuple.Create(600, true), // Class 1500   
                        Tuple.Create(600, true) // Class 2500 or 4500
                    };
                }
            }

            protected override int[] BellowsAlloy20BackpressureLimits
            {
                get { return new[] { 230, 230, 230, 230, 500, 500, 500 }; }
            }

            /// <summary>
            /// Built from literal values alone: 1 and 2 as the first two arguments, flanges 150 and
            /// 150, and center-to-face 4 1/8 and 4 1/2, given as mixed numbers. Every other Sl and
            /// Po entry leads back to this one through its other argument.
            /// </summary>
            internal static readonly ValveAndFlange Sl1 = new ValveAndFlange(
                1,
                2,
                150, // inletFlange
                150, // outletFlange
                RationalNumber.MixedNumber(4, 1, 8), // inletCenterToFace
                RationalNumber.MixedNumber(4, 1, 2), // outletCenterToFace
                false // isLightWeight
                );
            /// <summary>
            /// Each later entry names an earlier one as other, passes values for a few parameters
            /// and null for the rest; Sl2 passes only inletFlange 300. Static field initializers
            /// run in textual order, so an entry must be declared below the one it names. If Sl2
            /// were moved above Sl1, it would receive null as other.
            /// </summary>
            internal static readonly ValveAndFlange Sl2 = new ValveAndFlange(
                Sl1, // other
                null, // inletSize
                null, // outletSize
                300, // inletFlange
                null, // outletFlange
                null, // inletCenterToFace
                null, // outletCenterToFace
                null // isLightWeight
                );
            /// <summary>
            /// Names Sl2 as other and passes only isLightWeight true; it is the sole entry that
            /// sets this flag to true.
            /// </summary>
            internal static readonly ValveAndFlange Sl2Lw = new ValveAndFlange(
                Sl2, // other
                null, // inletSize
                null, // outletSize
                null, // inletFlange
                null, // outletFlange
                null, // inletCenterToFace
                null, // outletCenterToFace
                true // isLightWeight
                );
            /// <summary>
            /// Names Sl2 as other and passes only inletFlange 600.
            /// </summary>
            internal static readonly ValveAndFlange Sl3 = new ValveAndFlange(
                Sl2, // other
                null, // inletSize
                null, // outletSize
                600, // inletFlange
                null, // outletFlange
                null, // inletCenterToFace
                null, // outletCenterToFace
                null // isLightWeight
                );
            /// <summary>
            /// Passes inletSize 1 1/2, flanges 900 and 300, and outletCenterToFace 5 1/2 on top of
            /// Sl3.
            /// </summary>
            internal static readonly ValveAndFlange Sl4 = new ValveAndFlange(
                Sl3, // other
                RationalNumber.MixedNumber(1, 1, 2), // inletSize
                null, // outletSize
                900, // inletFlange
                300, // outletFlange
                null, // inletCenterToFace
                RationalNumber.MixedNumber(5, 1, 2), // outletCenterToFace
                null // isLightWeight
                );
            /// <summary>
            /// Names Sl4 as other and passes only inletFlange 1500.
            /// </summary>
            internal static readonly ValveAndFlange Sl5 = new ValveAndFlange(
                Sl4, // other
                null, // inletSize
                null, // outletSize
                1500, // inletFlange
                null, // outletFlange
                null, // inletCenterToFace
                null, // outletCenterToFace
                null // isLightWeight
                );
            /// <summary>
            /// Passes plain integers 3 and 7 for outletSize and outletCenterToFace, and 5 1/2 for
            /// inletCenterToFace, with inletFlange 2500.
            /// </summary>
            internal static readonly ValveAndFlange Sl6 = new ValveAndFlange(
                Sl5, // other
                null, // inletSize
                3, // outletSize
                2500, // inletFlange
                null, // outletFlange
                RationalNumber.MixedNumber(5, 1, 2), // inletCenterToFace
                7, // outletCenterToFace
                null // isLightWeight
                );

            /// <summary>
            /// Takes Sl1's value. Po2S through Po6S then step the inlet flange through 300, 600,
            /// 900, 1500 and 2500.
            /// </summary>
            internal static readonly ValveAndFlange Po1S = Sl1;
            /// <summary>
            /// Unlike Sl2, which also names its predecessor and sets inletFlange 300, this entry
            /// also passes an inletCenterToFace of 4 3/8.
            /// </summary>
            internal static readonly ValveAndFlange Po2S = new ValveAndFlange(
                Po1S, // other
                null, // inletSize
                null, // outletSize
                300, // inletFlange
                null, // outletFlange
                RationalNumber.MixedNumber(4, 3, 8), // inletCenterToFace
                null, // outletCenterToFace
                null // isLightWeight
                );
            internal static readonly ValveAndFlange Po3S = new ValveAndFlange(
                Po2S, // other
                null, // inletSize
                null, // outletSize
                600, // inletFlange
                null, // outletFlange
                null, // inletCenterToFace
                null, // outletCenterToFace
                null // isLightWeight
                );
            /// <summary>
            /// Passes flanges 900 and 300 with center-to-face values of 4 15/16 and 4 3/4.
            /// </summary>
            internal static readonly ValveAndFlange Po4S = new ValveAndFlange(
                Po3S, // other
                null, // inletSize
                null, // outletSize
                900, // inletFlange
                300, // outletFlange
                RationalNumber.MixedNumber(4, 15, 16), // inletCenterToFace
                RationalNumber.MixedNumber(4, 3, 4), // outletCenterToFace
                null // isLightWeight
                );
            internal static readonly ValveAndFlange Po5S = new ValveAndFlange(
                Po4S, // other
                null, // inletSize
                null, // outletSize
                1500, // inletFlange
                null, // outletFlange
                null, // inletCenterToFace
                null, // outletCenterToFace
                null // isLightWeight
                );
            internal static readonly ValveAndFlange Po6S = new ValveAndFlange(
                Po5S, // other
                null, // inletSize
                null, // outletSize
                2500, // inletFlange
                null, // outletFlange
                null, // inletCenterToFace
                null, // outletCenterToFace
                null // isLightWeight
                );

            /// <summary>
            /// The B series starts from Po1S but passes inletSize 1 1/2 and both center-to-face
            /// values. Po2B through Po6B then repeat the S series' flange steps.
            /// </summary>
            internal static readonly ValveAndFlange Po1B = new ValveAndFlange(
                Po1S, // other
                RationalNumber.MixedNumber(1, 1, 2), // inletSize
                null, // outletSize
                null, // inletFlange
                null, // outletFlange
                RationalNumber.MixedNumber(4, 7, 8), // inletCenterToFace
                RationalNumber.MixedNumber(4, 3, 4), // outletCenterToFace
                null // isLightWeight
                );
            internal static readonly ValveAndFlange Po2B = new ValveAndFlange(
                Po1B, // other
                null, // inletSize
                null, // outletSize
                300, // inletFlange
                null, // outletFlange
                null, // inletCenterToFace
                null, // outletCenterToFace
                null // isLightWeight
                );
            internal static readonly ValveAndFlange Po3B = new ValveAndFlange(
                Po2B, // other
                null, // inletSize
                null, // outletSize
                600, // inletFlange
                null, // outletFlange
                null, // inletCenterToFace
                null, // outletCenterToFace
                null // isLightWeight
                );
            /// <summary>
            /// Passes flanges 900 and 300 with center-to-face values of 5 7/8 and 5 1/2, larger
            /// than the 4 15/16 and 4 3/4 given for Po4S.
            /// </summary>
            internal static readonly ValveAndFlange Po4B = new ValveAndFlange(
                Po3B, // other
                null, // inletSize
                null, // outletSize
                900, // inletFlange
                300, // outletFlange
                RationalNumber.MixedNumber(5, 7, 8), // inletCenterToFace
                RationalNumber.MixedNumber(5, 1, 2), // outletCenterToFace
                null // isLightWeight
                );
            internal static readonly ValveAndFlange Po5B = new ValveAndFlange(
                Po4B, // other
                null, // inletSize
                null, // outletSize
                1500, // inletFlange
                null, // outletFlange
                null, // inletCenterToFace
                null, // outletCenterToFace
                null // isLightWeight
                );
            internal static readonly ValveAndFlange Po6B = new ValveAndFlange(
                Po5B, // other
                null, // inletSize
                null, // outletSize
                2500, // inletFlange
                null, // outletFlange
                null, // inletCenterToFace
                null, // outletCenterToFace
                null // isLightWeight
                );

            /// <summary>
            /// Twelve entries: the six S entries, then the six B entries.
            /// </summary>
            internal override ValveAndFlange[] PoValveAndFlanges
            {
                get { return new[] { Po1S, Po2S, Po3S, Po4S, Po5S, Po6S, Po1B, Po2B, Po3B, Po4B, Po5B, Po6B }; }
            }

            internal override int[] PoSetIndices
            {
                // One value for each position of PoValveAndFlanges. The S and B entries at the
                // same step share a value; for example, Po4S at position 3 and Po4B at position 9
                // both give 3.
                get { return new[] { 0, 1, 2, 3, 4, 5, 0, 1, 2, 3, 4, 5 }; }
            }

            internal override int[] PoBackIndices
            {
                // Also one value per position. Positions 0-2 and 6-8 (inlet flanges 150, 300 and
                // 600) give 0, and positions 3-5 and 9-11 (900, 1500 and 2500) give 1.
                get { return new[] { 0, 0, 0, 1, 1, 1, 0, 0, 0, 1, 1, 1 }; }
            }
        }

        /// <summary>
        /// Overrides nothing, so every table and valve list it returns is the same as DBuilder's.
        /// </summary>
        internal class EBuilder : DBuilder
        {
            public EBuilder(ApiTables parent) : base(parent) { }
        }

        internal partial class FBuilder : Node1Builder
        {
            /// <summary>
            /// Derives directly from Node1Builder rather than from DBuilder, passing false to the
            /// base constructor. It therefore inherits none of DBuilder's overrides.
            /// </summary>
            public FBuilder(ApiTables parent) : base(parent, false) { }

            protected override ValveAndFlange[] SlCarbonSteelVafs
            {
                // Seven entries like DBuilder's list, but without Sl2Lw and ending with Sl7.
                get { return new[] { Sl1, Sl2, Sl3, Sl4, Sl5, Sl6, Sl7 }; }
            }
        }
    }
}
