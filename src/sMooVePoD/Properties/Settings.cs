/*
 * Declares each per-user setting as a typed property over the ApplicationSettingsBase indexer,
 * keyed by the property's own name. Each default is written as text, which the settings system
 * converts to the property's type, so "True" becomes the bool true and "0" the int 0. One
 * synchronized instance is shared through Default, and the Options grid, the main window and the
 * tests all read and write it in place. The settings cover the external programs' locations and
 * priorities, where output goes and how it is named, one switch per conversion step, and values of
 * main-window controls.
 */
using System.ComponentModel;
using System.Configuration;

namespace sMooVePoD.Properties
{
    /// <summary>
    /// The user's settings. Those the main window binds are hidden from the Options dialog's grid.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Created once, when the class is first used. SettingsBase.Synchronized wraps it so that
        /// access to its values is locked, and the one instance can then be used from more than one
        /// thread.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        // Mono's settings provider writes a value that was only read from its default as empty;
        // assigning each value again makes it write the value itself.
        public override void Save()
        {
            // Reading PropertyValue fills a value that was never set from its default. Writing it
            // back marks it dirty and no longer a default, so base.Save passes every value in
            // PropertyValues to the provider, not only the changed ones.
            foreach (SettingsPropertyValue value in PropertyValues)
                value.PropertyValue = value.PropertyValue;
            base.Save();
        }

        /// <summary>
        /// The default is the bare program name with no folder. A test points soxLoc at a file that
        /// does not exist; the file then fails and the log says the program could not be started.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("mplayer")]
        public string mplayerLoc
        {
            // The indexer key must be spelled exactly like the property, because
            // ApplicationSettingsBase looks settings up by property name and throws
            // SettingsPropertyNotFoundException for any other key.
            get { return (string)this["mplayerLoc"]; }
            set { this["mplayerLoc"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("mencoder")]
        public string mencoderLoc
        {
            get { return (string)this["mencoderLoc"]; }
            set { this["mencoderLoc"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("sox")]
        public string soxLoc
        {
            get { return (string)this["soxLoc"]; }
            set { this["soxLoc"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("mv_encoder")]
        public string mvencoderLoc
        {
            get { return (string)this["mvencoderLoc"]; }
            set { this["mvencoderLoc"] = value; }
        }

        /// <summary>
        /// There is one priority switch per external program, all true by default. Because the grid
        /// sorts alphabetically, each one sits next to its program's location.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool mplayerLowPri
        {
            get { return (bool)this["mplayerLowPri"]; }
            set { this["mplayerLowPri"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool mencoderLowPri
        {
            get { return (bool)this["mencoderLowPri"]; }
            set { this["mencoderLowPri"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool soxLowPri
        {
            get { return (bool)this["soxLowPri"]; }
            set { this["soxLowPri"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool mvencoderLowPri
        {
            get { return (bool)this["mvencoderLowPri"]; }
            set { this["mvencoderLowPri"] = value; }
        }

        /// <summary>
        /// With the default true, each .mvpd is written beside its input, so clip.avi gives
        /// clip.mvpd in the same folder. The tests set it to false to send output into outDir
        /// instead.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool outDirSame
        {
            get { return (bool)this["outDirSame"]; }
            set { this["outDirSame"] = value; }
        }

        /// <summary>
        /// The default is the literal text unset, not a real folder; workingDir below has the same
        /// default.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("unset")]
        public string outDir
        {
            get { return (string)this["outDir"]; }
            set { this["outDir"] = value; }
        }

        /// <summary>
        /// The tests point this at a fresh folder and require it to be empty again after both a
        /// finished run and a cancelled one.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("unset")]
        public string workingDir
        {
            get { return (string)this["workingDir"]; }
            set { this["workingDir"] = value; }
        }

        /// <summary>
        /// When true, each finished .mvpd is also written to copyMvpdDir, and a test compares the
        /// two files byte for byte.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool copyMvpd
        {
            get { return (bool)this["copyMvpd"]; }
            set { this["copyMvpd"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string copyMvpdDir
        {
            get { return (string)this["copyMvpdDir"]; }
            set { this["copyMvpdDir"] = value; }
        }

        /// <summary>
        /// When both this and copyMvpd are true, the tests expect the .mvpd to be only in
        /// copyMvpdDir and gone from the output folder.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool moveMvpd
        {
            get { return (bool)this["moveMvpd"]; }
            set { this["moveMvpd"] = value; }
        }

        /// <summary>
        /// Each space in the output name is replaced with replaceSpacesWith, so with the default
        /// underscore "my clip.avi" gives my_clip.mvpd.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool replaceSpaces
        {
            get { return (bool)this["replaceSpaces"]; }
            set { this["replaceSpaces"] = value; }
        }

        /// <summary>
        /// This is a string rather than a char, so the replacement may be longer than one
        /// character.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("_")]
        public string replaceSpacesWith
        {
            get { return (string)this["replaceSpacesWith"]; }
            set { this["replaceSpacesWith"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool mvAdaptive
        {
            get { return (bool)this["mvAdaptive"]; }
            set { this["mvAdaptive"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool minToTray
        {
            get { return (bool)this["minToTray"]; }
            set { this["minToTray"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool autoUpdate
        {
            get { return (bool)this["autoUpdate"]; }
            set { this["autoUpdate"] = value; }
        }

        /// <summary>
        /// With debugMode on, a step whose run switch below is false is skipped and logged as
        /// skipped. A test turns runFreespaceCheck off and sees "Skipping disk usage estimate..."
        /// in place of "Checking available disk space...".
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool debugMode
        {
            get { return (bool)this["debugMode"]; }
            set { this["debugMode"] = value; }
        }

        /// <summary>
        /// When on, error text from the tools is coloured red in the log box; a test checks this on
        /// a "Cannot find codec matching" line.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool logErrors
        {
            get { return (bool)this["logErrors"]; }
            set { this["logErrors"] = value; }
        }

        /// <summary>
        /// All step switches default to true, so every step runs. The tests show a switch taking
        /// effect when it is false and debugMode is on.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool runInitialCleanup
        {
            get { return (bool)this["runInitialCleanup"]; }
            set { this["runInitialCleanup"] = value; }
        }

        /// <summary>
        /// When free space looks too small, this check asks whether to abort, retry or ignore. In
        /// the tests, Abort fails the file and Ignore lets the run go on to the next step.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool runFreespaceCheck
        {
            get { return (bool)this["runFreespaceCheck"]; }
            set { this["runFreespaceCheck"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool runMplayerFirstPass
        {
            get { return (bool)this["runMplayerFirstPass"]; }
            set { this["runMplayerFirstPass"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool runSox
        {
            get { return (bool)this["runSox"]; }
            set { this["runSox"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool deleteAudioTemp
        {
            get { return (bool)this["deleteAudioTemp"]; }
            set { this["deleteAudioTemp"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool runMencoder
        {
            get { return (bool)this["runMencoder"]; }
            set { this["runMencoder"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool runMplayerSecondPass
        {
            get { return (bool)this["runMplayerSecondPass"]; }
            set { this["runMplayerSecondPass"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool deleteVideoTemp
        {
            get { return (bool)this["deleteVideoTemp"]; }
            set { this["deleteVideoTemp"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool runConvertFrames
        {
            get { return (bool)this["runConvertFrames"]; }
            set { this["runConvertFrames"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool runMoveAudio
        {
            get { return (bool)this["runMoveAudio"]; }
            set { this["runMoveAudio"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool runMvencoder
        {
            get { return (bool)this["runMvencoder"]; }
            set { this["runMvencoder"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool runCleanup
        {
            get { return (bool)this["runCleanup"]; }
            set { this["runCleanup"] = value; }
        }

        /// <summary>
        /// Every setting from here on carries Browsable(false). The numeric ones are strings
        /// holding a box's text as typed; a test sets widthBoxText to "100000" the same way.
        /// </summary>
        [UserScopedSetting]
        [Browsable(false)]
        [DefaultSettingValue("Medium - 2 Channel")]
        public string audioDropDownText
        {
            get { return (string)this["audioDropDownText"]; }
            set { this["audioDropDownText"] = value; }
        }

        [UserScopedSetting]
        [Browsable(false)]
        [DefaultSettingValue("2")]
        public string chanBoxText
        {
            get { return (string)this["chanBoxText"]; }
            set { this["chanBoxText"] = value; }
        }

        /// <summary>
        /// With this default of 10, the first test's 20-frame, 10 fps clip comes out as 20 frames.
        /// </summary>
        [UserScopedSetting]
        [Browsable(false)]
        [DefaultSettingValue("10")]
        public string fpsBoxText
        {
            get { return (string)this["fpsBoxText"]; }
            set { this["fpsBoxText"] = value; }
        }

        [UserScopedSetting]
        [Browsable(false)]
        [DefaultSettingValue("Medium")]
        public string fpsDropDownText
        {
            get { return (string)this["fpsDropDownText"]; }
            set { this["fpsDropDownText"] = value; }
        }

        /// <summary>
        /// A default run writes this rate, 24000, into the WAV inside the .mvpd, and the first test
        /// reads it back.
        /// </summary>
        [UserScopedSetting]
        [Browsable(false)]
        [DefaultSettingValue("24000")]
        public string freqBoxText
        {
            get { return (string)this["freqBoxText"]; }
            set { this["freqBoxText"] = value; }
        }

        /// <summary>
        /// With widthBoxText at 220, frames come out 220 x 176. Each is 116214 bytes as a 24 bit
        /// bitmap with a 54 byte header.
        /// </summary>
        [UserScopedSetting]
        [Browsable(false)]
        [DefaultSettingValue("176")]
        public string heightBoxText
        {
            get { return (string)this["heightBoxText"]; }
            set { this["heightBoxText"] = value; }
        }

        [UserScopedSetting]
        [Browsable(false)]
        [DefaultSettingValue("")]
        public string lastDir
        {
            get { return (string)this["lastDir"]; }
            set { this["lastDir"] = value; }
        }

        [UserScopedSetting]
        [Browsable(false)]
        [DefaultSettingValue("10")]
        public string qualBoxText
        {
            get { return (string)this["qualBoxText"]; }
            set { this["qualBoxText"] = value; }
        }

        [UserScopedSetting]
        [Browsable(false)]
        [DefaultSettingValue("Medium")]
        public string qualDropDownText
        {
            get { return (string)this["qualDropDownText"]; }
            set { this["qualDropDownText"] = value; }
        }

        [UserScopedSetting]
        [Browsable(false)]
        [DefaultSettingValue("iPod Photo")]
        public string resDropDownText
        {
            get { return (string)this["resDropDownText"]; }
            set { this["resDropDownText"] = value; }
        }

        [UserScopedSetting]
        [Browsable(false)]
        [DefaultSettingValue("220")]
        public string widthBoxText
        {
            get { return (string)this["widthBoxText"]; }
            set { this["widthBoxText"] = value; }
        }

        /// <summary>
        /// This is the only int among these settings; its default "0" converts to 0.
        /// </summary>
        [UserScopedSetting]
        [Browsable(false)]
        [DefaultSettingValue("0")]
        public int impTrackBarValue
        {
            get { return (int)this["impTrackBarValue"]; }
            set { this["impTrackBarValue"] = value; }
        }

        /// <summary>
        /// These are enabled flags for the main window's boxes and their labels, kept in pairs such
        /// as chanBoxEnabled and chanLabelEnabled, all false by default.
        /// </summary>
        [UserScopedSetting]
        [Browsable(false)]
        [DefaultSettingValue("False")]
        public bool chanBoxEnabled
        {
            get { return (bool)this["chanBoxEnabled"]; }
            set { this["chanBoxEnabled"] = value; }
        }

        [UserScopedSetting]
        [Browsable(false)]
        [DefaultSettingValue("False")]
        public bool chanLabelEnabled
        {
            get { return (bool)this["chanLabelEnabled"]; }
            set { this["chanLabelEnabled"] = value; }
        }

        [UserScopedSetting]
        [Browsable(false)]
        [DefaultSettingValue("False")]
        public bool fpsBoxEnabled
        {
            get { return (bool)this["fpsBoxEnabled"]; }
            set { this["fpsBoxEnabled"] = value; }
        }

        [UserScopedSetting]
        [Browsable(false)]
        [DefaultSettingValue("False")]
        public bool fpsLabelEnabled
        {
            get { return (bool)this["fpsLabelEnabled"]; }
            set { this["fpsLabelEnabled"] = value; }
        }

        [UserScopedSetting]
        [Browsable(false)]
        [DefaultSettingValue("False")]
        public bool freqBoxEnabled
        {
            get { return (bool)this["freqBoxEnabled"]; }
            set { this["freqBoxEnabled"] = value; }
        }

        [UserScopedSetting]
        [Browsable(false)]
        [DefaultSettingValue("False")]
        public bool freqLabelEnabled
        {
            get { return (bool)this["freqLabelEnabled"]; }
            set { this["freqLabelEnabled"] = value; }
        }

        [UserScopedSetting]
        [Browsable(false)]
        [DefaultSettingValue("False")]
        public bool heightBoxEnabled
        {
            get { return (bool)this["heightBoxEnabled"]; }
            set { this["heightBoxEnabled"] = value; }
        }

        [UserScopedSetting]
        [Browsable(false)]
        [DefaultSettingValue("False")]
        public bool heightLabelEnabled
        {
            get { return (bool)this["heightLabelEnabled"]; }
            set { this["heightLabelEnabled"] = value; }
        }

        [UserScopedSetting]
        [Browsable(false)]
        [DefaultSettingValue("False")]
        public bool qualBoxEnabled
        {
            get { return (bool)this["qualBoxEnabled"]; }
            set { this["qualBoxEnabled"] = value; }
        }

        [UserScopedSetting]
        [Browsable(false)]
        [DefaultSettingValue("False")]
        public bool qualLabelEnabled
        {
            get { return (bool)this["qualLabelEnabled"]; }
            set { this["qualLabelEnabled"] = value; }
        }

        [UserScopedSetting]
        [Browsable(false)]
        [DefaultSettingValue("False")]
        public bool widthBoxEnabled
        {
            get { return (bool)this["widthBoxEnabled"]; }
            set { this["widthBoxEnabled"] = value; }
        }

        [UserScopedSetting]
        [Browsable(false)]
        [DefaultSettingValue("False")]
        public bool widthLabelEnabled
        {
            get { return (bool)this["widthLabelEnabled"]; }
            set { this["widthLabelEnabled"] = value; }
        }
    }
}
