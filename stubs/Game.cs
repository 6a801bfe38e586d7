// Stands in for the game, which no registry serves: what the mod calls, and a start
// that does the game's part for this mod in text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using RimWorld;
using SiZhanBuTui;
using UnityEngine;
using Verse;

// Loads FactionDefs from the XML named by the first argument, creates the mod, runs
// FleeSettingApplier's static constructor and the queued finish actions, then prints each
// faction's autoFlee; a second argument picks which radio button to click in a text-only settings
// window before saving.
foreach (XElement def in XDocument.Load(args[0]).Root.Elements("FactionDef"))
{
    DefDatabase<FactionDef>.AllDefs.Add(new FactionDef
    {
        defName = (string)def.Element("defName"),
        humanlikeFaction = (bool?)def.Element("humanlikeFaction") ?? false,
        autoFlee = (bool)def.Element("autoFlee")
    });
}
Mod mod = new SiZhanBuTuiMod(new ModContentPack());
RuntimeHelpers.RunClassConstructor(typeof(FleeSettingApplier).TypeHandle);
LongEventHandler.whenFinished.ForEach(action => action());
foreach (FactionDef def in DefDatabase<FactionDef>.AllDefs)
{
    Console.WriteLine(def.defName + " autoFlee " + def.autoFlee);
}
if (args.Length > 1)
{
    Console.WriteLine(mod.SettingsCategory());
    Listing_Standard.clicked = int.Parse(args[1]);
    mod.DoSettingsWindowContents(new Rect());
    mod.WriteSettings();
}

namespace UnityEngine
{
    public struct Rect
    {
    }
}

namespace RimWorld
{
    public class FactionDef
    {
        public string defName;
        public bool humanlikeFaction;
        public bool autoFlee;
    }
}

namespace Verse
{
    public class StaticConstructorOnStartupAttribute : Attribute
    {
    }

    public class ModContentPack
    {
    }

    public class ModSettings
    {
        public virtual void ExposeData()
        {
        }
    }

    public class Mod
    {
        ModSettings settings;

        public Mod(ModContentPack content)
        {
        }

        string SettingsPath => Path.Combine("Config", settings.GetType().Name + ".xml");

        public T GetSettings<T>() where T : ModSettings, new()
        {
            settings = new T();
            if (File.Exists(SettingsPath))
            {
                Scribe_Values.loading = XDocument.Load(SettingsPath).Root;
                settings.ExposeData();
                Scribe_Values.loading = null;
            }
            return (T)settings;
        }

        public void WriteSettings()
        {
            XElement root = Scribe_Values.saving = new XElement("SettingsBlock");
            settings.ExposeData();
            Scribe_Values.saving = null;
            Directory.CreateDirectory("Config");
            root.Save(SettingsPath);
        }

        public virtual string SettingsCategory()
        {
            return "";
        }

        public virtual void DoSettingsWindowContents(Rect inRect)
        {
        }
    }

    public static class Scribe_Values
    {
        internal static XElement loading, saving;

        public static void Look<T>(ref T value, string label, T defaultValue, bool forceSave)
        {
            // This stub writes every value regardless of forceSave, unlike RimWorld, which skips a
            // value equal to its default unless forceSave is set.
            if (saving != null)
            {
                saving.Add(new XElement(label, value));
            }
            else if (loading != null)
            {
                XElement element = loading.Element(label);
                value = element == null ? defaultValue : (T)Convert.ChangeType(element.Value, typeof(T));
            }
        }
    }

    public static class Translator
    {
        public static string Translate(this string key)
        {
            XElement text = XDocument.Load("Languages/English/Keyed/SiZhanBuTui.xml").Root.Element(key);
            return text == null ? key : text.Value;
        }
    }

    public class Listing_Standard
    {
        public static int clicked = -1;
        public float ColumnWidth;
        int drawn;

        public void Begin(Rect rect)
        {
        }

        public void End()
        {
        }

        public void Gap(float height)
        {
        }

        public void Label(string label)
        {
            Console.WriteLine(label);
        }

        public bool RadioButton(string label, bool active)
        {
            Console.WriteLine((active ? "(o) " : "( ) ") + label);
            return drawn++ == clicked;
        }
    }

    public static class LongEventHandler
    {
        internal static List<Action> whenFinished = new List<Action>();

        public static void ExecuteWhenFinished(Action action)
        {
            whenFinished.Add(action);
        }
    }

    public static class DefDatabase<T>
    {
        public static List<T> AllDefs = new List<T>();
    }
}
