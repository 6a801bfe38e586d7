/*
 * Registers the mod, loads its saved mode into a static field that the faction applier reads, and
 * draws a settings page of four radio buttons that picks mode 0 to 3, saved under the key
 * Theswitch.
 */
using Verse;
using UnityEngine;
using RimWorld;

namespace SiZhanBuTui
{
    public class SiZhanBuTuiMod : Mod
    {
        /// <summary>
        /// Null until the constructor below assigns it.
        /// </summary>
        public static SiZhanBuTuiModSetting setting;
        public SiZhanBuTuiMod(ModContentPack content) : base(content)
        {
            // GetSettings returns the stored values, so the applier sees the saved mode.
            setting = GetSettings<SiZhanBuTuiModSetting>();
        }

        public override string SettingsCategory()
        {
            return "SiZhanBuTuiName".Translate();
        }

        public override void DoSettingsWindowContents(Rect rect)
        {

            setting.DoWindowContents(rect);

        }
    }

    public class SiZhanBuTuiModSetting : ModSettings
    {
        /// <summary>
        /// The default 1 makes the applier leave every faction's flee flag unchanged.
        /// </summary>
        public int Theswitch = 1;
        public void DoWindowContents(Rect rect)
        {
            Listing_Standard ls = new Listing_Standard();
            ls.ColumnWidth = 250f;
            ls.Begin(rect);

            // Index i matches mode i; the first button whose call returns true sets the mode, and
            // if none does, the mode stays as it was.
            bool[] theswitch = new bool[4];
            ls.Label("SiZhanBuTuiSetting".Translate());

            ls.Gap(12f);
            theswitch[0] = ls.RadioButton("SiZhanBuTuiAllFix".Translate(), this.Theswitch == 0);
            theswitch[1] = ls.RadioButton("SiZhanBuTuiNoFix".Translate(), this.Theswitch == 1);
            theswitch[2] = ls.RadioButton("SiZhanBuTuiHumanLikeReFix".Translate(), this.Theswitch == 2);
            theswitch[3] = ls.RadioButton("SiZhanBuTuiAllReFix".Translate(), this.Theswitch == 3);


            for (int i = 0; i < theswitch.Length; i++)
            {

                if (theswitch[i])
                {

                    Theswitch = i;
                    break;

                }

            }
            ls.End();
        }

        public override void ExposeData()
        {
            // forceSave writes the value even when it equals the default 1, and a missing key
            // loads as 1.
            Scribe_Values.Look(ref Theswitch, "Theswitch", 1, true);

        }
    }
}
