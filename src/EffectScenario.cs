/*
 * Sets up one lighting scenario on top of LightingTarget. The constructor fills lookup strings and
 * the N, F, f and G tables. BuildLayout assembles the list m of effect groups and their options,
 * and hands it through l.A. LoadEffects registers effect definitions through n, skipping any block
 * whose first id O already holds, then defers to the base. ScheduleSetup registers a delegate that
 * drives the LightingController. SyncFiles writes or removes eleven files in each mod that
 * IsSupported accepts. Four toggle handlers keep linked toggles in m in step, so they need the
 * groups BuildLayout built to still be in m.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Media.Media3D;
using System.Linq;
using System.IO;
using System.Text;
using A;


namespace App.Resources
{
    /// <summary>
    /// Holds one field of its own, controller. Everything else it touches, such as B, E, F, G, I,
    /// m, n, O, M and l, comes from LightingTarget and is assigned or read here.
    /// </summary>
    public class EffectScenario : LightingTarget
    {
        /// <summary>
        /// Built fresh on every Initialize call from this scenario and L. A second Initialize
        /// replaces it, and the scheduled delegate then uses the new one, because the delegate
        /// reads this field each time it runs.
        /// </summary>
        internal LightingController controller;

        /// <summary>
        /// The base constructor runs first with options and context. The body then overwrites B, C
        /// and c, puts new first entries into E and e, and replaces N, F, f and G wholesale, so any
        /// values the base gave those four are discarded.
        /// </summary>
        public EffectScenario(ScenarioOptions options, ScenarioContext context) : base(options, context)
        {
            // B must be set before the two inserts below, because both strings are built from it.
            // BuildLayout later passes B to l.A along with m.
            B = Strings.StringPool.GetString11();
            C = Strings.StringPool.GetString12();
            c = Strings.StringPool.GetString13();
            // Inserting at index 0 puts this entry ahead of anything E already holds. The string
            // is concatenated once here, so changing B afterwards does not change the stored
            // entry.
            E.Insert(0, Strings.StringPool.GetString14() + B + Strings.StringPool.GetString15());
            // Same rule for e: its new first entry is a pool string followed by B, fixed at
            // construction time.
            e.Insert(0, Strings.StringPool.GetString16() + B);
            // IsSupported accepts a mod exactly when its lz is one of these two values. A mod with
            // lz 2 or -1 is therefore filtered out of SyncFiles.
            N = new[]
            {
                0,
                1
            };
            F = new List<string>
            {
                Strings.StringPool.GetString17()
            };
            // Maps a single pool key to a list of nine pool strings. The whole dictionary is
            // rebuilt on every construction.
            f = new Dictionary<string, List<string>>
            {
                {
                    Strings.StringPool.GetString18(),
                    new List<string>
                    {
                        Strings.StringPool.GetString19(),
                        Strings.StringPool.GetString20(),
                        Strings.StringPool.GetString21(),
                        Strings.StringPool.GetString22(),
                        Strings.StringPool.GetString23(),
                        Strings.StringPool.GetString24(),
                        Strings.StringPool.GetString25(),
                        Strings.StringPool.GetString26(),
                        Strings.StringPool.GetString27()
                    }
                }
            };
            G = new Dictionary<float, Point3D>
            {
                {
                    0f,
                    new Point3D(0.0, 0.0, 0.0)
                },
                {
                    0.5f,
                    new Point3D(0.0, 0.0, 0.0)
                },
                {
                    1f,
                    new Point3D(0.0, 0.0, 0.0)
                }
            };
        }

        /// <summary>
        /// Accepts an optional assembly argument but forwards the field M to the base. The
        /// controller it creates is given this scenario and L.
        /// </summary>
        public override bool Initialize(Assembly assembly = null)
        {
            // LoadEffects reads controller.LampKey and the scheduled delegate calls controller, so
            // it is created here before base.Initialize rather than after. The method returns true
            // in every case.
            controller = new LightingController(this, L);
            // M is assigned in this class only by CaptureAssembly, to the assembly running this
            // code. The value the base receives therefore depends on whether that method has
            // already run.
            base.Initialize(M);
            return true;
        }

        /// <summary>
        /// Builds the default group list only when m is null. On a later call the existing list is
        /// kept and just passed through l.A again. Either way, m ends up as whatever l.A returns.
        /// </summary>
        public override void BuildLayout()
        {
            Console.WriteLine(Strings.StringPool.GetString28());
            // Null is the only trigger here. An empty but non-null list skips the whole build and
            // reaches l.A with zero groups.
            if (m == null)
            {
                // Groups are added in the order written, and that becomes the order of m. The
                // toggle handlers find their groups by bm with List.Find, which returns the first
                // match. All 31 bm values here differ, and any new group must keep the four
                // searched ones unique.
                List<EffectGroup> groups = new List<EffectGroup>();
                // One variable is reused for every group. Each Add stores the current object
                // before the variable is pointed at a new one, so the list ends up holding
                // distinct groups.
                EffectGroup group;

                // The first eight groups use Mode4 with Tier16. From the GetString71 group onward,
                // the next eight repeat the same bM values with Mode10 and Tier17, and each of
                // those shares the last bQ entry with its counterpart here. This group's
                // bm, GetString30, is searched for by OnCenterBeamToggleChanged,
                // OnHeadlightSourceToggleChanged and OnCenterSourceToggleChanged.
                group = new EffectGroup(this)
                {
                    bM = Strings.StringPool.GetString29(),
                    bm = Strings.StringPool.GetString30(),
                    bO = GroupMode.Mode4,
                    bn = GroupTier.Tier16,
                    bN = true,
                    bQ = new List<string> { Strings.StringPool.GetString31(), Strings.StringPool.GetString32() }
                };
                // A registers this group's effect ids. The options below carry their own Bu lists
                // of ids, set separately and not derived from this call.
                group.A(new List<EffectId> { EffectId.Effect137, EffectId.Effect138, EffectId.Effect142, EffectId.Effect143 });
                // Three options in order: the linked toggle, a Type1 value starting at 100 with bC
                // 50 and bc 100, and a Type4 value starting at 0 with bC -20 and bc 40.
                group.bo = new List<EffectOption>
                {
                    new EffectOption(this)
                    {
                        // bd hooks this toggle to OnHeadlightToggleChanged. Its BZ, GetString34, is
                        // the text the other three handlers search for, so changing it means
                        // changing them too. All four linked toggles share Bw GetString33, Kind1,
                        // Scope2 and BX GetString35.
                        Bw = Strings.StringPool.GetString33(),
                        BZ = Strings.StringPool.GetString34(),
                        BoolValue = true,
                        BV = EffectOption.OptionKind.Kind1,
                        By = true,
                        Bz = EffectOption.OptionScope.Scope2,
                        BX = Strings.StringPool.GetString35(),
                        Bu = new List<EffectId> { EffectId.Effect137, EffectId.Effect138, EffectId.Effect139, EffectId.Effect142, EffectId.Effect143, EffectId.Effect144 },
                        bd = OnHeadlightToggleChanged
                    },
                    new EffectOption(this)
                    {
                        Bx = Strings.StringPool.GetString36(),
                        BY = Strings.StringPool.GetString37(),
                        BZ = Strings.StringPool.GetString38(),
                        BU = OptionType.Type1,
                        DoubleValue = 100.0,
                        bC = 50.0,
                        bc = 100.0,
                        Bu = new List<EffectId> { EffectId.Effect137, EffectId.Effect138, EffectId.Effect142, EffectId.Effect143 }
                    },
                    new EffectOption(this)
                    {
                        Bx = Strings.StringPool.GetString39(),
                        BY = Strings.StringPool.GetString40(),
                        BZ = Strings.StringPool.GetString41(),
                        BU = OptionType.Type4,
                        DoubleValue = 0.0,
                        bC = -20.0,
                        bc = 40.0,
                        By = true,
                        Bu = new List<EffectId> { EffectId.Effect137, EffectId.Effect138, EffectId.Effect142, EffectId.Effect143 }
                    }
                };
                // Added first, so in the list built here this group sits at index 0.
                groups.Add(group);

                // Second of the eight Mode4 groups. Its one option repeats the first group's Type1
                // settings, but covers only Effect181 and Effect183.
                group = new EffectGroup(this)
                {
                    bM = Strings.StringPool.GetString42(),
                    bm = Strings.StringPool.GetString43(),
                    bO = GroupMode.Mode4,
                    bn = GroupTier.Tier16,
                    bN = true,
                    bQ = new List<string> { Strings.StringPool.GetString44(), Strings.StringPool.GetString45() }
                };
                // These two ids are the pair that LoadEffects registers in its Effect181 block,
                // with s set on Effect183.
                group.A(new List<EffectId> { EffectId.Effect181, EffectId.Effect183 });
                group.bo = new List<EffectOption>
                {
                    new EffectOption(this)
                    {
                        // Bx, BY and BZ reuse the first group's Type1 pool strings, so BZ
                        // GetString38 appears in many groups. The handlers cope with this by
                        // matching BZ only inside a group already found by bm.
                        Bx = Strings.StringPool.GetString36(),
                        BY = Strings.StringPool.GetString37(),
                        BZ = Strings.StringPool.GetString38(),
                        BU = OptionType.Type1,
                        DoubleValue = 100.0,
                        bC = 50.0,
                        bc = 100.0,
                        Bu = new List<EffectId> { EffectId.Effect181, EffectId.Effect183 }
                    }
                };
                groups.Add(group);

                // Third Mode4 group. Its ids pair with the Effect184 block in LoadEffects.
                group = new EffectGroup(this)
                {
                    bM = Strings.StringPool.GetString46(),
                    bm = Strings.StringPool.GetString47(),
                    bO = GroupMode.Mode4,
                    bn = GroupTier.Tier16,
                    bN = true
                };
                group.A(new List<EffectId> { EffectId.Effect184, EffectId.Effect185 });
                group.bQ = new List<string> { Strings.StringPool.GetString48(), Strings.StringPool.GetString49() };
                group.bo = new List<EffectOption>
                {
                    new EffectOption(this)
                    {
                        // Same Type1 option pattern, with DoubleValue 100, bC 50 and bc 100, bound
                        // to Effect184 and Effect185.
                        Bx = Strings.StringPool.GetString36(),
                        BY = Strings.StringPool.GetString37(),
                        BZ = Strings.StringPool.GetString38(),
                        BU = OptionType.Type1,
                        DoubleValue = 100.0,
                        bC = 50.0,
                        bc = 100.0,
                        Bu = new List<EffectId> { EffectId.Effect184, EffectId.Effect185 }
                    }
                };
                groups.Add(group);

                // This group's bm, GetString51, together with the toggle BZ GetString54, is
                // searched for by OnHeadlightToggleChanged,
                // OnHeadlightSourceToggleChanged and OnCenterSourceToggleChanged.
                group = new EffectGroup(this)
                {
                    bM = Strings.StringPool.GetString50(),
                    bm = Strings.StringPool.GetString51(),
                    bO = GroupMode.Mode4,
                    bn = GroupTier.Tier16,
                    bN = true,
                    bQ = new List<string> { Strings.StringPool.GetString52(), Strings.StringPool.GetString53() }
                };
                // LoadEffects registers Effect151 and Effect153 inside its Effect137 block. They
                // are therefore defined only when that block runs, or when O already held
                // Effect137.
                group.A(new List<EffectId> { EffectId.Effect151, EffectId.Effect153 });
                // Two options: the center-beam toggle, and a Type1 value with the shared start of
                // 100 and the span 50 to 100.
                group.bo = new List<EffectOption>
                {
                    new EffectOption(this)
                    {
                        // bd hooks this toggle to OnCenterBeamToggleChanged; its BZ,
                        // GetString54, is a lookup key in the other handlers.
                        Bw = Strings.StringPool.GetString33(),
                        BZ = Strings.StringPool.GetString54(),
                        BoolValue = true,
                        BV = EffectOption.OptionKind.Kind1,
                        By = true,
                        Bz = EffectOption.OptionScope.Scope2,
                        BX = Strings.StringPool.GetString35(),
                        Bu = new List<EffectId> { EffectId.Effect151, EffectId.Effect153 },
                        bd = OnCenterBeamToggleChanged
                    },
                    new EffectOption(this)
                    {
                        Bx = Strings.StringPool.GetString36(),
                        BY = Strings.StringPool.GetString37(),
                        BZ = Strings.StringPool.GetString38(),
                        BU = OptionType.Type1,
                        DoubleValue = 100.0,
                        bC = 50.0,
                        bc = 100.0,
                        Bu = new List<EffectId> { EffectId.Effect151, EffectId.Effect153 }
                    }
                };
                groups.Add(group);

                // Mode4 groups five to eight carry no options. They only register ids through A
                // and set bM, bm, bO, bn, bN and bQ.
                group = new EffectGroup(this)
                {
                    bM = Strings.StringPool.GetString55(),
                    bm = Strings.StringPool.GetString56(),
                    bO = GroupMode.Mode4,
                    bn = GroupTier.Tier16,
                    bN = true,
                    bQ = new List<string> { Strings.StringPool.GetString57(), Strings.StringPool.GetString58() }
                };
                // In LoadEffects, Effect159 and Effect160 each get t from l.A().D() - 1 and U
                // 0.03.
                group.A(new List<EffectId> { EffectId.Effect159, EffectId.Effect160 });
                groups.Add(group);

                group = new EffectGroup(this)
                {
                    bM = Strings.StringPool.GetString59(),
                    bm = Strings.StringPool.GetString60(),
                    bO = GroupMode.Mode4,
                    bn = GroupTier.Tier16,
                    bN = true,
                    bQ = new List<string> { Strings.StringPool.GetString61(), Strings.StringPool.GetString62() }
                };
                // Effect165 and Effect166 are the pair defined in LoadEffects with a fixed t of 5
                // and U 0.03.
                group.A(new List<EffectId> { EffectId.Effect165, EffectId.Effect166 });
                groups.Add(group);

                group = new EffectGroup(this)
                {
                    bM = Strings.StringPool.GetString63(),
                    bm = Strings.StringPool.GetString64(),
                    bO = GroupMode.Mode4,
                    bn = GroupTier.Tier16,
                    bN = true,
                    bQ = new List<string> { Strings.StringPool.GetString65(), Strings.StringPool.GetString66() }
                };
                // Four ids. In LoadEffects, Effect170 is made from Effect169's first entry through
                // Clone rather than from a definition of its own.
                group.A(new List<EffectId> { EffectId.Effect167, EffectId.Effect168, EffectId.Effect169, EffectId.Effect170 });
                groups.Add(group);

                group = new EffectGroup(this)
                {
                    bM = Strings.StringPool.GetString67(),
                    bm = Strings.StringPool.GetString68(),
                    bO = GroupMode.Mode4,
                    bn = GroupTier.Tier16,
                    bN = true,
                    bQ = new List<string> { Strings.StringPool.GetString69(), Strings.StringPool.GetString70() }
                };
                group.A(new List<EffectId> { EffectId.Effect177, EffectId.Effect178 });
                groups.Add(group);

                // This group's bm, GetString71, together with the toggle BZ GetString73, is
                // searched for by OnHeadlightToggleChanged,
                // OnCenterBeamToggleChanged and OnCenterSourceToggleChanged.
                group = new EffectGroup(this)
                {
                    bM = Strings.StringPool.GetString29(),
                    bm = Strings.StringPool.GetString71(),
                    bO = GroupMode.Mode10,
                    bn = GroupTier.Tier17,
                    bN = true,
                    bQ = new List<string> { Strings.StringPool.GetString72(), Strings.StringPool.GetString32() }
                };
                // These ids match the Effect208 block in LoadEffects, where each definition has a
                // single S string and U 0.15 but no T.
                group.A(new List<EffectId> { EffectId.Effect208, EffectId.Effect209, EffectId.Effect211, EffectId.Effect212 });
                // The only option here is the toggle. Unlike the first group, this counterpart has
                // no Type1 value option.
                group.bo = new List<EffectOption>
                {
                    new EffectOption(this)
                    {
                        // bd hooks this toggle to OnHeadlightSourceToggleChanged; its BZ,
                        // GetString73, is a lookup key in the other handlers.
                        Bw = Strings.StringPool.GetString33(),
                        BZ = Strings.StringPool.GetString73(),
                        BoolValue = true,
                        BV = EffectOption.OptionKind.Kind1,
                        By = true,
                        Bz = EffectOption.OptionScope.Scope2,
                        BX = Strings.StringPool.GetString35(),
                        Bu = new List<EffectId> { EffectId.Effect208, EffectId.Effect209, EffectId.Effect211, EffectId.Effect212 },
                        bd = OnHeadlightSourceToggleChanged
                    }
                };
                groups.Add(group);

                // Counterpart of the second Mode4 group, sharing bM GetString42 and the bQ tail
                // GetString45, but with Mode10, Tier17 and no options.
                group = new EffectGroup(this)
                {
                    bM = Strings.StringPool.GetString42(),
                    bm = Strings.StringPool.GetString74(),
                    bO = GroupMode.Mode10,
                    bn = GroupTier.Tier17,
                    bN = true,
                    bQ = new List<string> { Strings.StringPool.GetString75(), Strings.StringPool.GetString45() }
                };
                group.A(new List<EffectId> { EffectId.Effect224, EffectId.Effect226 });
                groups.Add(group);

                // Counterpart of the third Mode4 group, sharing bM GetString46 and the bQ tail
                // GetString49.
                group = new EffectGroup(this)
                {
                    bM = Strings.StringPool.GetString46(),
                    bm = Strings.StringPool.GetString76(),
                    bO = GroupMode.Mode10,
                    bn = GroupTier.Tier17,
                    bN = true,
                    bQ = new List<string> { Strings.StringPool.GetString77(), Strings.StringPool.GetString49() }
                };
                group.A(new List<EffectId> { EffectId.Effect230, EffectId.Effect231 });
                groups.Add(group);

                // This group's bm, GetString78, together with the toggle BZ GetString80, is
                // searched for by OnHeadlightToggleChanged,
                // OnCenterBeamToggleChanged and OnHeadlightSourceToggleChanged.
                group = new EffectGroup(this)
                {
                    bM = Strings.StringPool.GetString50(),
                    bm = Strings.StringPool.GetString78(),
                    bO = GroupMode.Mode10,
                    bn = GroupTier.Tier17,
                    bN = true,
                    bQ = new List<string> { Strings.StringPool.GetString79(), Strings.StringPool.GetString53() }
                };
                // Four ids from the Effect214 block in LoadEffects: two use S GetString195 and two
                // use GetString196, with s set on the second of each pair.
                group.A(new List<EffectId> { EffectId.Effect214, EffectId.Effect215, EffectId.Effect217, EffectId.Effect218 });
                // Like the GetString71 group, this counterpart holds the toggle alone, with no
                // value options.
                group.bo = new List<EffectOption>
                {
                    new EffectOption(this)
                    {
                        // bd hooks this toggle to OnCenterSourceToggleChanged; its BZ,
                        // GetString80, is a lookup key in the other handlers.
                        Bw = Strings.StringPool.GetString33(),
                        BZ = Strings.StringPool.GetString80(),
                        BoolValue = true,
                        BV = EffectOption.OptionKind.Kind1,
                        By = true,
                        Bz = EffectOption.OptionScope.Scope2,
                        BX = Strings.StringPool.GetString35(),
                        Bu = new List<EffectId> { EffectId.Effect214, EffectId.Effect215, EffectId.Effect217, EffectId.Effect218 },
                        bd = OnCenterSourceToggleChanged
                    }
                };
                groups.Add(group);

                // Counterpart of the fifth Mode4 group. Its ids Effect234 and Effect235 get t from
                // l.A().D() - 1 in LoadEffects.
                group = new EffectGroup(this)
                {
                    bM = Strings.StringPool.GetString55(),
                    bm = Strings.StringPool.GetString81(),
                    bO = GroupMode.Mode10,
                    bn = GroupTier.Tier17,
                    bN = true,
                    bQ = new List<string> { Strings.StringPool.GetString82(), Strings.StringPool.GetString58() }
                };
                group.A(new List<EffectId> { EffectId.Effect234, EffectId.Effect235 });
                groups.Add(group);

                // Counterpart of the sixth Mode4 group, sharing bM GetString59 and the bQ tail
                // GetString62.
                group = new EffectGroup(this)
                {
                    bM = Strings.StringPool.GetString59(),
                    bm = Strings.StringPool.GetString83(),
                    bO = GroupMode.Mode10,
                    bn = GroupTier.Tier17,
                    bN = true,
                    bQ = new List<string> { Strings.StringPool.GetString84(), Strings.StringPool.GetString62() }
                };
                group.A(new List<EffectId> { EffectId.Effect237, EffectId.Effect238 });
                groups.Add(group);

                // Counterpart of the seventh Mode4 group. LoadEffects registers Effect239 to
                // Effect242 in two pairs, with s set on the second of each pair.
                group = new EffectGroup(this)
                {
                    bM = Strings.StringPool.GetString63(),
                    bm = Strings.StringPool.GetString85(),
                    bO = GroupMode.Mode10,
                    bn = GroupTier.Tier17,
                    bN = true,
                    bQ = new List<string> { Strings.StringPool.GetString86(), Strings.StringPool.GetString66() }
                };
                group.A(new List<EffectId> { EffectId.Effect239, EffectId.Effect240, EffectId.Effect241, EffectId.Effect242 });
                groups.Add(group);

                // Last of the sixteen paired groups, the counterpart of the GetString67 group.
                group = new EffectGroup(this)
                {
                    bM = Strings.StringPool.GetString67(),
                    bm = Strings.StringPool.GetString87(),
                    bO = GroupMode.Mode10,
                    bn = GroupTier.Tier17,
                    bN = true,
                    bQ = new List<string> { Strings.StringPool.GetString88(), Strings.StringPool.GetString70() }
                };
                group.A(new List<EffectId> { EffectId.Effect249, EffectId.Effect250 });
                groups.Add(group);

                // A Mode5 group reusing bM GetString29 from the first and ninth groups.
                // LoadEffects registers Effect189 and Effect190 on every call, with no ContainsKey
                // guard.
                group = new EffectGroup(this)
                {
                    bM = Strings.StringPool.GetString29(),
                    bm = Strings.StringPool.GetString89(),
                    bO = GroupMode.Mode5,
                    bn = GroupTier.Tier16,
                    bN = true,
                    bQ = new List<string> { Strings.StringPool.GetString90(), Strings.StringPool.GetString32() }
                };
                group.A(new List<EffectId> { EffectId.Effect189, EffectId.Effect190 });
                groups.Add(group);

                // Second Mode5 group. It shares its first bQ entry, GetString90, with the group
                // before it, and ends with GetString53 like the other GetString50 groups.
                group = new EffectGroup(this)
                {
                    bM = Strings.StringPool.GetString50(),
                    bm = Strings.StringPool.GetString91(),
                    bO = GroupMode.Mode5,
                    bn = GroupTier.Tier16,
                    bN = true,
                    bQ = new List<string> { Strings.StringPool.GetString90(), Strings.StringPool.GetString53() }
                };
                // A single id, Effect194, which LoadEffects also registers unguarded on every
                // call.
                group.A(new List<EffectId> { EffectId.Effect194 });
                groups.Add(group);

                // Mode6 group, again with bM GetString29. bM alone therefore does not identify a
                // group here, which is why the handlers search by bm.
                group = new EffectGroup(this)
                {
                    bM = Strings.StringPool.GetString29(),
                    bm = Strings.StringPool.GetString92(),
                    bO = GroupMode.Mode6,
                    bn = GroupTier.Tier16,
                    bN = true,
                    bQ = new List<string> { Strings.StringPool.GetString93(), Strings.StringPool.GetString32() }
                };
                group.A(new List<EffectId> { EffectId.Effect323, EffectId.Effect324 });
                // A single Type3 option with DoubleValue 100, bC 0, bc 100 and bD 0.01. The only
                // options in m that set bD are of Type3, Type6 or Type7.
                group.bo = new List<EffectOption>
                {
                    new EffectOption(this)
                    {
                        Bx = Strings.StringPool.GetString94(),
                        BY = Strings.StringPool.GetString95(),
                        BZ = Strings.StringPool.GetString38(),
                        BU = OptionType.Type3,
                        DoubleValue = 100.0,
                        bC = 0.0,
                        bc = 100.0,
                        bD = 0.01,
                        By = true,
                        Bu = new List<EffectId> { EffectId.Effect323, EffectId.Effect324 }
                    }
                };
                groups.Add(group);

                // Second Mode6 group, for Effect328 alone. LoadEffects registers Effect328 inside
                // its Effect323 block, between Effect323 and Effect324.
                group = new EffectGroup(this)
                {
                    bM = Strings.StringPool.GetString50(),
                    bm = Strings.StringPool.GetString96(),
                    bO = GroupMode.Mode6,
                    bn = GroupTier.Tier16,
                    bN = true,
                    bQ = new List<string> { Strings.StringPool.GetString97(), Strings.StringPool.GetString53() }
                };
                group.A(new List<EffectId> { EffectId.Effect328 });
                group.bo = new List<EffectOption>
                {
                    new EffectOption(this)
                    {
                        // Same Type3 settings as the previous group, bound only to Effect328.
                        Bx = Strings.StringPool.GetString94(),
                        BY = Strings.StringPool.GetString95(),
                        BZ = Strings.StringPool.GetString38(),
                        BU = OptionType.Type3,
                        DoubleValue = 100.0,
                        bC = 0.0,
                        bc = 100.0,
                        bD = 0.01,
                        By = true,
                        Bu = new List<EffectId> { EffectId.Effect328 }
                    }
                };
                groups.Add(group);

                // Mode7 with Tier12 and a single bQ entry. With four options, this group holds the
                // most of any group here.
                group = new EffectGroup(this)
                {
                    bM = Strings.StringPool.GetString98(),
                    bm = Strings.StringPool.GetString99(),
                    bO = GroupMode.Mode7,
                    bn = GroupTier.Tier12,
                    bN = true,
                    bQ = new List<string> { Strings.StringPool.GetString100() }
                };
                group.A(new List<EffectId> { EffectId.Effect115, EffectId.Effect116 });
                // Options in order: a Type2 value at 100 with bC 30 and bc 100; a Type3 value with
                // the same numbers; a Type7 value at 1 with bC 1, bc 3 and bD 0.1; and a Type4
                // value at 0 with bC -100 and bc 100.
                group.bo = new List<EffectOption>
                {
                    new EffectOption(this)
                    {
                        // Bx, BY and BZ repeat the shared pool strings, but the type is Type2 and
                        // bC is 30 instead of 50.
                        Bx = Strings.StringPool.GetString36(),
                        BY = Strings.StringPool.GetString37(),
                        BZ = Strings.StringPool.GetString38(),
                        BU = OptionType.Type2,
                        DoubleValue = 100.0,
                        bC = 30.0,
                        bc = 100.0,
                        Bu = new List<EffectId> { EffectId.Effect115, EffectId.Effect116 }
                    },
                    new EffectOption(this)
                    {
                        Bx = Strings.StringPool.GetString101(),
                        BZ = Strings.StringPool.GetString102(),
                        BU = OptionType.Type3,
                        DoubleValue = 100.0,
                        bC = 30.0,
                        bc = 100.0,
                        Bu = new List<EffectId> { EffectId.Effect115, EffectId.Effect116 }
                    },
                    new EffectOption(this)
                    {
                        Bx = Strings.StringPool.GetString103(),
                        BZ = Strings.StringPool.GetString104(),
                        BU = OptionType.Type7,
                        DoubleValue = 1.0,
                        bC = 1.0,
                        bc = 3.0,
                        bD = 0.1,
                        By = true,
                        Bu = new List<EffectId> { EffectId.Effect115, EffectId.Effect116 }
                    },
                    new EffectOption(this)
                    {
                        Bx = Strings.StringPool.GetString105(),
                        BZ = Strings.StringPool.GetString41(),
                        BU = OptionType.Type4,
                        DoubleValue = 0.0,
                        bC = -100.0,
                        bc = 100.0,
                        By = true,
                        Bu = new List<EffectId> { EffectId.Effect115, EffectId.Effect116 }
                    }
                };
                groups.Add(group);

                // Six ids, all defined in the Effect81 block of LoadEffects, which is guarded by
                // Effect81 alone.
                group = new EffectGroup(this)
                {
                    bM = Strings.StringPool.GetString106(),
                    bm = Strings.StringPool.GetString107(),
                    bO = GroupMode.Mode7,
                    bn = GroupTier.Tier9,
                    bN = true,
                    bQ = new List<string> { Strings.StringPool.GetString108(), Strings.StringPool.GetString109() }
                };
                group.A(new List<EffectId> { EffectId.Effect81, EffectId.Effect82, EffectId.Effect91, EffectId.Effect92, EffectId.Effect89, EffectId.Effect90 });
                groups.Add(group);

                group = new EffectGroup(this)
                {
                    bm = Strings.StringPool.GetString110(),
                    bM = Strings.StringPool.GetString111(),
                    bO = GroupMode.Mode7,
                    bn = GroupTier.Tier14,
                    bN = true,
                    bQ = new List<string> { Strings.StringPool.GetString112() }
                };
                // LoadEffects makes Effect126 and Effect130 by cloning Effect125 and Effect129,
                // each clone right after its source is defined.
                group.A(new List<EffectId> { EffectId.Effect125, EffectId.Effect126, EffectId.Effect129, EffectId.Effect130 });
                groups.Add(group);

                group = new EffectGroup(this)
                {
                    bm = Strings.StringPool.GetString113(),
                    bM = Strings.StringPool.GetString114(),
                    bO = GroupMode.Mode7,
                    bn = GroupTier.Tier13,
                    bN = true,
                    bQ = new List<string> { Strings.StringPool.GetString115() }
                };
                // Effect121 and Effect122 are registered together with the same S lists and T 5,
                // with s set on Effect122.
                group.A(new List<EffectId> { EffectId.Effect121, EffectId.Effect122 });
                // One Type6 option with DoubleValue 1, bC 0.1, bc 5 and bD 0.1.
                group.bo = new List<EffectOption>
                {
                    new EffectOption(this)
                    {
                        Bx = Strings.StringPool.GetString116(),
                        BY = Strings.StringPool.GetString117(),
                        BZ = Strings.StringPool.GetString38(),
                        BU = OptionType.Type6,
                        DoubleValue = 1.0,
                        bC = 0.1,
                        bc = 5.0,
                        bD = 0.1,
                        By = true,
                        Bu = new List<EffectId> { EffectId.Effect121, EffectId.Effect122, EffectId.Effect123, EffectId.Effect124 }
                    }
                };
                groups.Add(group);

                // Mode9 with eight ids. LoadEffects defines them as four pairs (39 with 52, 40
                // with 53, 41 with 54, 42 with 55); each pair shares a four-string S list, and s
                // is set on the second id.
                group = new EffectGroup(this)
                {
                    bM = Strings.StringPool.GetString118(),
                    bm = Strings.StringPool.GetString119(),
                    bO = GroupMode.Mode9,
                    bn = GroupTier.Tier6,
                    bN = true,
                    bQ = new List<string> { Strings.StringPool.GetString120(), Strings.StringPool.GetString121() }
                };
                group.A(new List<EffectId> { EffectId.Effect39, EffectId.Effect40, EffectId.Effect41, EffectId.Effect42, EffectId.Effect52, EffectId.Effect53, EffectId.Effect54, EffectId.Effect55 });
                groups.Add(group);

                // Effect65 and Effect69 come from the Effect65 block, both with T 5, and s is set
                // on Effect69.
                group = new EffectGroup(this)
                {
                    bm = Strings.StringPool.GetString122(),
                    bM = Strings.StringPool.GetString123(),
                    bO = GroupMode.Mode9,
                    bn = GroupTier.Tier7,
                    bN = true,
                    bQ = new List<string> { Strings.StringPool.GetString124(), Strings.StringPool.GetString121() }
                };
                group.A(new List<EffectId> { EffectId.Effect65, EffectId.Effect69 });
                groups.Add(group);

                // LoadEffects makes Effect100 by cloning Effect99's first entry instead of
                // defining it.
                group = new EffectGroup(this)
                {
                    bm = Strings.StringPool.GetString125(),
                    bM = Strings.StringPool.GetString126(),
                    bO = GroupMode.Mode9,
                    bn = GroupTier.Tier10,
                    bN = true,
                    bQ = new List<string> { Strings.StringPool.GetString127(), Strings.StringPool.GetString128() }
                };
                group.A(new List<EffectId> { EffectId.Effect99, EffectId.Effect100 });
                groups.Add(group);

                // First of three Mode8 groups. LoadEffects makes Effect30 here by cloning
                // Effect28.
                group = new EffectGroup(this)
                {
                    bM = Strings.StringPool.GetString129(),
                    bm = Strings.StringPool.GetString130(),
                    bO = GroupMode.Mode8,
                    bn = GroupTier.Tier4,
                    bN = true,
                    bQ = new List<string> { Strings.StringPool.GetString131() }
                };
                group.A(new List<EffectId> { EffectId.Effect28, EffectId.Effect29, EffectId.Effect30 });
                groups.Add(group);

                // LoadEffects makes Effect18 and Effect19 by cloning Effect17's first entry, and
                // clones Effect20 from the same source.
                group = new EffectGroup(this)
                {
                    bM = Strings.StringPool.GetString132(),
                    bm = Strings.StringPool.GetString133(),
                    bO = GroupMode.Mode8,
                    bn = GroupTier.Tier3,
                    bN = true,
                    bQ = new List<string> { Strings.StringPool.GetString134() }
                };
                group.A(new List<EffectId> { EffectId.Effect17, EffectId.Effect18, EffectId.Effect19 });
                groups.Add(group);

                // Effect37 and Effect38 share one S list and T 10, with s set on Effect38.
                group = new EffectGroup(this)
                {
                    bM = Strings.StringPool.GetString135(),
                    bm = Strings.StringPool.GetString136(),
                    bO = GroupMode.Mode8,
                    bn = GroupTier.Tier5,
                    bN = true,
                    bQ = new List<string> { Strings.StringPool.GetString137(), Strings.StringPool.GetString138() }
                };
                group.A(new List<EffectId> { EffectId.Effect37, EffectId.Effect38 });
                groups.Add(group);

                // The last group, Mode3 with Tier18, for five ids from the Effect333 block. In
                // that block, only Effect333 carries its own point map u.
                group = new EffectGroup(this)
                {
                    bM = Strings.StringPool.GetString139(),
                    bm = Strings.StringPool.GetString140(),
                    bO = GroupMode.Mode3,
                    bn = GroupTier.Tier18,
                    bN = true,
                    bQ = new List<string> { Strings.StringPool.GetString141() }
                };
                group.A(new List<EffectId> { EffectId.Effect333, EffectId.Effect334, EffectId.Effect337, EffectId.Effect341, EffectId.Effect342 });
                // Two options, both bound to all five ids: a Type2 value at 100 with bC 20 and bc
                // 100, and a Type4 value at 0 with bC -100 and bc 100.
                group.bo = new List<EffectOption>
                {
                    new EffectOption(this)
                    {
                        Bx = Strings.StringPool.GetString36(),
                        BY = Strings.StringPool.GetString37(),
                        BZ = Strings.StringPool.GetString38(),
                        BU = OptionType.Type2,
                        DoubleValue = 100.0,
                        bC = 20.0,
                        bc = 100.0,
                        Bu = new List<EffectId> { EffectId.Effect333, EffectId.Effect334, EffectId.Effect337, EffectId.Effect341, EffectId.Effect342 }
                    },
                    new EffectOption(this)
                    {
                        Bx = Strings.StringPool.GetString105(),
                        BZ = Strings.StringPool.GetString41(),
                        BU = OptionType.Type4,
                        DoubleValue = 0.0,
                        bC = -100.0,
                        bc = 100.0,
                        By = true,
                        Bu = new List<EffectId> { EffectId.Effect333, EffectId.Effect334, EffectId.Effect337, EffectId.Effect341, EffectId.Effect342 }
                    }
                };
                groups.Add(group);

                // m is set only here, once all 31 groups have been added, so the list is complete
                // before l.A sees it.
                m = groups;
            }

            // l.A receives B and the current m and returns a pair, and both parts are used. m may
            // therefore come back as a different list from the one built above, and the toggle
            // handlers then search that returned list.
            KeyValuePair<bool, List<EffectGroup>> saved = l.A(B, m);
            // b takes the pair's bool Key. Nothing else in this method reads it.
            b = saved.Key;
            m = saved.Value;
            Console.WriteLine(Strings.StringPool.GetString142());
        }

        /// <summary>
        /// Each guarded block checks only its first id. If O already holds that id, the whole block
        /// is skipped, even when other ids in the block are absent.
        /// </summary>
        public override void LoadEffects()
        {
            Console.WriteLine(Strings.StringPool.GetString143());
            I = F.IndexOf(Paths.a(l.A().DM, Paths.A(controller.LampKey, Strings.StringPool.GetString144())).ToLower());
            // Only a match replaces G. The replacement has keys 0 and 1 but no 0.5 key, and y
            // rises from 0 at key 0 to 0.35 at key 1. Without a match, the constructor's three
            // origin points stay.
            if (I == 0)
            {
                G = new Dictionary<float, Point3D>
                {
                    {
                        0f,
                        new Point3D(0.0, 0.0, 0.0)
                    },
                    {
                        1f,
                        new Point3D(0.0, 0.35, 0.0)
                    }
                };
            }
            // The line after this n.A call reads O[Effect99][0]. That works only if n.A put
            // Effect99 into O with at least one entry, so these two calls must stay in this order.
            if (!O.ContainsKey(EffectId.Effect99))
            {
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect99,
                    S = new List<string> { Strings.StringPool.GetString145(), Strings.StringPool.GetString146() },
                    T = 10
                });
                // Effect100 is registered from Effect99's first entry through Clone, cast to
                // EffectData, instead of from a new EffectDefinition.
                n.A(EffectId.Effect100, (EffectData)O[EffectId.Effect99][0].Clone());
            }
            // Effect115 and Effect116 share S and T 15, with s set on the second. The Effect115
            // key also guards Effect116.
            if (!O.ContainsKey(EffectId.Effect115))
            {
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect115,
                    S = new List<string> { Strings.StringPool.GetString147(), Strings.StringPool.GetString148() },
                    T = 15
                });
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect116,
                    S = new List<string> { Strings.StringPool.GetString147(), Strings.StringPool.GetString148() },
                    T = 15,
                    s = true
                });
            }
            // Same pairing with T 5 for Effect121 and Effect122.
            if (!O.ContainsKey(EffectId.Effect121))
            {
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect121,
                    S = new List<string> { Strings.StringPool.GetString149(), Strings.StringPool.GetString150() },
                    T = 5
                });
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect122,
                    S = new List<string> { Strings.StringPool.GetString149(), Strings.StringPool.GetString150() },
                    T = 5,
                    s = true
                });
            }
            // Effect125 and Effect129 are defined with T 20. Each is followed at once by its
            // clone, Effect126 and Effect130, so each clone reads an entry that was added just
            // before it.
            if (!O.ContainsKey(EffectId.Effect125))
            {
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect125,
                    S = new List<string> { Strings.StringPool.GetString151(), Strings.StringPool.GetString152() },
                    T = 20
                });
                n.A(EffectId.Effect126, (EffectData)O[EffectId.Effect125][0].Clone());
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect129,
                    S = new List<string> { Strings.StringPool.GetString153(), Strings.StringPool.GetString154() },
                    T = 20
                });
                n.A(EffectId.Effect130, (EffectData)O[EffectId.Effect129][0].Clone());
            }
            // The largest guarded block: ten definitions, all with T 15, keyed on Effect81 alone.
            if (!O.ContainsKey(EffectId.Effect81))
            {
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect81,
                    S = new List<string> { Strings.StringPool.GetString155(), Strings.StringPool.GetString156() },
                    T = 15
                });
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect82,
                    S = new List<string> { Strings.StringPool.GetString155(), Strings.StringPool.GetString156() },
                    T = 15,
                    s = true
                });
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect85,
                    S = new List<string> { Strings.StringPool.GetString157(), Strings.StringPool.GetString158() },
                    T = 15
                });
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect86,
                    S = new List<string> { Strings.StringPool.GetString157(), Strings.StringPool.GetString158() },
                    T = 15,
                    s = true
                });
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect91,
                    S = new List<string> { Strings.StringPool.GetString159(), Strings.StringPool.GetString160() },
                    T = 15
                });
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect92,
                    S = new List<string> { Strings.StringPool.GetString159(), Strings.StringPool.GetString160() },
                    T = 15,
                    s = true
                });
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect95,
                    S = new List<string> { Strings.StringPool.GetString161(), Strings.StringPool.GetString162() },
                    T = 15
                });
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect96,
                    S = new List<string> { Strings.StringPool.GetString161(), Strings.StringPool.GetString162() },
                    T = 15,
                    s = true
                });
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect89,
                    S = new List<string> { Strings.StringPool.GetString163(), Strings.StringPool.GetString164() },
                    T = 15
                });
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect90,
                    S = new List<string> { Strings.StringPool.GetString163(), Strings.StringPool.GetString164() },
                    T = 15
                });
            }
            // Effect137 and Effect142 use T 50, t 7 and U 0.15; their s-flagged twins Effect138
            // and Effect143 use t 6. Effect151 and Effect153, with T 15, also sit in this block
            // and are skipped whenever O already holds Effect137.
            if (!O.ContainsKey(EffectId.Effect137))
            {
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect137,
                    S = new List<string> { Strings.StringPool.GetString165(), Strings.StringPool.GetString166() },
                    T = 50,
                    t = 7,
                    U = 0.15f
                });
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect138,
                    S = new List<string> { Strings.StringPool.GetString165(), Strings.StringPool.GetString166() },
                    T = 50,
                    s = true,
                    t = 6,
                    U = 0.15f
                });
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect151,
                    S = new List<string> { Strings.StringPool.GetString167(), Strings.StringPool.GetString168() },
                    T = 15
                });
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect153,
                    S = new List<string> { Strings.StringPool.GetString169(), Strings.StringPool.GetString170() },
                    T = 15
                });
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect142,
                    S = new List<string> { Strings.StringPool.GetString171(), Strings.StringPool.GetString172() },
                    T = 50,
                    t = 7,
                    U = 0.15f
                });
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect143,
                    S = new List<string> { Strings.StringPool.GetString171(), Strings.StringPool.GetString172() },
                    s = true,
                    T = 50,
                    t = 6,
                    U = 0.15f
                });
            }
            // A T 6 pair for the second Mode4 group's ids, with s set on Effect183.
            if (!O.ContainsKey(EffectId.Effect181))
            {
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect181,
                    S = new List<string> { Strings.StringPool.GetString173(), Strings.StringPool.GetString174() },
                    T = 6
                });
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect183,
                    S = new List<string> { Strings.StringPool.GetString173(), Strings.StringPool.GetString174() },
                    T = 6,
                    s = true
                });
            }
            // The same T 6 pairing for the third Mode4 group, with s set on Effect185.
            if (!O.ContainsKey(EffectId.Effect184))
            {
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect184,
                    S = new List<string> { Strings.StringPool.GetString175(), Strings.StringPool.GetString176() },
                    T = 6
                });
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect185,
                    S = new List<string> { Strings.StringPool.GetString175(), Strings.StringPool.GetString176() },
                    T = 6,
                    s = true
                });
            }
            // Both entries use a fixed t of 5 and U 0.03, rather than the derived t used by the
            // next blocks.
            if (!O.ContainsKey(EffectId.Effect165))
            {
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect165,
                    S = new List<string> { Strings.StringPool.GetString177(), Strings.StringPool.GetString178() },
                    T = 10,
                    t = 5,
                    U = 0.03f
                });
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect166,
                    S = new List<string> { Strings.StringPool.GetString177(), Strings.StringPool.GetString178() },
                    T = 10,
                    s = true,
                    t = 5,
                    U = 0.03f
                });
            }
            // t is computed on each call as l.A().D() - 1; if D() returns 8, for example, t is 7.
            // Effect159 and Effect160 each have their own S list.
            if (!O.ContainsKey(EffectId.Effect159))
            {
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect159,
                    S = new List<string> { Strings.StringPool.GetString179(), Strings.StringPool.GetString180() },
                    T = 6,
                    t = l.A().D() - 1,
                    U = 0.03f
                });
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect160,
                    S = new List<string> { Strings.StringPool.GetString181(), Strings.StringPool.GetString182() },
                    T = 6,
                    t = l.A().D() - 1,
                    U = 0.03f
                });
            }
            // U is 1 here instead of 0.03. Effect170 is cloned from Effect169 at the end of the
            // block, so Effect169 has to be added first.
            if (!O.ContainsKey(EffectId.Effect167))
            {
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect167,
                    S = new List<string> { Strings.StringPool.GetString183(), Strings.StringPool.GetString184() },
                    T = 6,
                    t = l.A().D() - 1,
                    U = 1f
                });
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect168,
                    S = new List<string> { Strings.StringPool.GetString183(), Strings.StringPool.GetString184() },
                    T = 6,
                    s = true,
                    t = l.A().D() - 1,
                    U = 1f
                });
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect169,
                    S = new List<string> { Strings.StringPool.GetString185(), Strings.StringPool.GetString186() },
                    T = 6,
                    t = l.A().D() - 1,
                    U = 1f
                });
                n.A(EffectId.Effect170, (EffectData)O[EffectId.Effect169][0].Clone());
            }
            // Same derived t, with U left unset.
            if (!O.ContainsKey(EffectId.Effect177))
            {
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect177,
                    S = new List<string> { Strings.StringPool.GetString187(), Strings.StringPool.GetString188() },
                    T = 6,
                    t = l.A().D() - 1
                });
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect178,
                    S = new List<string> { Strings.StringPool.GetString189(), Strings.StringPool.GetString190() },
                    T = 6,
                    t = l.A().D() - 1
                });
            }
            // None of the Mode10 definitions from here on sets T, and each carries a single S
            // string.
            if (!O.ContainsKey(EffectId.Effect208))
            {
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect208,
                    S = new List<string> { Strings.StringPool.GetString191() },
                    U = 0.15f
                });
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect209,
                    S = new List<string> { Strings.StringPool.GetString191() },
                    s = true,
                    U = 0.15f
                });
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect211,
                    S = new List<string> { Strings.StringPool.GetString192() },
                    U = 0.15f
                });
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect212,
                    S = new List<string> { Strings.StringPool.GetString192() },
                    s = true,
                    U = 0.15f
                });
            }
            if (!O.ContainsKey(EffectId.Effect224))
            {
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect224,
                    S = new List<string> { Strings.StringPool.GetString193() }
                });
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect226,
                    S = new List<string> { Strings.StringPool.GetString193() },
                    s = true
                });
            }
            if (!O.ContainsKey(EffectId.Effect230))
            {
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect230,
                    S = new List<string> { Strings.StringPool.GetString194() }
                });
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect231,
                    S = new List<string> { Strings.StringPool.GetString194() },
                    s = true
                });
            }
            // Two S strings cover four ids, and s splits each pair.
            if (!O.ContainsKey(EffectId.Effect214))
            {
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect214,
                    S = new List<string> { Strings.StringPool.GetString195() }
                });
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect215,
                    S = new List<string> { Strings.StringPool.GetString195() },
                    s = true
                });
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect217,
                    S = new List<string> { Strings.StringPool.GetString196() }
                });
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect218,
                    S = new List<string> { Strings.StringPool.GetString196() },
                    s = true
                });
            }
            // Counterpart of the Effect159 block: derived t and U 0.03, but no T.
            if (!O.ContainsKey(EffectId.Effect234))
            {
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect234,
                    S = new List<string> { Strings.StringPool.GetString197() },
                    t = l.A().D() - 1,
                    U = 0.03f
                });
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect235,
                    S = new List<string> { Strings.StringPool.GetString198() },
                    t = l.A().D() - 1,
                    U = 0.03f
                });
            }
            if (!O.ContainsKey(EffectId.Effect237))
            {
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect237,
                    S = new List<string> { Strings.StringPool.GetString199() },
                    U = 0.03f
                });
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect238,
                    S = new List<string> { Strings.StringPool.GetString199() },
                    s = true,
                    U = 0.03f
                });
            }
            if (!O.ContainsKey(EffectId.Effect249))
            {
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect249,
                    S = new List<string> { Strings.StringPool.GetString200() }
                });
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect250,
                    S = new List<string> { Strings.StringPool.GetString201() }
                });
            }
            // Counterpart of the Effect167 block, with U 1 and a derived t. All four ids are
            // defined directly here, with none made by cloning.
            if (!O.ContainsKey(EffectId.Effect239))
            {
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect239,
                    S = new List<string> { Strings.StringPool.GetString202() },
                    t = l.A().D() - 1,
                    U = 1f
                });
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect240,
                    S = new List<string> { Strings.StringPool.GetString202() },
                    s = true,
                    t = l.A().D() - 1,
                    U = 1f
                });
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect241,
                    S = new List<string> { Strings.StringPool.GetString203() },
                    t = l.A().D() - 1,
                    U = 1f
                });
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect242,
                    S = new List<string> { Strings.StringPool.GetString203() },
                    s = true,
                    t = l.A().D() - 1,
                    U = 1f
                });
            }
            // These three are registered on every call with no ContainsKey check. Each LoadEffects
            // run therefore calls n.A with them again, whatever n.A does with ids already present.
            n.A(new EffectDefinition
            {
                q = EffectId.Effect189,
                S = new List<string> { Strings.StringPool.GetString204(), Strings.StringPool.GetString205() },
                T = 6,
                U = 0.2f
            });
            n.A(new EffectDefinition
            {
                q = EffectId.Effect190,
                S = new List<string> { Strings.StringPool.GetString204(), Strings.StringPool.GetString205() },
                T = 6,
                s = true,
                U = 0.2f
            });
            n.A(new EffectDefinition
            {
                q = EffectId.Effect194,
                S = new List<string> { Strings.StringPool.GetString206(), Strings.StringPool.GetString207() },
                T = 6,
                U = 0.2f
            });
            // Effect328 is registered between Effect323 and its s-flagged twin Effect324.
            if (!O.ContainsKey(EffectId.Effect323))
            {
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect323,
                    S = new List<string> { Strings.StringPool.GetString208(), Strings.StringPool.GetString209() },
                    T = 10
                });
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect328,
                    S = new List<string> { Strings.StringPool.GetString210(), Strings.StringPool.GetString211() },
                    T = 10
                });
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect324,
                    S = new List<string> { Strings.StringPool.GetString208(), Strings.StringPool.GetString209() },
                    T = 10,
                    s = true
                });
            }
            // Eight Mode9 ids, with four S strings each, all using T 15 and U 0.05.
            if (!O.ContainsKey(EffectId.Effect39))
            {
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect39,
                    S = new List<string> { Strings.StringPool.GetString212(), Strings.StringPool.GetString213(), Strings.StringPool.GetString214(), Strings.StringPool.GetString215() },
                    T = 15,
                    U = 0.05f
                });
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect40,
                    S = new List<string> { Strings.StringPool.GetString216(), Strings.StringPool.GetString217(), Strings.StringPool.GetString218(), Strings.StringPool.GetString219() },
                    T = 15,
                    U = 0.05f
                });
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect41,
                    S = new List<string> { Strings.StringPool.GetString220(), Strings.StringPool.GetString221(), Strings.StringPool.GetString222(), Strings.StringPool.GetString223() },
                    T = 15,
                    U = 0.05f
                });
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect42,
                    S = new List<string> { Strings.StringPool.GetString224(), Strings.StringPool.GetString225(), Strings.StringPool.GetString226(), Strings.StringPool.GetString227() },
                    T = 15,
                    U = 0.05f
                });
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect52,
                    S = new List<string> { Strings.StringPool.GetString212(), Strings.StringPool.GetString213(), Strings.StringPool.GetString214(), Strings.StringPool.GetString215() },
                    T = 15,
                    s = true,
                    U = 0.05f
                });
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect53,
                    S = new List<string> { Strings.StringPool.GetString216(), Strings.StringPool.GetString217(), Strings.StringPool.GetString218(), Strings.StringPool.GetString219() },
                    T = 15,
                    s = true,
                    U = 0.05f
                });
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect54,
                    S = new List<string> { Strings.StringPool.GetString220(), Strings.StringPool.GetString221(), Strings.StringPool.GetString222(), Strings.StringPool.GetString223() },
                    T = 15,
                    s = true,
                    U = 0.05f
                });
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect55,
                    S = new List<string> { Strings.StringPool.GetString224(), Strings.StringPool.GetString225(), Strings.StringPool.GetString226(), Strings.StringPool.GetString227() },
                    T = 15,
                    s = true,
                    U = 0.05f
                });
            }
            if (!O.ContainsKey(EffectId.Effect65))
            {
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect65,
                    S = new List<string> { Strings.StringPool.GetString228(), Strings.StringPool.GetString229() },
                    T = 5
                });
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect69,
                    S = new List<string> { Strings.StringPool.GetString228(), Strings.StringPool.GetString229() },
                    T = 5,
                    s = true
                });
            }
            // Three clones of Effect17's first entry, Effect18 to Effect20, follow it directly.
            // Effect21 is then defined on its own.
            if (!O.ContainsKey(EffectId.Effect17))
            {
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect17,
                    S = new List<string> { Strings.StringPool.GetString230(), Strings.StringPool.GetString231() },
                    T = 10
                });
                n.A(EffectId.Effect18, (EffectData)O[EffectId.Effect17][0].Clone());
                n.A(EffectId.Effect19, (EffectData)O[EffectId.Effect17][0].Clone());
                n.A(EffectId.Effect20, (EffectData)O[EffectId.Effect17][0].Clone());
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect21,
                    S = new List<string> { Strings.StringPool.GetString232(), Strings.StringPool.GetString233() },
                    T = 10
                });
            }
            // Effect30 is cloned after Effect29 is defined. Only Effect28 has to precede the
            // clone, since the clone reads O[Effect28].
            if (!O.ContainsKey(EffectId.Effect28))
            {
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect28,
                    S = new List<string> { Strings.StringPool.GetString234(), Strings.StringPool.GetString235() },
                    T = 10
                });
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect29,
                    S = new List<string> { Strings.StringPool.GetString236(), Strings.StringPool.GetString237() },
                    T = 10
                });
                n.A(EffectId.Effect30, (EffectData)O[EffectId.Effect28][0].Clone());
            }
            if (!O.ContainsKey(EffectId.Effect37))
            {
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect37,
                    S = new List<string> { Strings.StringPool.GetString238(), Strings.StringPool.GetString239() },
                    T = 10
                });
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect38,
                    S = new List<string> { Strings.StringPool.GetString238(), Strings.StringPool.GetString239() },
                    T = 10,
                    s = true
                });
            }
            // Effect333 is the only definition here with a u map. Its points are linear in the
            // key: key k maps to (0, -0.76k, -0.02k), so 0.5 gives (0, -0.38, -0.01).
            if (!O.ContainsKey(EffectId.Effect333))
            {
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect333,
                    S = new List<string> { Strings.StringPool.GetString240(), Strings.StringPool.GetString241() },
                    T = 15,
                    U = 0.002f,
                    u = new Dictionary<float, Point3D>
                    {
                        {
                            0f,
                            new Point3D(0.0, 0.0, 0.0)
                        },
                        {
                            0.5f,
                            new Point3D(0.0, -0.38, -0.01)
                        },
                        {
                            1f,
                            new Point3D(0.0, -0.76, -0.02)
                        }
                    }
                });
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect334,
                    S = new List<string> { Strings.StringPool.GetString242(), Strings.StringPool.GetString243() },
                    T = 15
                });
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect337,
                    S = new List<string> { Strings.StringPool.GetString244(), Strings.StringPool.GetString245() },
                    T = 15
                });
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect341,
                    S = new List<string> { Strings.StringPool.GetString246(), Strings.StringPool.GetString247() },
                    T = 15
                });
                n.A(new EffectDefinition
                {
                    q = EffectId.Effect342,
                    S = new List<string> { Strings.StringPool.GetString248(), Strings.StringPool.GetString249() },
                    T = 15
                });
            }
            // The base runs last, after every registration above, so it runs with all of them in
            // place.
            base.LoadEffects();
        }

        /// <summary>
        /// The delegate reads the controller field when it runs. It therefore uses whichever
        /// controller the latest Initialize created at that moment.
        /// </summary>
        public override void ScheduleSetup()
        {
            A(delegate
            {
                // Refresh and AdjustThrottle run on every invocation, before the l.Bo check.
                controller.Refresh();
                controller.AdjustThrottle();
                // When l.Bo is false, only the two calls above run. When it is true, all fourteen
                // update calls follow in this fixed order.
                if (l.Bo)
                {
                    controller.UpdateHeadlights();
                    controller.UpdateBrakeLamps();
                    controller.UpdateCabinLights();
                    controller.UpdateFogLamps();
                    controller.UpdateTailLamps();
                    controller.UpdateTurnSignals();
                    controller.UpdateDoorLamps();
                    controller.UpdateMarkerLights();
                    controller.UpdateBeacons();
                    controller.UpdateSparkPlume();
                    controller.UpdateSideRails();
                    controller.UpdateCabinGlow();
                    controller.UpdateSlidingLamps();
                    controller.UpdateSmokeStacks();
                }
            });
        }

        /// <summary>
        /// Stores the assembly this code runs from. Initialize passes M to the base, and SyncFiles
        /// reads file contents through l.A(M, ...).
        /// </summary>
        public override void CaptureAssembly()
        {
            M = Assembly.GetExecutingAssembly();
        }

        /// <summary>
        /// The base is synced first with the same flag. Then each mod that passes IsSupported and
        /// whose I() is true gets the eleven files below written or removed.
        /// </summary>
        public override void SyncFiles(bool enabled)
        {
            base.SyncFiles(enabled);
            // FindAll with IsSupported keeps only mods whose lz is 0 or 1, the values in N.
            // FindAll returns a new list, so the loop does not iterate ek itself.
            foreach (ModRegistry.ModEntry mod in l.Bj.ek.FindAll(IsSupported))
            {
                // Mods failing I() are skipped entirely: no write, no delete and no log.
                if (mod.I())
                {
                    // The eleven file names are rebuilt for each mod inside the loop.
                    string[] fileNames = new[]
                    {
                        Strings.StringPool.GetString250(),
                        Strings.StringPool.GetString251(),
                        Strings.StringPool.GetString252(),
                        Strings.StringPool.GetString253(),
                        Strings.StringPool.GetString254(),
                        Strings.StringPool.GetString255(),
                        Strings.StringPool.GetString256(),
                        Strings.StringPool.GetString257(),
                        Strings.StringPool.GetString258(),
                        Strings.StringPool.GetString259(),
                        Strings.StringPool.GetString260()
                    };
                    foreach (string fileName in fileNames)
                    {
                        // The path is the mod's E() plus a pool separator string plus the file
                        // name, joined by plain concatenation.
                        string path = mod.E() + Strings.StringPool.GetString261() + fileName;
                        // Each file ends in one of three ways. If enabled and the file is
                        // missing, it is written. If disabled, it is deleted when present. If
                        // enabled and the file already exists, it is left alone and only
                        // logged, so an existing file is never overwritten.
                        if (!File.Exists(path) && enabled)
                        {
                            try
                            {
                                // The name passed to l.A is built from mod.a() alone, not from
                                // fileName, so all eleven files for one mod receive the same text.
                                string contents = l.A(M, Strings.StringPool.GetString262() + mod.a() + Strings.StringPool.GetString263());
                                // UTF8Encoding(false) writes the text without a byte order mark.
                                // WriteAllText creates the file or replaces it, though this branch
                                // runs only when the file was missing.
                                File.WriteAllText(path, contents, new UTF8Encoding(false));
                                Console.WriteLine(Strings.StringPool.GetString264() + fileName + Strings.StringPool.GetString265() + mod.A());
                            }
                            catch (Exception ex)
                            {
                                // A failure on one file is logged with its message, and the loop
                                // moves on to the next file.
                                Console.WriteLine(Strings.StringPool.GetString266() + fileName + Strings.StringPool.GetString267() + mod.A() + Strings.StringPool.GetString268() + ex.Message);
                            }
                        }
                        else if (!enabled)
                        {
                            try
                            {
                                // This branch is reached whenever enabled is false, whether or not
                                // the file exists, so the check keeps Delete to files that are
                                // present.
                                if (File.Exists(path))
                                {
                                    File.Delete(path);
                                }
                            }
                            catch (Exception ex)
                            {
                                // Delete failures, such as a locked file, are logged the same way
                                // and do not stop the loop.
                                Console.WriteLine(Strings.StringPool.GetString269() + fileName + Strings.StringPool.GetString267() + mod.A() + Strings.StringPool.GetString268() + ex.Message);
                            }
                        }
                        else
                        {
                            Console.WriteLine(Strings.StringPool.GetString270() + fileName + Strings.StringPool.GetString271() + mod.A());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies the new value to the toggles in the GetString71, GetString78 and GetString51
        /// groups. Each gets both BoolValue and bA's IsChecked set, so the stored value and the
        /// shown state match.
        /// </summary>
        private void OnHeadlightToggleChanged(EffectGroup group, EffectOption option, object value)
        {
            // Each lookup chains two Finds. If m lacks the GetString71 group, or that group has no
            // GetString73 option, Find yields null and the next member access throws.
            EffectOption headlightSourceToggle = m.Find(g => g.bm == Strings.StringPool.GetString71()).bo.Find(x => x.BZ == Strings.StringPool.GetString73());
            // (bool)value unboxes. A non-bool value throws InvalidCastException, and null throws
            // NullReferenceException.
            headlightSourceToggle.BoolValue = (bool)value;
            // bA is dereferenced directly, so the option's control must already exist when the
            // toggle fires.
            headlightSourceToggle.bA.IsChecked = (bool)value;
            EffectOption centerSourceToggle = m.Find(g => g.bm == Strings.StringPool.GetString78()).bo.Find(x => x.BZ == Strings.StringPool.GetString80());
            centerSourceToggle.BoolValue = (bool)value;
            centerSourceToggle.bA.IsChecked = (bool)value;
            EffectOption centerBeamToggle = m.Find(g => g.bm == Strings.StringPool.GetString51()).bo.Find(x => x.BZ == Strings.StringPool.GetString54());
            centerBeamToggle.BoolValue = (bool)value;
            centerBeamToggle.bA.IsChecked = (bool)value;
        }

        /// <summary>
        /// Same pattern for the center-beam toggle: it updates both source toggles and the
        /// headlight toggle, and does not touch the option it was raised for.
        /// </summary>
        private void OnCenterBeamToggleChanged(EffectGroup group, EffectOption option, object value)
        {
            EffectOption headlightSourceToggle = m.Find(g => g.bm == Strings.StringPool.GetString71()).bo.Find(x => x.BZ == Strings.StringPool.GetString73());
            headlightSourceToggle.BoolValue = (bool)value;
            headlightSourceToggle.bA.IsChecked = (bool)value;
            EffectOption centerSourceToggle = m.Find(g => g.bm == Strings.StringPool.GetString78()).bo.Find(x => x.BZ == Strings.StringPool.GetString80());
            centerSourceToggle.BoolValue = (bool)value;
            centerSourceToggle.bA.IsChecked = (bool)value;
            EffectOption headlightToggle = m.Find(g => g.bm == Strings.StringPool.GetString30()).bo.Find(x => x.BZ == Strings.StringPool.GetString34());
            headlightToggle.BoolValue = (bool)value;
            headlightToggle.bA.IsChecked = (bool)value;
        }

        /// <summary>
        /// Raised from the GetString71 group's toggle. It updates the headlight, center-source and
        /// center-beam toggles, each found by bm and BZ.
        /// </summary>
        private void OnHeadlightSourceToggleChanged(EffectGroup group, EffectOption option, object value)
        {
            EffectOption headlightToggle = m.Find(g => g.bm == Strings.StringPool.GetString30()).bo.Find(x => x.BZ == Strings.StringPool.GetString34());
            headlightToggle.BoolValue = (bool)value;
            headlightToggle.bA.IsChecked = (bool)value;
            EffectOption centerSourceToggle = m.Find(g => g.bm == Strings.StringPool.GetString78()).bo.Find(x => x.BZ == Strings.StringPool.GetString80());
            centerSourceToggle.BoolValue = (bool)value;
            centerSourceToggle.bA.IsChecked = (bool)value;
            EffectOption centerBeamToggle = m.Find(g => g.bm == Strings.StringPool.GetString51()).bo.Find(x => x.BZ == Strings.StringPool.GetString54());
            centerBeamToggle.BoolValue = (bool)value;
            centerBeamToggle.bA.IsChecked = (bool)value;
        }

        /// <summary>
        /// Raised from the GetString78 group's toggle. It updates the other three toggles in the
        /// order headlight, center beam, headlight source.
        /// </summary>
        private void OnCenterSourceToggleChanged(EffectGroup group, EffectOption option, object value)
        {
            EffectOption headlightToggle = m.Find(g => g.bm == Strings.StringPool.GetString30()).bo.Find(x => x.BZ == Strings.StringPool.GetString34());
            headlightToggle.BoolValue = (bool)value;
            headlightToggle.bA.IsChecked = (bool)value;
            EffectOption centerBeamToggle = m.Find(g => g.bm == Strings.StringPool.GetString51()).bo.Find(x => x.BZ == Strings.StringPool.GetString54());
            centerBeamToggle.BoolValue = (bool)value;
            centerBeamToggle.bA.IsChecked = (bool)value;
            EffectOption headlightSourceToggle = m.Find(g => g.bm == Strings.StringPool.GetString71()).bo.Find(x => x.BZ == Strings.StringPool.GetString73());
            headlightSourceToggle.BoolValue = (bool)value;
            headlightSourceToggle.bA.IsChecked = (bool)value;
        }

        /// <summary>
        /// Converts N to a new list on each call and checks mod.lz against it. With N = {0, 1}, lz
        /// 0 or 1 passes, and any other value, such as -1 or 2, fails.
        /// </summary>
        private bool IsSupported(ModRegistry.ModEntry mod)
        {
            return N.ToList<int>().Contains(mod.lz);
        }
    }
}
