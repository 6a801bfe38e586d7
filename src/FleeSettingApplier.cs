/*
 * Once game loading finishes, rewrites each faction definition's autoFlee flag according to the
 * mod's saved mode: 0 clears it on every def, 1 leaves every def untouched, 2 sets it only for
 * humanlike factions, and 3 sets it on every def.
 */
using RimWorld;
using Verse;

namespace SiZhanBuTui
{
    [StaticConstructorOnStartup]
    static class FleeSettingApplier
    {
        static FleeSettingApplier()
        {

            // Deferred so the def database is filled before the loop walks it.
            LongEventHandler.ExecuteWhenFinished(ApplySetting);
        }

        static void ApplySetting()
        {

            foreach (FactionDef FactionDef in DefDatabase<FactionDef>.AllDefs)
            {

                if (SiZhanBuTuiMod.setting.Theswitch == 0)
                {
                    FactionDef.autoFlee = false;
                }

                if (SiZhanBuTuiMod.setting.Theswitch == 1)
                {
                    break;
                }

                if (SiZhanBuTuiMod.setting.Theswitch == 2)
                {
                    if (FactionDef.humanlikeFaction)
                    {
                        FactionDef.autoFlee = true;
                    }

                }

                if (SiZhanBuTuiMod.setting.Theswitch == 3)
                {
                    FactionDef.autoFlee = true;
                }

            }
        }
    }
}
