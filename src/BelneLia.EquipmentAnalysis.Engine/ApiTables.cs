/*
 * Builds and searches a tree of valve sizing limits keyed by designation, then PSV type, then
 * valve material. Each leaf pairs set pressure limits per relieving temperature range (A3 → A4)
 * with back pressure limits (B3), both keyed by valve and flange combination. Subclasses supply
 * the raw numbers through the abstract table getters and one Node1Builder per designation;
 * Node3Builder pairs each valve list with its limit lists by position, and PilotOperatedBuilder
 * picks pilot operated limits out of shared per-material tables by index. Data assembles the tree
 * on first read and keeps it. FindOrifices walks that tree, applies each condition given and
 * returns matching valves with one constraint per qualifying temperature range; the legacy method
 * wraps the search and stores its first hit in properties.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using BelneLia.EquipmentAnalysis.Infrastructure;
using BelneLia.EquipmentAnalysis.Resources;

namespace BelneLia.EquipmentAnalysis.Engine
{
    /// <summary>
    /// Provides access to the API 526 valve sizing tables, filtered by valve designation, valve type, material,
    /// set pressure, back pressure, relieving temperature, size, and flange ratings.
    /// </summary>
    public abstract class ApiTables
    {
        /// <summary>
        /// Maps a temperature range to the limits of a valve list, held in the same order as that
        /// list, so the limit at position i belongs to the valve at position i.
        /// </summary>
        internal class NodeA3Values : Dictionary<TemperatureRange, System.Tuple<Int32, Boolean>[]>
        {
            /// <summary>
            /// Hides Dictionary.Add with a params overload so a collection initializer can write a
            /// range followed by its limits inline, as { range, a, b, c }; adding the same range
            /// twice still throws, as with any Dictionary.
            /// </summary>
            internal new void Add(TemperatureRange range, params Tuple<Int32, Boolean>[] limits)
            {
                base.Add(range, limits);
            }
        }

        /// <summary>
        /// Creates the last three nodes of the design tree: 'restricts to' A3, 'set pressure equal to or above' A4,
        /// and B3 'backpressure equal to or above'.
        /// </summary>
        internal static class Node3Builder
        {
            /// <summary>
            /// The same valve list is paired with the set pressure limits of every temperature
            /// range and with the back pressure limits, so position i of each limit list always
            /// refers to vafs[i].
            /// </summary>
            internal static Node3 Create(IReadOnlyList<ValveAndFlange> vafs,
                                           NodeA3Values setPressureLimits,
                                           IReadOnlyList<Tuple<Int32, Boolean>> backpressureLimits)
            {
                return new Node3(CreateA3(vafs, setPressureLimits), CreateB3(vafs, backpressureLimits));
            }

            /// <summary>
            /// Every temperature range gets its own NodeA4 over the same valves, so one valve can
            /// carry a different set pressure limit per range; an empty setPressureLimits gives an
            /// empty A3, and a search then finds no constraint for that material.
            /// </summary>
            internal static NodeA3 CreateA3(IReadOnlyList<ValveAndFlange> vafs, NodeA3Values setPressureLimits)
            {
                var nodeA3 = new NodeA3();
                foreach (var p in setPressureLimits)
                    nodeA3.Add(p.Key, CreateA4(vafs, p.Value));
                return nodeA3;
            }

            private static NodeA4 CreateA4(IReadOnlyList<ValveAndFlange> vafs, IReadOnlyList<Tuple<Int32, Boolean>> values)
            {
                var node = new NodeA4();
                AddValues(vafs, values, node);
                return node;
            }

            internal static NodeB3 CreateB3(IReadOnlyList<ValveAndFlange> vafs, IReadOnlyList<Tuple<Int32, Boolean>> values)
            {
                var node = new NodeB3();
                AddValues(vafs, values, node);
                return node;
            }

            /// <summary>
            /// Pairs by position and stops at the shorter list: with four valves and three limits
            /// the fourth valve is left out of the node, so it cannot be found through that node. A
            /// valve listed twice makes Dictionary.Add throw, because ValveAndFlange compares by
            /// value.
            /// </summary>
            private static void AddValues(IReadOnlyList<ValveAndFlange> vafs, IReadOnlyList<Tuple<Int32, Boolean>> values, IDictionary<ValveAndFlange, Tuple<Int32, Boolean>> node)
            {
                var count = Math.Min(vafs.Count, values.Count);
                for (var i = 0; i < count; i++)
                    node.Add(vafs[i], values[i]);
            }
        }

        /// <summary>
        /// Creates the pilot operated nodes for the Carbon steel, Austenitic, Nickel-Copper, and Alloy 20 materials
        /// from shared valve and flange lists and indices into the set pressure and back pressure tables.
        /// </summary>
        protected class PilotOperatedBuilder
        {
            /// <summary>
            /// Valve list of the pilot operated node; position j here lines up with position j of
            /// both index lists.
            /// </summary>
            private readonly IReadOnlyList<ValveAndFlange> _vafs;
            /// <summary>
            /// For each valve, the column taken from every temperature row of the parent's set
            /// pressure tables.
            /// </summary>
            private readonly IReadOnlyList<Int32> _setIndices;
            /// <summary>
            /// For each valve, the entry taken from the parent's back pressure tables.
            /// </summary>
            private readonly IReadOnlyList<Int32> _backIndices;
            /// <summary>
            /// When set, Nickel-Copper leaves out valves whose inlet flange rating is above 900,
            /// both from its valve list and from its extracted limits, so the two stay aligned.
            /// </summary>
            private readonly Boolean _isNiCuVafListRestricted;

            private PilotOperatedBuilder(IReadOnlyList<ValveAndFlange> vafs,
                                         IReadOnlyList<Int32> setIndices,
                                         IReadOnlyList<Int32> backIndices,
                                         Boolean isNiCuVafListRestricted)
            {
                _vafs = vafs;
                _setIndices = setIndices;
                _backIndices = backIndices;
                _isNiCuVafListRestricted = isNiCuVafListRestricted;
            }

            /// <summary>
            /// Pilot operated valves get four materials here; Chrome-moly has no entry, and
            /// Node2.RelevantKeys filters to present keys, so a Chrome-moly search under this PSV
            /// type yields nothing. Nickel-Copper and Alloy 20 both read back pressure from the
            /// non-steel table, and only Nickel-Copper passes true for isNiCu, so its limits drop
            /// the same kind of valves that _GetNiCuVafList drops.
            /// </summary>
            private Node2 Create(ApiTables parent)
            {
                return new Node2
                {
                    {
                        ApiValveMaterial.CarbonSteel,
                        Node3Builder.Create(
                            _vafs,
                            ExtractValues(parent.GetCarbonA4Values(), _setIndices, false),
                            _ConvertIntArray(ExtractValues(parent.GetCarbonB3Values(), _backIndices, false)))
                    },
                    {
                        ApiValveMaterial.Austenitic,
                        Node3Builder.Create(
                            _vafs,
                            ExtractValues(parent.GetAusteniticA4Values(), _setIndices, false),
                            _ConvertIntArray(ExtractValues(parent.GetAusteniticB3Values(), _backIndices, false)))
                    },
                    {
                        ApiValveMaterial.NickelCopper,
                        Node3Builder.Create(
                            _GetNiCuVafList(),
                            ExtractValues(parent.GetNiCuA4Values(), _setIndices, true),
                            _ConvertIntArray(ExtractValues(parent.GetNonSteelB3Values(), _backIndices, true)))
                    },
                    {
                        ApiValveMaterial.Alloy20,
                        Node3Builder.Create(
                            _vafs,
                            ExtractValues(parent.GetAlloy20A4Values(), _setIndices, false),
                            _ConvertIntArray(ExtractValues(parent.GetNonSteelB3Values(), _backIndices, false)))
                    },
                };
            }

            /// <summary>
            /// Returns the shared list itself when no restriction applies; otherwise a new list
            /// that keeps the order and only valves rated 900 or lower at the inlet, so ratings
            /// 300, 900 and 1500 keep the first two.
            /// </summary>
            private IReadOnlyList<ValveAndFlange> _GetNiCuVafList()
            {
                if (!_isNiCuVafListRestricted)
                    return _vafs;

                var vafs = new List<ValveAndFlange>();
                foreach (var vaf in _vafs)
                {
                    if (vaf.InletFlange <= 900)
                        vafs.Add(vaf);
                }
                return vafs;
            }

            /// <summary>
            /// Walks the valves by position j, reads the table entry at indices[j] and collects it
            /// in valve order. In the restricted Nickel-Copper case a valve above 900 is skipped so
            /// the result matches _GetNiCuVafList; an index at or past the end of the table adds
            /// nothing. Each index reads _vafs[j], so indices must be no longer than the valve
            /// list.
            /// </summary>
            private Int32[] ExtractValues(IReadOnlyList<Int32> values, IReadOnlyList<Int32> indices, Boolean isNiCu)
            {
                var result = new List<Int32>();
                for (var j = 0; j < indices.Count; j++)
                {
                    var vaf = _vafs[j];
                    if (isNiCu && _isNiCuVafListRestricted && vaf.InletFlange > 900)
                        continue;
                    var i = indices[j];
                    if (i < values.Count)
                        result.Add(values[i]);
                }
                return result.ToArray();
            }

            /// <summary>
            /// Same walk as the Int32 version, but keeps only the limit of each tuple and sets its
            /// flag to true whatever the table held.
            /// </summary>
            private Tuple<Int32, Boolean>[] ExtractValues(IReadOnlyList<Tuple<Int32, Boolean>> values, IReadOnlyList<Int32> indices, Boolean isNiCu)
            {
                var result = new List<Tuple<Int32, Boolean>>();
                for (var j = 0; j < indices.Count; j++)
                {
                    var vaf = _vafs[j];
                    if (isNiCu && _isNiCuVafListRestricted && vaf.InletFlange > 900)
                        continue;
                    var i = indices[j];
                    if (i < values.Count)
                        result.Add(new Tuple<Int32, Boolean>(values[i].Item1, true));
                }
                return result.ToArray();
            }

            /// <summary>
            /// Applies the index extraction to the limit row of every temperature range and keeps
            /// the ranges unchanged.
            /// </summary>
            private NodeA3Values ExtractValues(NodeA3Values values, IReadOnlyList<Int32> indices, Boolean isNiCu)
            {
                var result = new NodeA3Values();
                foreach (var value in values)
                    result.Add(value.Key, ExtractValues(value.Value, indices, isNiCu));
                return result;
            }

            /// <summary>
            /// Entry point used by Node1Builder; the builder instance lives only for this one
            /// construction and is not kept.
            /// </summary>
            internal static Node2 Create(ApiTables parent, IReadOnlyList<ValveAndFlange> vafs, IReadOnlyList<Int32> setIndices, IReadOnlyList<Int32> backIndices, Boolean isNiCuVafListRestricted)
            {
                return new PilotOperatedBuilder(vafs, setIndices, backIndices, isNiCuVafListRestricted).Create(parent);
            }

            /// <summary>
            /// Wraps every plain back pressure limit in a tuple flagged true so it fits the value
            /// shape of NodeB3; an empty array gives an empty result.
            /// </summary>
            protected Tuple<Int32, Boolean>[] _ConvertIntArray(Int32[] array)
            {
                var result = new Tuple<Int32, Boolean>[array.Length];
                for (var j = 0; j < array.Length; j++)
                    result[j] = Tuple.Create<Int32, Boolean>(array[j], true);
                return result;
            }
        }

        /// <summary>
        /// Provides the conventional, bellows, and pilot operated nodes of one valve designation for the
        /// Carbon steel, Chrome-moly, Austenitic, Nickel-Copper, and Alloy 20 materials.
        /// </summary>
        internal abstract class Node1Builder
        {
            /// <summary>
            /// Owner of the shared material tables that pilot operated limits are extracted from.
            /// </summary>
            protected ApiTables _parent;
            protected Boolean _isNiCuPilotVafListRestricted;
            /// <summary>
            /// Cache of the pilot operated node, filled on the first read of
            /// PilotOperatedEncapsulated.
            /// </summary>
            private Node2 _pilotOperatedEncapsulated;

            /// <summary>
            /// Each material has a valve list, set pressure limits per temperature range in the
            /// order of that list, and back pressure limits; conventional limits carry their own
            /// flag, bellows limits are plain values flagged true when converted.
            /// </summary>
            protected abstract ValveAndFlange[] SlCarbonSteelVafs { get; }
            protected abstract NodeA3Values SlCarbonSteelSetPressureLimits { get; }
            protected abstract Tuple<Int32, Boolean>[] ConventionalCarbonSteelBackpressureLimits { get; }
            protected abstract Int32[] BellowsCarbonSteelBackpressureLimits { get; }

            protected abstract ValveAndFlange[] SlChromeMolyVafs { get; }
            protected abstract NodeA3Values SlChromeMolySetPressureLimits { get; }
            protected abstract Tuple<Int32, Boolean>[] ConventionalChromeMolyBackpressureLimits { get; }
            protected abstract Int32[] BellowsChromeMolyBackpressureLimits { get; }

            protected abstract ValveAndFlange[] SlAusteniticVafs { get; }
            protected abstract NodeA3Values SlAusteniticSetPressureLimits { get; }
            protected abstract Tuple<Int32, Boolean>[] ConventionalAusteniticBackpressureLimits { get; }
            protected abstract Int32[] BellowsAusteniticBackpressureLimits { get; }

            protected abstract ValveAndFlange[] SlNiCuVafs { get; }
            protected abstract NodeA3Values SlNiCuSetPressureLimits { get; }
            protected abstract Tuple<Int32, Boolean>[] ConventionalNiCuBackpressureLimits { get; }
            protected abstract Int32[] BellowsNiCuBackpressureLimits { get; }

            protected abstract ValveAndFlange[] SlAlloy20Vafs { get; }
            protected abstract NodeA3Values SlAlloy20SetPressureLimits { get; }
            protected abstract Tuple<Int32, Boolean>[] ConventionalAlloy20BackpressureLimits { get; }
            protected abstract Int32[] BellowsAlloy20BackpressureLimits { get; }

            /// <summary>
            /// Pilot operated valve list and, per valve, an index into the parent's set pressure
            /// tables and one into its back pressure tables.
            /// </summary>
            internal abstract ValveAndFlange[] PoValveAndFlanges { get; }
            internal abstract Int32[] PoSetIndices { get; }
            internal abstract Int32[] PoBackIndices { get; }

            protected Node1Builder(ApiTables parent, Boolean isNiCuPilotVafListRestricted = false)
            {
                _parent = parent;
                _isNiCuPilotVafListRestricted = isNiCuPilotVafListRestricted;
            }

            protected Int32 ChromeMolyMinTemperature => 451;

            /// <summary>
            /// Conventional and bellows nodes of a material share valves and set pressure limits
            /// and differ only in back pressure limits. These properties build a new Node3 on every
            /// read; only the pilot operated node is cached here.
            /// </summary>
            protected Node3 ConventionalCarbonSteel => Node3Builder.Create(
                SlCarbonSteelVafs,
                SlCarbonSteelSetPressureLimits,
                ConventionalCarbonSteelBackpressureLimits);

            protected Node3 ConventionalChromeMoly => Node3Builder.Create(
                SlChromeMolyVafs,
                SlChromeMolySetPressureLimits,
                ConventionalChromeMolyBackpressureLimits);

            protected Node3 ConventionalAustenitic => Node3Builder.Create(
                SlAusteniticVafs,
                SlAusteniticSetPressureLimits,
                ConventionalAusteniticBackpressureLimits);

            protected Node3 ConventionalNiCu => Node3Builder.Create(
                SlNiCuVafs,
                SlNiCuSetPressureLimits,
                ConventionalNiCuBackpressureLimits);

            protected Node3 ConventionalAlloy20 => Node3Builder.Create(
                SlAlloy20Vafs,
                SlAlloy20SetPressureLimits,
                ConventionalAlloy20BackpressureLimits);

            /// <summary>
            /// Bellows back pressure comes as plain integers, turned into tuples flagged true
            /// before being paired with the valves.
            /// </summary>
            protected Node3 BellowsCarbonSteel => Node3Builder.Create(
                SlCarbonSteelVafs,
                SlCarbonSteelSetPressureLimits,
                _ConvertIntArray(BellowsCarbonSteelBackpressureLimits));

            protected Node3 BellowsChromeMoly => Node3Builder.Create(
                SlChromeMolyVafs,
                SlChromeMolySetPressureLimits,
                _ConvertIntArray(BellowsChromeMolyBackpressureLimits));

            protected Node3 BellowsAustenitic => Node3Builder.Create(
                SlAusteniticVafs,
                SlAusteniticSetPressureLimits,
                _ConvertIntArray(BellowsAusteniticBackpressureLimits));

            protected Node3 BellowsNiCu => Node3Builder.Create(
                SlNiCuVafs,
                SlNiCuSetPressureLimits,
                _ConvertIntArray(BellowsNiCuBackpressureLimits));

            protected Node3 BellowsAlloy20 => Node3Builder.Create(
                SlAlloy20Vafs,
                SlAlloy20SetPressureLimits,
                _ConvertIntArray(BellowsAlloy20BackpressureLimits));

            protected Tuple<Int32, Boolean>[] _ConvertIntArray(Int32[] array)
            {
                var result = new Tuple<Int32, Boolean>[array.Length];
                for (var j = 0; j < array.Length; j++)
                    result[j] = Tuple.Create<Int32, Boolean>(array[j], true);
                return result;
            }

            /// <summary>
            /// Lists five materials, Chrome-moly included, and builds a new Node2 on each read.
            /// </summary>
            protected Node2 Conventional => new Node2
            {
                { ApiValveMaterial.CarbonSteel, ConventionalCarbonSteel },
                { ApiValveMaterial.ChromeMoly, ConventionalChromeMoly },
                { ApiValveMaterial.Austenitic, ConventionalAustenitic },
                { ApiValveMaterial.NickelCopper, ConventionalNiCu },
                { ApiValveMaterial.Alloy20, ConventionalAlloy20 },
            };

            protected Node2 Bellows => new Node2
            {
                { ApiValveMaterial.CarbonSteel, BellowsCarbonSteel },
                { ApiValveMaterial.ChromeMoly, BellowsChromeMoly },
                { ApiValveMaterial.Austenitic, BellowsAustenitic },
                { ApiValveMaterial.NickelCopper, BellowsNiCu },
                { ApiValveMaterial.Alloy20, BellowsAlloy20 },
            };

            /// <summary>
            /// Built on the first read and reused afterwards for the same builder instance.
            /// </summary>
            protected Node2 PilotOperatedEncapsulated
            {
                get
                {
                    if (_pilotOperatedEncapsulated == null)
                    {
                        _pilotOperatedEncapsulated = PilotOperatedBuilder.Create(
                            _parent, PoValveAndFlanges, PoSetIndices, PoBackIndices, _isNiCuPilotVafListRestricted);
                    }
                    return _pilotOperatedEncapsulated;
                }
            }

            /// <summary>
            /// Virtual so a designation can supply another pilot operated node; the default returns
            /// the cached one.
            /// </summary>
            internal virtual Node2 PilotOperated => PilotOperatedEncapsulated;

            /// <summary>
            /// Virtual so a designation can change which PSV types it offers; each read builds
            /// fresh conventional and bellows nodes.
            /// </summary>
            internal virtual Node1 Data => new Node1
            {
                { PsvType.Conventional, Conventional },
                { PsvType.Bellows, Bellows },
                { PsvType.PilotOperated, PilotOperated },
            };
        }

        internal class Node0 : Dictionary<ApiDesignation, Node1>
        {
            internal IEnumerable<ApiDesignation> RelevantKeys(ApiDesignation? designation)
            {
                // A given designation is returned as it is, without checking that it is a key;
                // null gives every designation in the dictionary.
                return designation.HasValue ? new ApiDesignation[] { designation.Value } : Keys;
            }
        }

        internal class Node1 : Dictionary<PsvType, Node2>
        {
            /// <summary>
            /// Friend function to filter for the keys used appropriate for the given circumstances.
            /// </summary>
            /// <returns>The given PSV type if any, otherwise all keys.</returns>
            internal IEnumerable<PsvType> RelevantKeys(PsvType? psvType)
            {
                // Unlike Node2, the given type is returned without checking that it is a key.
                return psvType.HasValue ? new PsvType[] { psvType.Value } : Keys;
            }
        }

        internal class Node2 : Dictionary<ApiValveMaterial, Node3>
        {
            /// <summary>
            /// Friend function to filter for the keys used appropriate for the given circumstances.
            /// </summary>
            /// <returns>The given valve material if any, otherwise all keys.</returns>
            internal IEnumerable<ApiValveMaterial> RelevantKeys(ApiValveMaterial? valveMaterial)
            {
                // Filters the existing keys instead of returning the given value, so a material
                // absent here, such as Chrome-moly under pilot operated, yields no keys rather
                // than a lookup of a missing key.
                return valveMaterial.HasValue ? Keys.Where(k => k == valveMaterial.Value) : Keys;
            }
        }

        /// <summary>
        /// Leaf of the tree: A3 holds set pressure limits per temperature range and B3 holds back
        /// pressure limits, each keyed by valve and flange.
        /// </summary>
        internal class Node3
        {
            internal readonly NodeA3 A3;
            internal readonly NodeB3 B3;

            internal Node3(NodeA3 a3, NodeB3 b3)
            {
                A3 = a3;
                B3 = b3;
            }

            /// <summary>
            /// Drops one valve from every temperature range and from the back pressure table;
            /// Dictionary.Remove ignores a valve that is not present.
            /// </summary>
            internal void Remove(ValveAndFlange vaf)
            {
                foreach (var p in A3)
                    p.Value.Remove(vaf);
                B3.Remove(vaf);
            }
        }

        ///<summary>Internal structure provides a pressure table temperature range in Fahrenheit.</summary>
        internal struct TemperatureRange
        {
            /// <summary>
            /// Whole-degree bounds as given; FindOrifices copies them into each constraint.
            /// </summary>
            internal readonly int Min;
            internal readonly int Max;
            /// <summary>
            /// Half a degree outside Min and Max, so ranges with adjacent integer bounds meet
            /// without a gap; GetInF(double) caches these values.
            /// </summary>
            readonly Temperature _min, _max;

            internal TemperatureRange(int min, int max)
            {
                Min = min;
                _min = Quantities.GetInF(min - 0.5);
                Max = max;
                _max = Quantities.GetInF(max + 0.5);
            }

            /// <summary>
            /// Reads the number as degrees Fahrenheit.
            /// </summary>
            internal bool IsInRange(double t) => IsInRange(new Temperature(t, Resources.Units.F));

            /// <summary>
            /// Open at the bottom, closed at the top: for ranges -20..100 and 101..200, 100.5 °F
            /// falls in the first (at most 100.5) and 100.6 °F in the second (above 100.5), so each
            /// temperature matches exactly one of the two; -20.5 °F itself lies outside the first.
            /// </summary>
            internal bool IsInRange(Temperature t) => (t > _min) && (t <= _max);

            /// <summary>
            /// Combines only the integer bounds; -20..100 gives (-340 + 2300) % 65536 = 1960, and a
            /// negative sum keeps its sign under %.
            /// </summary>
            public override int GetHashCode() => (17 * Min + 23 * Max) % 65536;
        }

        internal class NodeA3 : Dictionary<TemperatureRange, NodeA4>
        {
            internal IEnumerable<TemperatureRange> RelevantKeys(Temperature reliefTemperature)
            {
                // A null temperature keeps every range; otherwise only ranges containing it, which
                // for non-overlapping ranges is at most one.
                return (reliefTemperature != null) ?
                    this.Where(p => p.Key.IsInRange(reliefTemperature)).Select(p => p.Key) : Keys;
            }
        }

        internal class NodeA4 : Dictionary<ValveAndFlange, Tuple<int, bool>>
        {
            internal IEnumerable<ValveAndFlange> RelevantKeys(Pressure setPressure)
            {
                // Keeps valves whose set pressure limit, read as psig, is at least the given set
                // pressure; null keeps all.
                return (setPressure != null) ?
                    this.Where(p => Quantities.GetInPsig(p.Value.Item1) >= setPressure).Select(p => p.Key) : Keys;
            }
        }

        /// <summary>
        /// Serves as the key of every valve table, so equality and hashing cover all seven fields:
        /// two combinations that differ only in the lightweight flag are different keys.
        /// </summary>
        internal struct ValveAndFlange
        {
            public readonly RationalNumber InletSize, OutletSize;
            public readonly int InletFlange, OutletFlange;
            internal readonly RationalNumber InletCenterToFace, OutletCenterToFace;
            public readonly Boolean IsLightWeight;

            internal ValveAndFlange(RationalNumber inletSize, RationalNumber outletSize,
                             int inletFlange, int outletFlange, RationalNumber inletCenterToFace, RationalNumber outletCenterToFace,
                             Boolean isLightWeight = false)
            {
                InletSize = inletSize;
                OutletSize = outletSize;
                InletFlange = inletFlange;
                OutletFlange = outletFlange;
                InletCenterToFace = inletCenterToFace;
                OutletCenterToFace = outletCenterToFace;
                IsLightWeight = isLightWeight;
            }

            /// <summary>
            /// Copies other and replaces only the fields given, so new ValveAndFlange(v,
            /// isLightWeight: true) yields the same valve marked lightweight.
            /// </summary>
            internal ValveAndFlange(ValveAndFlange other,
                                    RationalNumber? inletSize = null, RationalNumber? outletSize = null,
                                    int? inletFlange = null, int? outletFlange = null,
                                    RationalNumber? inletCenterToFace = null, RationalNumber? outletCenterToFace = null,
                                    Boolean? isLightWeight = null)
                : this()
            {
                InletSize = inletSize ?? other.InletSize;
                OutletSize = outletSize ?? other.OutletSize;
                InletFlange = inletFlange ?? other.InletFlange;
                OutletFlange = outletFlange ?? other.OutletFlange;
                InletCenterToFace = inletCenterToFace ?? other.InletCenterToFace;
                OutletCenterToFace = outletCenterToFace ?? other.OutletCenterToFace;
                IsLightWeight = isLightWeight ?? other.IsLightWeight;
            }

            /// <summary>
            /// Weights the hash of each field by a different prime and adds them, so equal values
            /// always give equal hashes, as Dictionary lookups require.
            /// </summary>
            public override int GetHashCode()
            {
                return ((((((InletSize.GetHashCode() * 17) + (OutletSize.GetHashCode() * 19))
                        + (InletFlange.GetHashCode() * 41)) + (OutletFlange.GetHashCode() * 43))
                        + (InletCenterToFace.GetHashCode() * 59)) + (OutletCenterToFace.GetHashCode() * 61))
                        + (IsLightWeight.GetHashCode() * 79);
            }

            public override Boolean Equals(Object obj)
            {
                // Null and boxed values of any other type compare unequal.
                if (!(obj is ValveAndFlange))
                    return false;
                var that = (ValveAndFlange)obj;
                return InletSize == that.InletSize && OutletSize == that.OutletSize
                    && InletFlange == that.InletFlange && OutletFlange == that.OutletFlange
                    && InletCenterToFace == that.InletCenterToFace && OutletCenterToFace == that.OutletCenterToFace
                    && IsLightWeight == that.IsLightWeight;
            }

            public static bool operator ==(ValveAndFlange lhs, ValveAndFlange rhs)
            {
                // Delegates to Equals, so == compares by value; rhs is boxed because Equals takes
                // Object.
                return lhs.Equals(rhs);
            }

            public static bool operator !=(ValveAndFlange lhs, ValveAndFlange rhs)
            {
                return !(lhs == rhs);
            }

            internal Boolean IsNotExcluded(
                RationalNumber? inletSize, RationalNumber? outletSize, int? inletFlange, int? outletFlange, Boolean? allowLightweight)
            {
                // Each size or flange filter passes when null and otherwise needs exact equality;
                // lightweight valves pass only when allowLightweight is true, so null or false
                // drops them.
                return (!inletSize.HasValue || inletSize.Value == InletSize)
                    && (!outletSize.HasValue || outletSize.Value == OutletSize)
                    && (!inletFlange.HasValue || inletFlange.Value == InletFlange)
                    && (!outletFlange.HasValue || outletFlange.Value == OutletFlange)
                    && (allowLightweight.GetValueOrDefault(false) || !IsLightWeight);
            }


            /// <summary>Displays a ValveAndFlange as a string in the "inlet x outlet / inlet flange x outlet flange" format.</summary>
            /// <returns>A ValveAndFlange as a string in the "inlet x outlet / inlet flange x outlet flange" format.</returns>
            public override String ToString()
            {
                // A star after the inlet rating marks a lightweight flange, so a lightweight 150
                // inlet shows as 150*.
                return InletSize.ToMixedNumberString(RationalNumber.DisplayStyle.Display)
                    + " x " + OutletSize.ToMixedNumberString(RationalNumber.DisplayStyle.Display)
                    + " / " + InletFlange.ToString() + (IsLightWeight ? "*" : "")
                    + " x " + OutletFlange.ToString();
            }
        }

        internal class NodeB3 : Dictionary<ValveAndFlange, Tuple<int, bool>>
        {
            internal IEnumerable<ValveAndFlange> RelevantKeys(Pressure backPressure)
            {
                // Keeps valves whose back pressure limit, read as psig, is at least the given back
                // pressure; null keeps all.
                return (backPressure != null) ?
                    this.Where(p => (backPressure == null) || (backPressure <= Quantities.GetInPsig(p.Value.Item1))).Select(p => p.Key) : Keys;
            }
        }

        /// <summary>
        /// Memoizes Pressure and Temperature objects by raw value, so repeated lookups of the same
        /// table limit return the same instance. The static dictionaries are shared by all
        /// ApiTables instances and keep every distinct value ever requested.
        /// </summary>
        internal static class Quantities
        {
            static readonly Dictionary<Int32, Pressure> Pressures = new Dictionary<Int32, Pressure>();
            static readonly Dictionary<Int32, Temperature> Temperatures = new Dictionary<Int32, Temperature>();
            static readonly Dictionary<double, Temperature> DoubleTemperatures = new Dictionary<double, Temperature>();

            /// <summary>
            /// Table limits are gauge pressures in psi.
            /// </summary>
            internal static Pressure GetInPsig(Int32 p)
            {
                Pressure result;
                if (Pressures.TryGetValue(p, out result))
                    return result;
                result = Pressure.Gauge(p, Resources.Units.psi);
                Pressures.Add(p, result);
                return result;
            }

            internal static Temperature GetInF(Int32 t)
            {
                Temperature result;
                if (Temperatures.TryGetValue(t, out result))
                    return result;
                result = new Temperature(t, Resources.Units.F);
                Temperatures.Add(t, result);
                return result;
            }

            /// <summary>
            /// Separate cache for fractional temperatures such as the half-degree bounds of
            /// TemperatureRange.
            /// </summary>
            internal static Temperature GetInF(double t)
            {
                Temperature result;
                if (DoubleTemperatures.TryGetValue(t, out result))
                    return result;
                result = new Temperature(t, Resources.Units.F);
                DoubleTemperatures.Add(t, result);
                return result;
            }
        }

        #region Data Gathering / Filtering / Sorting

        /// <summary>
        /// Produces the valves and flanges that match the given input conditions.
        /// </summary>
        /// <param name="designation">The API 526 designation: D, E, F, G, H, J, K, L, M, N, P, Q, R, or T.  Optional.</param>
        /// <param name="backpressure">Optional.</param>
        /// <param name="psvType">One of three possible PSV types: PsvType.Conventional, PsvType.Bellows, or PsvType.PilotOperated.</param>
        /// <param name="valveMaterial">One of the possible valve materials.</param>
        /// <param name="reliefTemperature">Optional.</param>
        /// <param name="setPressure">Optional.</param>
        /// <param name="inletSize">In inches.  Optional.</param>
        /// <param name="outletSize">In inches.  Optional.</param>
        /// <param name="inletFlange">Flange rating class.  Optional.</param>
        /// <param name="outletFlange">Flange rating class.  Optional.</param>
        /// <param name="allowLightweight">Determines whether to include lightweight flanges (typically "150*") in the results.</param>
        /// <returns>An IEnumerable containing ValveAndFlange values filtered by those parameters given.</returns>
        public IEnumerable<ApiValveAndFlange> FindOrifices(ApiDesignation? designation = default(ApiDesignation?),
            PsvType? psvType = default(PsvType?), ApiValveMaterial? valveMaterial = default(ApiValveMaterial?),
            Pressure backpressure = null,
            Temperature reliefTemperature = null, Pressure setPressure = null,
            RationalNumber? inletSize = default(RationalNumber?), RationalNumber? outletSize = default(RationalNumber?),
            Int32? inletFlange = default(Int32?), Int32? outletFlange = default(Int32?), Boolean? allowLightweight = default(Boolean?))
        {
            // Only the designations are narrowed here; every other condition is applied in
            // _findOrifice.
            return _findOrifice(Data.RelevantKeys(designation), psvType, valveMaterial, backpressure, reliefTemperature, setPressure, inletSize, outletSize, inletFlange, outletFlange, allowLightweight);
        }

        /// <summary>
        /// Selects designations by orifice area instead of by name, both bounds inclusive: a null
        /// minArea starts from every designation in ApiValveAndFlange.Areas and a null maxArea sets
        /// no upper bound.
        /// </summary>
        public IEnumerable<ApiValveAndFlange> FindOrifices(Area minArea = null, Area maxArea = null,
            PsvType? psvType = default(PsvType?), ApiValveMaterial? valveMaterial = default(ApiValveMaterial?),
            Pressure backpressure = null,
            Temperature reliefTemperature = null, Pressure setPressure = null,
            RationalNumber? inletSize = default(RationalNumber?), RationalNumber? outletSize = default(RationalNumber?),
            Int32? inletFlange = default(Int32?), Int32? outletFlange = default(Int32?), Boolean? allowLightweight = default(Boolean?))
        {
            IEnumerable<ApiDesignation> ds;
            if (minArea == null)
                ds = ApiValveAndFlange.Areas.Keys;
            else
                ds = ApiValveAndFlange.Areas.Where(p => p.Value >= minArea).Select(p => p.Key);
            if (maxArea != null)
            {
                // Deferred filter, evaluated only when _findOrifice enumerates ds.
                ds = ds.Where(d => ApiValveAndFlange.Areas[d] <= maxArea);
            }
            return _findOrifice(ds, psvType, valveMaterial, backpressure, reliefTemperature, setPressure, inletSize, outletSize, inletFlange, outletFlange, allowLightweight);
        }

        /// <summary>
        /// Walks designation, PSV type and material, takes from B3 each valve that tolerates the
        /// back pressure and passes the size, flange and lightweight filters, then adds one
        /// constraint per temperature range whose set pressure limit for that valve is at least the
        /// set pressure.
        /// </summary>
        protected IEnumerable<ApiValveAndFlange> _findOrifice(
            IEnumerable<ApiDesignation> designations, PsvType? psvType, ApiValveMaterial? valveMaterial,
            Pressure backPressure,
            Temperature reliefTemperature, Pressure setPressure,
            RationalNumber? inletSize, RationalNumber? outletSize,
            Int32? inletFlange, Int32? outletFlange, Boolean? allowLightweight)
        {
            var results = new List<ApiValveAndFlange>();

            // Without a set pressure, zero absolute stands in as the lowest pressure, so the
            // comparison below still has a value to test.
            if (setPressure == null)
                setPressure = Pressure.Absolute(0, Resources.UnitTypes.Pressure.InnateUnit);

            foreach (var designation in designations)
            {
                foreach (var currPsvType in Data[designation].RelevantKeys(psvType))
                {
                    foreach (var currValveMaterial in Data[designation][currPsvType].RelevantKeys(valveMaterial))
                    {
                        // Valves are drawn from B3, so a valve missing from B3 is never considered
                        // even if A3 lists it.
                        foreach (var valveAndFlange in Data[designation][currPsvType][currValveMaterial].B3
                            .RelevantKeys(backPressure).Where(v => v.IsNotExcluded(
                                inletSize, outletSize, inletFlange, outletFlange, allowLightweight)))
                        {
                            ApiValveAndFlange props = new ApiValveAndFlange(designation, currPsvType, currValveMaterial, valveAndFlange);

                            // Example: a valve limited to 740 psig for -20..100 °F and 285 psig
                            // for 101..200 °F, at 150 °F and 300 psig, matches only the second
                            // range and fails 300 <= 285, so it gets no constraint and is dropped;
                            // at 300 psig with no relief temperature it passes the first range and
                            // gets one constraint.
                            foreach (var tempRange in Data[designation][currPsvType][currValveMaterial].A3
                                .RelevantKeys(reliefTemperature))
                            {
                                // TryGetValue skips ranges with no limit for this valve, as when
                                // that range's limit list was shorter than the valve list.
                                if (((Data[designation][currPsvType][currValveMaterial].A3[tempRange]
                                        .TryGetValue(valveAndFlange, out Tuple<int, bool> result)))
                                    && (setPressure <= Quantities.GetInPsig(result.Item1)))
                                {
                                    // Each constraint records the range bounds, the set pressure
                                    // limit, the back pressure limit and the flags from A4 and B3;
                                    // the B3 lookup cannot miss, since the valve came from B3.
                                    props.AddConstraint(new ApiOrificeConstraints(
                                        tempRange.Min, tempRange.Max, result.Item1,
                                        Data[designation][currPsvType][currValveMaterial].B3[valveAndFlange].Item1,
                                        result.Item2,
                                        Data[designation][currPsvType][currValveMaterial].B3[valveAndFlange].Item2));
                                }
                            }

                            // Only valves that passed at least one temperature range are returned.
                            if (props.Constraints.Count > 0)
                                results.Add(props);
                        }
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Built on the first read from every designation builder and kept in _data, so later reads
        /// and searches share one tree; each builder's Data is read once, here.
        /// </summary>
        internal Node0 Data
        {
            get
            {
                Node0 result = _data;
                if (result == null)
                {
                    result = new Node0
                    {
                        { ApiDesignation.D, this.D.Data },
                        { ApiDesignation.E, this.E.Data },
                        { ApiDesignation.F, this.F.Data },
                        { ApiDesignation.G, this.G.Data },
                        { ApiDesignation.H, this.H.Data },
                        { ApiDesignation.J, this.J.Data },
                        { ApiDesignation.K, this.K.Data },
                        { ApiDesignation.L, this.L.Data },
                        { ApiDesignation.M, this.M.Data },
                        { ApiDesignation.N, this.N.Data },
                        { ApiDesignation.P, this.P.Data },
                        { ApiDesignation.Q, this.Q.Data },
                        { ApiDesignation.R, this.R.Data },
                        { ApiDesignation.T, this.T.Data },
                    };
                    _data = result;
                }
                return result;
            }
        }

        Node0 _data;

        /// <summary>
        /// Each read calls the subclass factory again; only Data keeps what the builders produce.
        /// </summary>
        internal Node1Builder D => GetDBuilder();

        internal Node1Builder E => GetEBuilder();

        internal Node1Builder F => GetFBuilder();

        internal Node1Builder G => GetGBuilder();

        internal Node1Builder H => GetHBuilder();

        internal Node1Builder J => GetJBuilder();

        internal Node1Builder K => GetKBuilder();

        internal Node1Builder L => GetLBuilder();

        internal Node1Builder M => GetMBuilder();

        internal Node1Builder N => GetNBuilder();

        internal Node1Builder P => GetPBuilder();

        internal Node1Builder Q => GetQBuilder();

        internal Node1Builder R => GetRBuilder();

        internal Node1Builder T => GetTBuilder();

        /// <summary>
        /// Extract the set pressure values for Carbon steel valves for various relieving temperatures.
        /// </summary>
        internal abstract NodeA3Values GetCarbonA4Values();

        /// <summary>
        /// Extract the back pressure values for Carbon steel valves.
        /// </summary>
        internal abstract Int32[] GetCarbonB3Values();

        ///<summary>
        /// Extract the anticipated back pressure values for Austenitic valves.
        /// </summary>
        internal abstract Int32[] GetAusteniticB3Values();

        /// <summary>
        /// Back pressure values that pilot operated Nickel-Copper and Alloy 20 both draw from.
        /// </summary>
        internal abstract Int32[] GetNonSteelB3Values();

        /// <summary>
        /// Set pressure tables per temperature range; pilot operated nodes read each row by column
        /// through PoSetIndices.
        /// </summary>
        internal abstract NodeA3Values GetAusteniticA4Values();

        internal abstract NodeA3Values GetNiCuA4Values();

        internal abstract NodeA3Values GetAlloy20A4Values();

        /// <summary>
        /// Each factory supplies the tables of one designation, and Data calls every one of them
        /// when it builds the tree.
        /// </summary>
        internal abstract Node1Builder GetDBuilder();

        internal abstract Node1Builder GetEBuilder();

        internal abstract Node1Builder GetFBuilder();

        internal abstract Node1Builder GetGBuilder();

        internal abstract Node1Builder GetHBuilder();

        internal abstract Node1Builder GetJBuilder();

        internal abstract Node1Builder GetKBuilder();

        internal abstract Node1Builder GetLBuilder();

        internal abstract Node1Builder GetMBuilder();

        internal abstract Node1Builder GetNBuilder();

        internal abstract Node1Builder GetPBuilder();

        internal abstract Node1Builder GetQBuilder();

        internal abstract Node1Builder GetRBuilder();

        internal abstract Node1Builder GetTBuilder();

        /// <summary>
        /// Determines the possible spring materials given the relieving temperature.
        /// </summary>
        public static IEnumerable<ApiSpringMaterial> ApiSpringMaterials(Temperature reliefTemperature)
        {
            // Bands in °F: below -450 none; from -450 up to but not including -75 only
            // Stainless316; from -75 through 450 two options; above 450 through 1000 only
            // Inconel718; above 1000 none. So -75 falls in the two-material band and 451 gives
            // Inconel718.
            if (reliefTemperature < Quantities.GetInF(-450))
                return new ApiSpringMaterial[] { };
            if (reliefTemperature < Quantities.GetInF(-75))
                return new ApiSpringMaterial[] { ApiSpringMaterial.Stainless316 };
            if (reliefTemperature <= Quantities.GetInF(450))
                return new ApiSpringMaterial[] { ApiSpringMaterial.S629_632, ApiSpringMaterial.M50_17_4PH };
            if (reliefTemperature <= Quantities.GetInF(1000))
                return new ApiSpringMaterial[] { ApiSpringMaterial.Inconel718 };
            return new ApiSpringMaterial[] { };
        }
        #endregion Data Gathering / Filtering / Sorting

        #region Legacy Support

        [Obsolete]
        public Boolean LegacyOrificeDesignate(Double setPressure_psig, Double designTemperature_F, String designation,
            Double totalBackPressure_psig,
            PsvType valveType, ApiValveMaterial valveMaterial,
            Boolean allowLightweight)
        {
            // Enum.TryParse here is case-sensitive and also accepts numeric strings; anything it
            // cannot parse throws ArgumentException.
            if (!Enum.TryParse<ApiDesignation>(designation, out ApiDesignation parsedDesignation))
                throw new ArgumentException("Cannot parse Designation: " + designation);
            var setPressure = Pressure.Gauge(setPressure_psig, Resources.Units.psi);
            var designTemperature = new Temperature(designTemperature_F, Resources.Units.F);
            var totalBackPressure = Pressure.Gauge(totalBackPressure_psig, Resources.Units.psi);
            var result = FindOrifices(designation: parsedDesignation, psvType: valveType, valveMaterial: valveMaterial,
                backpressure: totalBackPressure, reliefTemperature: designTemperature, setPressure: setPressure,
                allowLightweight: allowLightweight).ToList();
            // When nothing matches it returns false and leaves the four Legacy properties as the
            // last successful call set them.
            if (!result.Any())
                return false;
            // The first hit follows search order, which with one designation, type and material is
            // the enumeration order of that B3 table.
            var first = result.First();
            LegacyValveInSize = first.InletSize;
            LegacyValveOutSize = first.OutletSize;
            LegacyValveInRating = first.InletFlange;
            LegacyValveOutRating = first.OutletFlange;
            return true;
        }

        /// <summary>
        /// Output of LegacyOrificeDesignate; it keeps its default value until a call succeeds.
        /// </summary>
        [Obsolete]
        public RationalNumber LegacyValveInSize { get; private set; }

        [Obsolete]
        public RationalNumber LegacyValveOutSize { get; private set; }

        [Obsolete]
        public Int32 LegacyValveInRating { get; private set; }

        [Obsolete]
        public Int32 LegacyValveOutRating { get; private set; }
        #endregion
    }
}
