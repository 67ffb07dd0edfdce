/*
 * Holds named encoding presets in public static dictionaries keyed by display name, filled once by
 * the static constructor. A full preset combines one frame-rate, one quality and one audio preset
 * by reference, so the full presets are built last: InitializeFullPresets looks up keys in the
 * other dictionaries and would throw KeyNotFoundException if those were still empty. Because
 * entries share instances, changing a component preset object changes every full preset that holds
 * it. All settings are kept as strings.
 */
using System.Collections.Generic;

namespace sMooVePoD
{
    public static class Presets
    {
        /// <summary>
        /// Each key is the same text as the name stored in its preset.
        /// </summary>
        public static Dictionary<string, FullPreset> FullPresets;
        public static Dictionary<string, IPodPreset> iPodPresets;
        public static Dictionary<string, fpsPreset> fpsPresets;
        public static Dictionary<string, qualPreset> qualPresets;
        public static Dictionary<string, audPreset> audPresets;

        static Presets()
        {
            FullPresets = new Dictionary<string, FullPreset>();
            iPodPresets = new Dictionary<string, IPodPreset>();
            fpsPresets = new Dictionary<string, fpsPreset>();
            qualPresets = new Dictionary<string, qualPreset>();
            audPresets = new Dictionary<string, audPreset>();

            // The component dictionaries must be filled before InitializeFullPresets runs.
            InitializeIPodPresets();
            InitializeFpsPresets();
            InitializeQualPresets();
            InitializeAudPresets();

            InitializeFullPresets();
        }

        private static void InitializeIPodPresets()
        {
            // Width and height are stored as text, for example "220" and "176".
            iPodPresets.Add("iPod Photo", new IPodPreset("iPod Photo", "220", "176"));
            iPodPresets.Add("iPod Nano", new IPodPreset("iPod Nano", "176", "132"));
        }

        private static void InitializeFpsPresets()
        {
            fpsPresets.Add("Very High", new fpsPreset("Very High", "15"));
            fpsPresets.Add("High", new fpsPreset("High", "12"));
            fpsPresets.Add("Medium", new fpsPreset("Medium", "10"));
            fpsPresets.Add("Low", new fpsPreset("Low", "8"));
        }

        private static void InitializeQualPresets()
        {
            // The stored value rises as the name falls, from "1" for Very High to "20" for Very
            // Low.
            qualPresets.Add("Very High", new qualPreset("Very High", "1"));
            qualPresets.Add("High", new qualPreset("High", "5"));
            qualPresets.Add("Medium", new qualPreset("Medium", "10"));
            qualPresets.Add("Low", new qualPreset("Low", "15"));
            qualPresets.Add("Very Low", new qualPreset("Very Low", "20"));
        }

        private static void InitializeAudPresets()
        {
            // Frequency and channel count are text, for example "44100" and "2".
            audPresets.Add("High - 2 Channel", new audPreset("High - 2 Channel", "44100", "2"));
            audPresets.Add("High - 1 Channel", new audPreset("High - 1 Channel", "44100", "1"));
            audPresets.Add("Medium - 2 Channel", new audPreset("Medium - 2 Channel", "24000", "2"));
            audPresets.Add("Medium - 1 Channel", new audPreset("Medium - 1 Channel", "24000", "1"));
            audPresets.Add("Low - 2 Channel", new audPreset("Low - 2 Channel", "16000", "2"));
            audPresets.Add("Low - 1 Channel", new audPreset("Low - 1 Channel", "16000", "1"));
        }

        private static void InitializeFullPresets()
        {
            // Each lookup key must match a key added above exactly. Dictionary.Add throws if a key
            // is added twice.
            FullPresets.Add("TV Show", new FullPreset("TV Show", fpsPresets["Medium"], qualPresets["Medium"], audPresets["Medium - 2 Channel"]));
            FullPresets.Add("Movie", new FullPreset("Movie", fpsPresets["Low"], qualPresets["Low"], audPresets["Low - 1 Channel"]));
            FullPresets.Add("Music Video", new FullPreset("Music Video", fpsPresets["High"], qualPresets["High"], audPresets["High - 2 Channel"]));
            FullPresets.Add("Animation", new FullPreset("Animation", fpsPresets["Low"], qualPresets["Medium"], audPresets["Medium - 1 Channel"]));
        }
    }

    /// <summary>
    /// Holds references to shared component presets, not copies of them.
    /// </summary>
    public class FullPreset
    {
        public string name;
        public fpsPreset fpsPreset;
        public qualPreset qualPreset;
        public audPreset audPreset;

        public FullPreset(string presetName, fpsPreset fpsPreset, qualPreset qualPreset, audPreset audPreset)
        {
            this.name = presetName;
            this.fpsPreset = fpsPreset;
            this.qualPreset = qualPreset;
            this.audPreset = audPreset;
        }
    }

    public class IPodPreset
    {
        public string name;
        public string width;
        public string height;

        public IPodPreset(string name, string width, string height)
        {
            this.name = name;
            this.width = width;
            this.height = height;
        }
    }

    public class fpsPreset
    {
        public string name;
        public string fps;

        public fpsPreset(string name, string fps)
        {
            this.name = name;
            this.fps = fps;
        }
    }

    public class qualPreset
    {
        public string name;
        public string qual;

        public qualPreset(string name, string qual)
        {
            this.name = name;
            this.qual = qual;
        }
    }

    public class audPreset
    {
        public string name;
        public string freq;
        public string chan;

        public audPreset(string name, string freq, string chan)
        {
            this.name = name;
            this.freq = freq;
            this.chan = chan;
        }
    }
}
