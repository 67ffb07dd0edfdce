/*
 * Turns each queued video file into a .mvpd file by running external tools one after another and
 * logging their output in the window. startButton_Click copies the current settings and passes the
 * list of paths to processWorker. For each file, processFiles then cleans the working folder,
 * checks free space, exports and converts the audio, resizes the video, exports frames, converts
 * them to BMP, moves the audio next to them and runs mv_encoder. Code on the worker thread touches
 * controls only through the Invoke-based helpers. Each file's status lives in the list view and is
 * read back to skip files already finished.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.IO;
using Microsoft.Win32;
using MattGriffith.Windows.Forms;
using MattGriffith.Interop;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Net;
using System.Threading;

using sMooVePoD.Properties;
using Helpers;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;

namespace sMooVePoD
{
    /// <summary>
    /// Holds the UI, the processing state and the helpers in one class. The fields below are used
    /// by both the UI thread and processWorker's thread, so worker code changes controls only
    /// through the thread-safe helpers further down.
    /// </summary>
    public class Form1 : Form
    {
        /// <summary>
        /// Encoding settings kept as text. startButton_Click and the TextChanged handlers copy them
        /// from the boxes, and they are pasted unparsed into tool command lines and the log, so
        /// whatever the user typed reaches the tools.
        /// </summary>
        private string outputFPS;
        private string outputWidth;
        private string outputHeight;
        private string outputFrequency;
        private string outputChannels;
        private string outputQuality;
        /// <summary>
        /// Only impSet sets the importance and cut values, from the trackbar position; they feed
        /// the mv_encoder arguments and the log.
        /// </summary>
        private string outputQualImportance;
        private string outputSizeImportance;
        private string outputQualCut;
        private string outputSizeCut;
        /// <summary>
        /// Frame folder, workingDir plus "bmp". It is assigned at the start of processFiles and
        /// reused by Cleanup, convertFrames, moveAudio and mvEncoderRun, so it must be set before
        /// any of those run.
        /// </summary>
        private string framedir;
        /// <summary>
        /// OutputReceived fills these two when the identify run prints ID_LENGTH= and
        /// ID_AUDIO_RATE= lines. FreeSpaceWarning reads them right after, so if no such line
        /// arrives they still hold the previous file's values.
        /// </summary>
        private double lengthInSeconds;
        private double audioRate;
        /// <summary>
        /// Folder of the last saved log. It stays null until the first save, and then the save
        /// dialog starts in the current directory.
        /// </summary>
        private string lastLogPath;
        /// <summary>
        /// Frame count returned by convertFrames and passed to mv_encoder as its -e value. It is 0
        /// when frame conversion is skipped in debug mode.
        /// </summary>
        private int numberOfFrames;
        /// <summary>
        /// While false, AddOutputLine drops every line, including entries built by AddLogLine.
        /// mPlayerCheckFreeSpace clears it around its identify run.
        /// </summary>
        private bool showOutput = true;
        private string newline = System.Environment.NewLine;
        /// <summary>
        /// Both dialogs are created once with the window and reused on every menu click, so their
        /// state lasts for the session.
        /// </summary>
        private OptionsForm OptionsForm = new OptionsForm();
        private AboutForm AboutForm = new AboutForm();
        /// <summary>
        /// Tray icon. Its Visible flag also decides whether ShowError, ShowMessage and ShowWarning
        /// show a balloon or a message box.
        /// </summary>
        private MattGriffith.Windows.Forms.NotifyIcon TrayIcon;
        /// <summary>
        /// Runs processFiles. Cancellation only takes effect where code polls CancellationPending:
        /// in RunProcess's wait loop and once per frame in convertFrames.
        /// </summary>
        private BackgroundWorker processWorker = new BackgroundWorker();
        /// <summary>
        /// Runs CheckForUpdates. CheckForUpdatesInitiate ignores a second request while a check is
        /// running.
        /// </summary>
        private BackgroundWorker checkUpdatesWorker = new BackgroundWorker();
        /// <summary>
        /// Sorter attached to fileList in the constructor. fileList_ColumnClick changes its column
        /// and order before calling Sort.
        /// </summary>
        private ListViewColumnSorter FileSorter;

        /// <summary>
        /// Container that owns the tooltip, the image list, the context menu and the tray icon, so
        /// Dispose releases them together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        /// <summary>
        /// Each row holds the short name, the status text in sub-item 1 and the forward-slash full
        /// path in sub-item 2. The worker finds rows by position, so rows must not move while it
        /// runs.
        /// </summary>
        private System.Windows.Forms.ListView fileList;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private System.Windows.Forms.ToolStripMenuItem fileMenu;
        private System.Windows.Forms.ToolStripMenuItem fileMenuItem_Exit;
        private System.Windows.Forms.ColumnHeader fileName;
        private System.Windows.Forms.ColumnHeader fileStatus;
        private System.Windows.Forms.ColumnHeader longFileName;
        private System.Windows.Forms.Button startButton;
        private System.Windows.Forms.Button abortButton;
        /// <summary>
        /// Stays hidden until SetProgress first gives it a value. ShowProgress(false) hides it
        /// again after mencoder and after frame conversion.
        /// </summary>
        private System.Windows.Forms.ToolStripProgressBar progressBar;
        private System.Windows.Forms.GroupBox resGroup;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.Label heightLabel;
        private System.Windows.Forms.Label widthLabel;
        private System.Windows.Forms.GroupBox fpsGroup;
        private System.Windows.Forms.Label fpsLabel;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripDropDownButton fpsDropDown;
        private System.Windows.Forms.TextBox widthBox;
        private System.Windows.Forms.TextBox heightBox;
        private System.Windows.Forms.TextBox fpsBox;
        private System.Windows.Forms.ToolStripDropDownButton resDropDown;
        private System.Windows.Forms.GroupBox qualGroup;
        private System.Windows.Forms.TextBox qualityBox;
        private System.Windows.Forms.Label qualityLabel;
        private System.Windows.Forms.ToolStrip toolStrip4;
        private System.Windows.Forms.ToolStripDropDownButton qualityDropDown;
        private System.Windows.Forms.GroupBox audGroup;
        private System.Windows.Forms.TextBox frequencyBox;
        private System.Windows.Forms.Label frequencyLabel;
        private System.Windows.Forms.ToolStrip toolStrip5;
        private System.Windows.Forms.ToolStripDropDownButton audioDropDown;
        private System.Windows.Forms.TextBox channelsBox;
        private System.Windows.Forms.Label channelsLabel;
        private System.Windows.Forms.ToolStripDropDownButton presetsDropDown;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripLabel presetsLabel;
        private System.Windows.Forms.GroupBox impGroup;
        /// <summary>
        /// Runs from -5 to 5 and is bound to the impTrackBarValue setting. impSet turns its value
        /// into the four importance strings.
        /// </summary>
        private System.Windows.Forms.TrackBar impTrackBar;
        private System.Windows.Forms.Label impQualLabel;
        private System.Windows.Forms.Label impFilesizeLabel;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStrip toolStrip6;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolTip mainTooltip;
        private System.Windows.Forms.Button filelistBrowseButton;
        /// <summary>
        /// Read-only log view. Everything the helpers write lands here, and it reaches disk only
        /// through Save log.
        /// </summary>
        private System.Windows.Forms.RichTextBox outputBox;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileMenuItem_SaveLog;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ContextMenuStrip outputBoxContextMenu;
        private System.Windows.Forms.ToolStripMenuItem saveLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem clearLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem UpdateToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem installingMVPlayerOnYourIPodToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem convertingVideosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyingConvertedVideosToYourIPodToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;

        // Constructor
        public Form1()
        {
            // The InitializeComponent() call is required for Windows Forms designer support.
            InitializeComponent();

            //set up the list sorter for the file list
            FileSorter = new ListViewColumnSorter();
            // Assigning the sorter needs fileList to exist, which is why this comes after
            // InitializeComponent.
            this.fileList.ListViewItemSorter = FileSorter;

            //set up the invisible form that owns the tooltip balloon
            this.Owner = new Form();
            // The owner form gets a tool-window border and no taskbar entry, so it adds no visible
            // presence of its own. It takes the main window's icon.
            this.Owner.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Owner.ShowInTaskbar = false;
            // The background workers are wired next, before the startup update check, because
            // RunWorkerAsync needs the DoWork handler attached. The tray icon is created after the
            // check starts. That is early enough, because the completion handler is posted to the
            // UI thread and only runs once the message loop is going.
            this.Owner.Icon = this.Icon;

            //intialise background threads
            InitializeBackgroundWorkers();

            // if autoUpdate is enabled, check for updates on startup
            if (Settings.Default.autoUpdate)
                CheckForUpdatesInitiate(true);

            //intialise tray icons
            InitializeTrayIcon();

            //set up some directories if they are empty
            if (Settings.Default.lastDir == "")
                Settings.Default.lastDir = System.Environment.GetFolderPath
                    (System.Environment.SpecialFolder.Desktop); //Desktop folder
            // outDir is only used when outDirSame is off, and processFiles adds a trailing slash
            // to it itself.
            if (Settings.Default.outDir == "unset")
                Settings.Default.outDir = System.Environment.GetFolderPath
                    (System.Environment.SpecialFolder.Desktop); //Desktop folder
            // "unset" is the stored marker for an empty folder setting. Path.GetTempPath returns a
            // path ending in a separator, which matters because processFiles appends "bmp" and
            // file names to workingDir without a slash. The constructor then calls impSet once,
            // because the designer sets the trackbar value before its ValueChanged handler is
            // attached.
            if (Settings.Default.workingDir == "unset")
                Settings.Default.workingDir = PathWrangler.ForwardSlashes
                    (Path.GetTempPath()); //Temp folder

            //run this function at startup to make sure everything is initialised right
            impSet(impTrackBar.Value);
        }

        // Initialise the background worker thread
        private void InitializeBackgroundWorkers()
        {
            // Set up the startup class
            processWorker.DoWork += new DoWorkEventHandler(processFiles);
            // processFilesFinished runs on the UI thread after processFiles returns, cancels or
            // throws. Cancellation support must be on, or abortButton's CancelAsync would throw.
            processWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(processFilesFinished);
            processWorker.WorkerSupportsCancellation = true;
            // The update worker has no cancellation or progress reporting. CheckForUpdatesFinished
            // consumes its result list.
            checkUpdatesWorker.DoWork += new DoWorkEventHandler(CheckForUpdates);
            checkUpdatesWorker.RunWorkerCompleted += new
                RunWorkerCompletedEventHandler(CheckForUpdatesFinished);
        }

        /// <summary>
        /// The tray icon is built inside components, so it is disposed with the form. Restore,
        /// double-click and balloon click all use TrayIcon_DoubleClick, and Exit uses the File &gt;
        /// Exit handler, which can be refused while processing.
        /// </summary>
        private void InitializeTrayIcon()
        {
            // Set up the tray icon
            TrayIcon = new MattGriffith.Windows.Forms.NotifyIcon(components);
            // The icon comes from imageList1's first image, converted through an icon handle.
            TrayIcon.Icon = Icon.FromHandle
                (((Bitmap)imageList1.Images[0]).GetHicon());
            TrayIcon.Text = "sMooVePoD";
            TrayIcon.ContextMenu = new ContextMenu();
            // The menu items are addressed by index 0 and 1, so the click wiring depends on the
            // order they are added.
            TrayIcon.ContextMenu.MenuItems.Add("Restore");
            TrayIcon.ContextMenu.MenuItems[0].Click
                += new EventHandler(TrayIcon_DoubleClick);
            TrayIcon.ContextMenu.MenuItems.Add("Exit");
            TrayIcon.ContextMenu.MenuItems[1].Click
                += new EventHandler(fileMenuItem_Exit_Click);
            TrayIcon.DoubleClick += new EventHandler(TrayIcon_DoubleClick);
            TrayIcon.BalloonClick += new EventHandler(TrayIcon_DoubleClick);
        }

        // When the form loads, insert the presets and
        // select the first one as the default
        private void Form1_Load(System.Object sender, System.EventArgs e)
        {
            // Setting the font here overrides the Tahoma font assigned in InitializeComponent.
            this.Font = new Font("MS Shell Dlg 2", 8);
            // Each Populate method clears its drop-down first, so calling it again rebuilds the
            // entries rather than duplicating them.
            PopulatePresetsMenu();
            PopulateFPSMenu();
            PopulateResMenu();
            PopulateQualMenu();
            PopulateAudMenu();
        }

        #region ---------------------Menu Construction-----------------------

        //Populate the Presets menu
        private void PopulatePresetsMenu()
        {

            presetsDropDown.DropDownItems.Clear();
            // Creates one entry per pairing: every FullPreset is listed under every IPodPreset,
            // followed by a separator. For example, 2 IPodPresets and 3 FullPresets give 6 entries
            // and 2 separators.
            foreach (IPodPreset iPodPreset in Presets.iPodPresets.Values)
            {
                foreach (FullPreset preset in Presets.FullPresets.Values)
                {
                    ToolStripMenuItem presetMenuItem = new ToolStripMenuItem();
                    presetMenuItem.Text = preset.name + " - " + iPodPreset.name;
                    // ChoosePreset uses the Tag pair {full preset name, IPodPreset name} as
                    // dictionary keys. The displayed text is only copied to the drop-down's
                    // caption.
                    presetMenuItem.Tag = new string[2] { preset.name, iPodPreset.name };
                    presetsDropDown.DropDownItems.Add(presetMenuItem);
                }
                // Passing the string "-" makes the drop-down add a separator instead of a
                // clickable item.
                presetsDropDown.DropDownItems.Add("-");
            }
        }

        //Populate the Resolution menu
        private void PopulateResMenu()
        {

            resDropDown.DropDownItems.Clear();
            foreach (IPodPreset iPodPreset in Presets.iPodPresets.Values)
            {
                ToolStripMenuItem presetMenuItem = new ToolStripMenuItem();
                presetMenuItem.Text = iPodPreset.name;
                // ChooseResPreset reads back only Tag[0], the name, and looks the size up again in
                // Presets.iPodPresets. It does not use the width and height in the Tag.
                presetMenuItem.Tag = new string[3] { iPodPreset.name, iPodPreset.width,
                    iPodPreset.height };
                resDropDown.DropDownItems.Add(presetMenuItem);
            }
            resDropDown.DropDownItems.Add("-");

            //add custom button
            ToolStripMenuItem customPreset = new ToolStripMenuItem("Custom...");
            // The one-element {"custom"} Tag is the marker that every Choose*Preset method checks
            // first. A table entry actually named "custom" would be treated the same way.
            customPreset.Tag = new string[1] { "custom" };
            resDropDown.DropDownItems.Add(customPreset);
        }

        //Populate the Framerate menu
        private void PopulateFPSMenu()
        {

            fpsDropDown.DropDownItems.Clear();
            foreach (fpsPreset fpsPreset in Presets.fpsPresets.Values)
            {
                ToolStripMenuItem presetMenuItem = new ToolStripMenuItem();
                presetMenuItem.Text = fpsPreset.name;
                // ChooseFPSPreset looks up Tag[0] in Presets.fpsPresets and takes the fps text
                // from the table again, not from the Tag.
                presetMenuItem.Tag = new string[2] { fpsPreset.name, fpsPreset.fps };
                fpsDropDown.DropDownItems.Add(presetMenuItem);
            }
            fpsDropDown.DropDownItems.Add("-");

            //add custom button
            ToolStripMenuItem customPreset = new ToolStripMenuItem("Custom...");
            // Choosing this entry unlocks fpsBox for typing instead of filling it.
            customPreset.Tag = new string[1] { "custom" };
            fpsDropDown.DropDownItems.Add(customPreset);
        }

        //Populate the Quality menu
        private void PopulateQualMenu()
        {

            qualityDropDown.DropDownItems.Clear();
            foreach (qualPreset qualPreset in Presets.qualPresets.Values)
            {
                ToolStripMenuItem presetMenuItem = new ToolStripMenuItem();
                presetMenuItem.Text = qualPreset.name;
                // ChooseQualPreset looks up Tag[0] in Presets.qualPresets and copies qual from the
                // table.
                presetMenuItem.Tag = new string[2] { qualPreset.name, qualPreset.qual };
                qualityDropDown.DropDownItems.Add(presetMenuItem);
            }
            qualityDropDown.DropDownItems.Add("-");

            //add custom button
            ToolStripMenuItem customPreset = new ToolStripMenuItem("Custom...");
            // Choosing this entry unlocks qualityBox, whose two-character limit comes from the
            // designer.
            customPreset.Tag = new string[1] { "custom" };
            qualityDropDown.DropDownItems.Add(customPreset);
        }

        //Populate the Audio menu
        private void PopulateAudMenu()
        {

            audioDropDown.DropDownItems.Clear();
            foreach (audPreset audPreset in Presets.audPresets.Values)
            {
                ToolStripMenuItem presetMenuItem = new ToolStripMenuItem();
                presetMenuItem.Text = audPreset.name;
                // Same pattern with freq and chan: ChooseAudPreset reads both again from
                // Presets.audPresets, using the name in Tag[0].
                presetMenuItem.Tag = new string[3] { audPreset.name, audPreset.freq,
                    audPreset.chan };
                audioDropDown.DropDownItems.Add(presetMenuItem);
            }
            audioDropDown.DropDownItems.Add("-");

            //add custom button
            ToolStripMenuItem customPreset = new ToolStripMenuItem("Custom...");
            // Choosing this entry unlocks the frequency and channels boxes together.
            customPreset.Tag = new string[1] { "custom" };
            audioDropDown.DropDownItems.Add(customPreset);
        }
        #endregion

        #region -------------------Updates Checker--------------------------

        //Check for update when user clicks the update button
        private void CheckForUpdatesInitiate(bool autoUpdate)
        {
            // The flag travels as the worker argument so the completed handler knows whether to
            // stay quiet. A request made while a check is running is dropped, not queued.
            if (!checkUpdatesWorker.IsBusy)
            {
                checkUpdatesWorker.RunWorkerAsync(autoUpdate);
            }
        }

        //Check for updates and inform the user of the result
        private void CheckForUpdates(object sender, DoWorkEventArgs data)
        {
            bool autoUpdate = (bool)data.Argument;
            List<string> result = new List<string>();
            try
            {
                // The result list always starts with the flag as text. On success the server's
                // lines follow unchanged, expected as version, download address, then changelog
                // lines.
                result.Add(autoUpdate.ToString());
                WebClient client = new WebClient();
                // The request goes to GlobalStrings.WebSite plus "version". Lines are read until
                // ReadLine returns null at the end of the stream.
                Stream stream = client.OpenRead(GlobalStrings.WebSite + "version");
                StreamReader reader = new StreamReader(stream);
                string buffer;
                do
                {
                    buffer = reader.ReadLine();
                    if (buffer != null)
                        result.Add(buffer);
                } while (buffer != null);
                stream.Close();
                data.Result = result;
            }
            catch
            {
                // Any failure discards what was collected and leaves the two-item form {flag,
                // "failed"}, which CheckForUpdatesFinished tests at index 1.
                result.Clear();
                result.Add(autoUpdate.ToString());
                result.Add("failed");
                data.Result = result;
            }
        }

        // Called after checkForUpdates thread finishes.
        private void CheckForUpdatesFinished(object sender,
            RunWorkerCompletedEventArgs data)
        {
            // Runs on the UI thread. result[0] comes back as "True" or "False", and
            // Convert.ToBoolean turns it back into the flag.
            List<string> result = (List<string>)data.Result;

            //if autoupdate = false, don't notify them of update errors
            bool autoUpdate = Convert.ToBoolean(result[0]);
            if (result[1] == "failed")
            {
                // Errors are reported only for the manual check; the startup check fails silently.
                if (autoUpdate == false)
                {
                    ShowWarning("Error occurred while checking for updates." +
                        "  The website may not be available.", "Could not check for updates.");
                }
                return;
            }

            //get first two elements of result, leaving just the changelog
            string webVersion = result[1];
            string downloadURL = result[2];
            string localVersion = GlobalStrings.Version;
            // Indices 2, 1 and 0 are removed in descending order so the lower indices stay valid.
            // Removing in ascending order would shift the address into slot 1 and delete the wrong
            // lines.
            result.RemoveAt(2);
            result.RemoveAt(1);
            result.RemoveAt(0);

            //put all changelog lines into a string variable
            string changes = "";
            // Each remaining line gets Environment.NewLine appended, so the changelog text ends
            // with a trailing newline.
            foreach (string i in result)
                changes += i + newline;

            // if the version is outdated
            UpdatesForm UpdatesForm = new UpdatesForm();
            // A fixed "." separator makes parsing independent of the user's locale: "1.5" reads as
            // 1.5 even where a comma is the decimal mark. Versions compare as decimals, so "1.10"
            // counts as lower than "1.9".
            NumberFormatInfo provider = new NumberFormatInfo();
            provider.NumberDecimalSeparator = ".";
            if (Convert.ToDecimal(localVersion, provider) <
                Convert.ToDecimal(webVersion, provider))
            {
                UpdatesForm.changes = changes;
                UpdatesForm.currentVersion = "Current Version: " + webVersion;
                UpdatesForm.localVersion = "Your Version: " + localVersion;
                UpdatesForm.downloadURL = downloadURL;
                // Shown modeless with this window as owner, so the main window stays usable while
                // it is open.
                UpdatesForm.Show(this);
            }
            else
            {
                // The no-update message is also skipped for the automatic startup check.
                if (!autoUpdate)
                {
                    ShowThreadSafeDialogBox("You are using the latest version of "
                        + "sMooVePoD.  No updates are available.", "No updates.",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }
        #endregion

        #region ---------------------------Doing Stuff-----------------------------

        //This function runs in the backgroundworker thread
        //and processes each file in turn
        private void processFiles(object sender, DoWorkEventArgs data)
        {
            #region --------------------------Setup---------------------------
            //declare filepaths
            framedir = Settings.Default.workingDir + "bmp";

            //get the list of files
            string[] currentFiles = (string[])data.Argument;

            //for each file, do this:
            int fileCount = 0;
            // currentFiles holds the paths in list order, and fileCount is the matching row index.
            // fileCount advances only when a file is skipped or finishes, so after a break it
            // still points at the failed or cancelled row.
            foreach (string inputPath in currentFiles)
            {
                // Rows already marked "Finished" are skipped; startButton_Click leaves them that
                // way. So pressing Start again after a failure resumes at the first unfinished
                // file. The status read is marshalled to the UI thread.
                if (ItemStatus(fileCount) == "Finished")
                {
                    AddOutputLine("File: " + inputPath);
                    AddOutputLine("has already been converted.  Skipping...");
                    fileCount += 1;
                    continue;
                }
                string outputPath;
                // With outDirSame on, the output goes beside the input; otherwise it goes into
                // outDir with a trailing slash added.
                if (Settings.Default.outDirSame)
                    outputPath = PathWrangler.PathWithoutFilename(inputPath);
                else
                    outputPath = PathWrangler.EnsureTrailingSlash
                        (Settings.Default.outDir);
                // The input's file name loses its extension and gains ".mvpd". With replaceSpaces
                // on and replaceSpacesWith set to "_", an input named "My Movie" ends as
                // "My_Movie.mvpd".
                string outputFilename = PathWrangler.GetFilename(inputPath);
                outputFilename = PathWrangler.RemoveExtension(outputFilename);
                outputFilename += ".mvpd";
                if (Settings.Default.replaceSpaces)
                {
                    outputFilename = outputFilename.Replace
                        (" ", Settings.Default.replaceSpacesWith);
                }
                outputPath += outputFilename;

                // FileInfo is used only for the input size in the log. A missing input file throws
                // here on the worker thread, and processFilesFinished then takes the Error branch.
                FileInfo InputFile = new FileInfo(inputPath);

                // Log this stuff before the function is started
                string logLine = "";
                // The system block is rebuilt for every file and written as one log entry, so the
                // free-space figure shows the workingDir drive at the start of each file.
                logLine += newline + "================System Info==================" + newline;
                logLine += "         OS:     " + System.Environment.OSVersion + newline;
                logLine += "     Locale:     " +
                    CultureInfo.InstalledUICulture.EnglishName + newline;
                logLine += "     DotNET:     " + System.Environment.Version + newline;
                logLine += "  Smoovepod:     " + GlobalStrings.Version + newline;
                logLine += "        CPU:     " + SystemWrangler.GetCPU() + newline;
                logLine += "        RAM:     " +
                    ByteWrangler.formatBytes((decimal)SystemWrangler.GetRAM()) + newline;
                logLine += " Free Space:     " + ByteWrangler.formatBytes(
                    (decimal)SystemWrangler.GetFreeSpace(
                    Directory.GetDirectoryRoot(Settings.Default.workingDir))) + " (drive "
                    + Directory.GetDirectoryRoot(Settings.Default.workingDir) + ")"
                    + newline;
                logLine += newline + "===========File Input/Output Info============" + newline;
                logLine += "      Input:     " + inputPath + newline;
                logLine += " Input Size:     " +
                    ByteWrangler.formatBytes(InputFile.Length) + newline;
                logLine += "     Output:     " + outputPath + newline;
                logLine += "    Tempdir:     " + Settings.Default.workingDir + newline;
                logLine += newline + "===============Output Settings===============" + newline;
                logLine += " Resolution:     " + outputWidth + "x"
                    + outputHeight + newline;
                logLine += "  Framerate:     " + outputFPS + " fps" + newline;
                logLine += "    Quality:     " + outputQuality + newline;
                logLine += "   qual_cut:     " + outputQualCut + newline;
                logLine += "   size_cut:     " + outputSizeCut + newline;
                logLine += "  Frequency:     " + outputFrequency + newline;
                logLine += "   Channels:     " + outputChannels + newline;
                logLine += "   Adaptive:     " + Convert.ToString(Settings.Default.mvAdaptive) + newline;
                logLine += newline + "===============Debug Settings================" + newline;
                logLine += " Debug Mode:     " + Settings.Default.debugMode + newline;
                // The per-stage switches are logged only in debug mode, since they are only
                // checked when debugMode is on.
                if (Settings.Default.debugMode)
                {
                    logLine += "  1st Clean:     " + Settings.Default.runInitialCleanup + newline;
                    logLine += " Free Space:     " + Settings.Default.runFreespaceCheck + newline;
                    logLine += " Aud Export:     " + Settings.Default.runMplayerFirstPass + newline;
                    logLine += "Aud Convert:     " + Settings.Default.runSox + newline;
                    logLine += " Aud Delete:     " + Settings.Default.deleteAudioTemp + newline;
                    logLine += " Vid Resize:     " + Settings.Default.runMencoder + newline;
                    logLine += " Jpg Export:     " + Settings.Default.runMplayerSecondPass + newline;
                    logLine += " Vid Delete:     " + Settings.Default.deleteVideoTemp + newline;
                    logLine += "Bmp Convert:     " + Settings.Default.runConvertFrames + newline;
                    logLine += "   Aud Move:     " + Settings.Default.runMoveAudio + newline;
                    logLine += "Mvpd Create:     " + Settings.Default.runMvencoder + newline;
                    logLine += "  2nd Clean:     " + Settings.Default.runCleanup + newline;
                    logLine += " Log Errors:     " + Settings.Default.logErrors + newline;
                }
                AddLogLine(logLine);

                //Cleanup unfinished stuff from a previous process
                string processStatus;
                // Pass 1 clears leftovers from an earlier run, so the existence checks after each
                // tool cannot be satisfied by stale files.
                if (Cleanup(1, fileCount, true))
                {
                    processStatus = "success";
                }
                else
                {
                    processStatus = "failed";
                }

                //Export Audio
                string appName;
                // Each stage runs only while processStatus is still "success". The first "failed"
                // or "cancelled" skips every later stage and falls through to the final cleanup.
                if (processStatus == "success")
                {
                    appName = "mPlayer";
                    // This identify run also fills lengthInSeconds and audioRate through
                    // OutputReceived, and FreeSpaceWarning needs them right away.
                    processStatus = mPlayerCheckFreeSpace(appName, inputPath, fileCount);
                }
                if (processStatus == "success")
                {
                    appName = "mPlayer";
                    processStatus = mPlayerAudioExport(appName, inputPath, fileCount);
                }
                if (processStatus == "success")
                {
                    appName = "sox";
                    processStatus = soxRun(appName, fileCount);
                    // When deleteAudioTemp is on, audiodump.wav is removed right after sox,
                    // whether sox succeeded or not. The return value of the delete is not checked.
                    if (Settings.Default.deleteAudioTemp)
                        DeleteTempFile(Settings.Default.workingDir + "audiodump.wav");
                }

                //Respeed video
                if (processStatus == "success")
                {
                    appName = "mencoder";
                    processStatus = mencoderRun(appName, inputPath, fileCount);
                }

                //Export frames
                if (processStatus == "success")
                {
                    appName = "mPlayer";
                    processStatus = mPlayerFramesExport(appName, fileCount);
                    // When deleteVideoTemp is on, temp.avi is likewise deleted after frame export.
                    if (Settings.Default.deleteVideoTemp)
                        DeleteTempFile(Settings.Default.workingDir + "temp.avi");
                }

                //Convert images
                if (processStatus == "success")
                {
                    // convertFrames returns the pair {frame count, status}, and the count is
                    // stored in numberOfFrames before mv_encoder reads it.
                    object[] result = convertFrames(fileCount);
                    numberOfFrames = (int)result[0];
                    processStatus = (string)result[1];
                }

                //Move audio
                if (processStatus == "success")
                    processStatus = moveAudio(fileCount);

                //Create MVPD
                if (processStatus == "success")
                {
                    appName = "mv_encoder";
                    // The output path built above is passed in, so mv_encoder writes there and the
                    // existence check looks there. The copy step afterwards never changes
                    // processStatus; its problems are only logged.
                    processStatus = mvEncoderRun(appName, outputPath, fileCount);
                }

                //Copy MVPD (if desired)
                if (processStatus == "success")
                    CopyMvpd(outputPath, fileCount);
                #endregion

                // =================Final Cleanup================
                if (Cleanup(2, fileCount, true))
                {
                    // The final pass runs even after a failure or cancel. A successful cleanup
                    // leaves "cancelled" and "failed" as they are. A failed cleanup turns anything
                    // except "cancelled" into "failed", so a converted file can still end up
                    // marked Failed.
                    if (processStatus != "cancelled" & processStatus != "failed")
                        processStatus = "success";
                }
                else
                {
                    if (processStatus != "cancelled")
                        processStatus = "failed";
                }

                // =================EndingMessage================
                if (processStatus == "failed")
                {
                    // A failure stops the whole queue. The row is marked, and data.Result tells
                    // processFilesFinished to report it.
                    ItemStatus(fileCount, "Failed");
                    data.Result = "failed";
                    break;
                }
                else if (processStatus == "cancelled")
                {
                    ItemStatus(fileCount, "Cancelled");
                    // Setting data.Cancel makes the completed event report Cancelled, which
                    // processFilesFinished checks before anything else.
                    data.Cancel = true;
                    break;
                }
                else
                {
                    SetStatus("Ready...");
                    AddLogLine("Finished processing " + inputPath);
                    // Marking the row "Finished" is what lets a later run skip this file.
                    ItemStatus(fileCount, "Finished");
                    fileCount += 1;
                }
            }

        }

        //Delete temporary file(s)
        private bool DeleteTempFile(string filename)
        {
            // The notice is printed only if the file exists. File.Delete does nothing for a
            // missing file, so absent files count as deleted.
            if (File.Exists(filename))
                AddOutputLine("Attempting to delete file: " + filename);

            //retry deleting the file because of permissions errors
            string error = "";
            bool failed = false;
            // Makes up to three attempts, 500 ms apart, and only an IOException triggers a retry.
            // The loop leaves on the first attempt that does not throw.
            for (int i = 1; i <= 3; i++)
            {
                try
                {
                    if (filename != null)
                        File.Delete(filename);
                }
                catch (IOException err)
                {
                    failed = true;
                    error = err.Message;
                    Thread.Sleep(500);
                    continue;
                }
                failed = false;
                break;
            }

            if (failed)
                AddLogLine(String.Format("Couldn't delete file: {0}{1}Received error: {2}",
                    filename, newline, error));
            // Returns true when the file still could not be deleted, the opposite of a success
            // flag. Cleanup treats a true from any call as a problem.
            return failed;
        }

        //Check that there's at least twice as much file on the disk
        // as the actual file, so there's enough room for temporary files
        private string mPlayerCheckFreeSpace(string appName, string filePath, int thisItemIndex)
        {
            // In debug mode each stage has its own run switch. A disabled stage returns "success"
            // without doing anything, so the chain continues.
            if (Settings.Default.debugMode & !Settings.Default.runFreespaceCheck)
            {
                AddLogLine("Skipping disk usage estimate...");
                return "success";
            }
            List<string> programArgs = new List<string>();
            programArgs.Add(PathWrangler.QuotedPath(filePath));
            // The ID_ lines this run prints are parsed by OutputReceived into lengthInSeconds and
            // audioRate.
            programArgs.Add("-identify");
            programArgs.Add("-frames 0");
            string appArgs = ArgsWrangler.FormatArgs(programArgs);

            ItemStatus(thisItemIndex, "Checking disk usage...");
            AddLogLine("Checking available disk space...");
            // Output display is off for this run, which also hides the Trying and Finished log
            // entries written meanwhile. The 100 ms pause lets late output callbacks arrive before
            // display is switched back on.
            showOutput = false;
            string processSuccessful = RunProcess(appName, Settings.Default.mplayerLoc,
                appArgs, Settings.Default.mplayerLowPri);
            Thread.Sleep(100);
            AddFinishedLine(appName);
            showOutput = true;
            // The space check runs only if mPlayer ran to exit, and its result can turn the status
            // into "failed".
            if (processSuccessful == "success")
                processSuccessful = FreeSpaceWarning(processSuccessful);
            AddLogLine("Finished checking available disk space.");
            return processSuccessful;
        }

        //Calculate disk space used and warn user if there isn't enough space
        private string FreeSpaceWarning(string processSuccessful)
        {
            //get relevant vars
            decimal freeSpace = (decimal)SystemWrangler.GetFreeSpace
                (Directory.GetDirectoryRoot(Settings.Default.workingDir));
            // Frames are estimated as clip length times the fps setting
            // (Settings.Default.fpsBoxText, bound to fpsBox), each frame an uncompressed 24-bit
            // image. For example, 320x240 gives 230,400 bytes per frame; 60 s at 15 fps is 900
            // frames, or 207,360,000 bytes.
            decimal oneImageSize = GetImageByteSize();
            decimal framecount = (decimal)lengthInSeconds *
                Convert.ToDecimal(Settings.Default.fpsBoxText);
            decimal framesSize = oneImageSize * framecount;
            // Audio is estimated as rate × 2 × 2 bytes per second, so 44100 for 60 s gives
            // 10,584,000 bytes. One gigabyte from ByteWrangler is added on top as overhead.
            decimal wavSize = (decimal)(audioRate * 2 * 2 * lengthInSeconds);
            decimal spaceRequired = framesSize + wavSize
                + ByteWrangler.gigabytesToBytes(1);

            //log all this stuff
            string tempString = String.Format(
                "{0}************************************************************{1}",
                newline, newline);
            tempString += String.Format("Free space on temp drive({2}): {0}{1}",
                ByteWrangler.formatBytes(freeSpace), newline,
                Directory.GetDirectoryRoot(Settings.Default.workingDir));
            tempString += String.Format("Estimated audio size: {0}{1}",
                ByteWrangler.formatBytes(wavSize), newline);
            tempString += String.Format("Estimated frame size: {0}{1}",
                ByteWrangler.formatBytes(framesSize), newline);
            tempString += String.Format("  Estimated overhead: 1 gigabyte{0}", newline);
            tempString += String.Format("Total estimated space required: {0}{1}",
                ByteWrangler.formatBytes(spaceRequired), newline);
            tempString += String.Format(
                "************************************************************{0}", newline);
            // The estimate block goes through AddOutputLine, so it appears without the timestamped
            // frame of a log entry.
            AddOutputLine(tempString);

            //show dialog if no space is left
            while (freeSpace < spaceRequired)
            {
                // The loop repeats only on Retry, reading the free space again each time. Abort
                // fails the file and Ignore continues with "success".
                decimal spaceDifference = spaceRequired - freeSpace;

                //prep our string variables
                string text = String.Format(
                    "This operation requires approximately {0} more disk space to continue."
                    + "{1}Please free up some disk space before continuing.",
                    ByteWrangler.formatBytes(spaceDifference), newline);
                string caption = "Not enough disk space to continue.";
                // ShowThreadSafeDialogBox marshals to the UI thread and returns the button
                // pressed, so the worker waits here until the user answers.
                DialogResult result = ShowThreadSafeDialogBox
                    (text, caption, MessageBoxButtons.AbortRetryIgnore,
                    MessageBoxIcon.Exclamation);
                if (result == DialogResult.Abort)
                {
                    string outputLine = String.Format("Not enough free space on disk drive."
                        + "{0}Cannot continue.", newline);
                    AddLogLine(outputLine);
                    processSuccessful = "failed";
                    break;
                }
                else if (result == DialogResult.Ignore)
                {
                    string outputLine = String.Format
                        ("Continuing despite low disk space.");
                    AddLogLine(outputLine);
                    processSuccessful = "success";
                    break;
                }
                else if (result == DialogResult.Retry)
                    freeSpace = (decimal)SystemWrangler.GetFreeSpace
                        (Directory.GetDirectoryRoot(Settings.Default.workingDir));
            }
            return processSuccessful;
        }

        //Calculate the final iPod image size in bytes
        private ulong GetImageByteSize()
        {
            // Multiplies width × height × 24 bits in long, casts, then divides by 8 for bytes. For
            // example, 320 × 240 gives 1,843,200 bits, or 230,400 bytes. Setting text that is not
            // a number throws FormatException.
            ulong result = (ulong)(Convert.ToInt64(Settings.Default.widthBoxText) *
                Convert.ToInt64(Settings.Default.heightBoxText) * 24) / 8;
            return result;
        }

        //mPlayer Audio Export
        private string mPlayerAudioExport(string appName, string filePath, int thisItemIndex)
        {
            if (Settings.Default.debugMode & !Settings.Default.runMplayerFirstPass)
            {
                AddLogLine("Skipping mPlayer first pass...");
                return "success";
            }

            // Decode the audio into a wav
            List<string> programArgs = new List<string>();
            // Only the input path is quoted, because it is the only argument here that can contain
            // spaces; the switches are fixed.
            programArgs.Add(PathWrangler.QuotedPath(filePath));
            programArgs.Add("-benchmark");
            programArgs.Add("-ao pcm");
            programArgs.Add("-vo null");
            programArgs.Add("-vc dummy");
            string appArgs = ArgsWrangler.FormatArgs(programArgs);

            ItemStatus(thisItemIndex, "Exporting audio...");
            string processSuccessful = RunProcess(appName, Settings.Default.mplayerLoc,
                appArgs, Settings.Default.mplayerLowPri);
            // RunProcess reports "success" whenever the tool exits without being cancelled and
            // does not look at the exit code, so the created file is checked afterwards.
            Thread.Sleep(100);
            AddFinishedLine(appName);

            // Check to see if an audio file was created
            if (processSuccessful == "success" &
                !File.Exists(Settings.Default.workingDir + "audiodump.wav"))
            {
                // audiodump.wav is looked for in workingDir because the tool runs with that as its
                // working directory.
                processSuccessful = "failed";
                AddLogLine("Mplayer failed to create file 'audiodump.wav'." +
                    "  Cannot continue.");
            }
            return processSuccessful;
        }

        //Sox Processing
        private string soxRun(string appName, int thisItemIndex)
        {
            if (Settings.Default.debugMode & !Settings.Default.runSox)
            {
                AddLogLine("Skipping sox...");
                return "success";
            }

            //Create processing command
            List<string> programArgs = new List<string>();
            // The file names are relative and resolve against workingDir, which RunProcess sets as
            // the process working directory. With frequency 22050 and 1 channel, the list is
            // audiodump.wav, -r 22050, -c 1, audiodump2.wav.
            programArgs.Add("audiodump.wav");
            programArgs.Add("-r " + outputFrequency);
            programArgs.Add("-c " + outputChannels);
            programArgs.Add("audiodump2.wav");
            string appArgs = ArgsWrangler.FormatArgs(programArgs);

            // Convert the wav with more refined settings
            ItemStatus(thisItemIndex, "Converting audio...");
            string processSuccessful = RunProcess(appName, Settings.Default.soxLoc,
                appArgs, Settings.Default.soxLowPri);
            Thread.Sleep(100);
            AddFinishedLine(appName);

            // Check to see if the file was created
            if (processSuccessful == "success" &
                !File.Exists(Settings.Default.workingDir + "audiodump2.wav"))
            {
                // A missing audiodump2.wav fails the file even if sox exited normally.
                processSuccessful = "failed";
                AddLogLine("Sox failed to create file " +
                    "'audiodump2.wav'.  Cannot continue.");
            }
            return processSuccessful;
        }

        //Mencoder resize
        private string mencoderRun(string appName, string filePath, int thisItemIndex)
        {
            if (Settings.Default.debugMode & !Settings.Default.runMencoder)
            {
                AddLogLine("Skipping mencoder...");
                return "success";
            }

            //Create processing command
            List<string> programArgs = new List<string>();
            // For width 320 and height 240, the filter argument reads "-vf
            // scale=320:-2,expand=320:240,format=bgr16". "-ofps" takes the fps text as typed.
            programArgs.Add(PathWrangler.QuotedPath(filePath));
            programArgs.Add("-ovc raw");
            programArgs.Add("-ofps " + outputFPS);
            programArgs.Add("-nosound");
            programArgs.Add("-vf scale=" + outputWidth + ":-2,expand=" + outputWidth + ":"
                + outputHeight + ",format=bgr16");
            // temp.avi is a relative name, so it lands in workingDir; mPlayerFramesExport and
            // Cleanup use the same name.
            programArgs.Add("-o temp.avi");
            string appArgs = ArgsWrangler.FormatArgs(programArgs);

            //Run the process
            ItemStatus(thisItemIndex, "Resizing video...");
            string processSuccessful = RunProcess(appName, Settings.Default.mencoderLoc,
                appArgs, Settings.Default.mencoderLowPri);
            Thread.Sleep(100);
            AddFinishedLine(appName);

            //Check to see if file was created
            if (processSuccessful == "success" &
                !File.Exists(Settings.Default.workingDir + "temp.avi"))
            {
                processSuccessful = "failed";
                AddLogLine("Mencoder failed to create " +
                    "file 'temp.avi'.  Cannot continue.");
            }
            // Hides the bar that OutputReceived showed while parsing mencoder's percentage lines.
            // This happens on both success and failure.
            ShowProgress(false);
            return processSuccessful;
        }

        //mPlayer Frame Export
        private string mPlayerFramesExport(string appName, int thisItemIndex)
        {
            if (Settings.Default.debugMode & !Settings.Default.runMplayerSecondPass)
            {
                AddLogLine("Skipping mPlayer second pass...");
                return "success";
            }

            //Exports frames to a jpeg
            List<string> programArgs = new List<string>();
            // Reads temp.avi from workingDir and writes frames into the folder named by
            // PathWrangler.GetDeepestDir(framedir), which resolves against workingDir. The check
            // below looks for framedir itself, so both must name the same folder.
            programArgs.Add("temp.avi");
            programArgs.Add("-benchmark");
            programArgs.Add("-nosound");
            programArgs.Add("-vo jpeg:outdir=" + PathWrangler.GetDeepestDir(framedir));
            programArgs.Add("-xy " + outputWidth);
            programArgs.Add("-zoom");
            string appArgs = ArgsWrangler.FormatArgs(programArgs);

            ItemStatus(thisItemIndex, "Exporting frames...");
            string processSuccessful = RunProcess(appName, Settings.Default.mplayerLoc,
                appArgs, Settings.Default.mplayerLowPri);
            Thread.Sleep(100);
            AddFinishedLine(appName);

            //Check to see if directory was created
            if (processSuccessful == "success" &
                !Directory.Exists(framedir))
            {
                // Only the folder's existence is checked. An empty folder passes, and
                // convertFrames then returns a count of 0.
                processSuccessful = "failed";
                AddLogLine("Mplayer failed to create '" + framedir +
                    "' directory.  Cannot continue.");
            }
            return processSuccessful;
        }

        //Convert jpeg to BMP
        private object[] convertFrames(int thisItemIndex)
        {
            if (Settings.Default.debugMode & !Settings.Default.runConvertFrames)
            {
                AddLogLine("Skipping frame conversion...");
                // The skipped path reports 0 frames, which mvEncoderRun then passes as -e 0.
                return new object[] { 0, "success" };
            }

            ItemStatus(thisItemIndex, "Converting frames...");
            SetStatus("Converting frames to BMP...");
            AddLogLine("Begin converting frames from jpg to bmp...");
            int currentFrame = 0;
            string[] fileNames;
            try
            {
                // The file list is read once up front, so BMPs written into the same folder during
                // the loop are not picked up again. Each source file is deleted after conversion,
                // leaving only BMPs.
                fileNames = System.IO.Directory.GetFiles(framedir);
                // statusBarRefresher starts at 1 and resets to 0 after reaching 100, so the status
                // text updates at frame 100 and then every 100 frames.
                int statusBarRefresher = 1;
                SetProgress(0);
                foreach (string imagePath in fileNames)
                {
                    //check for cancellations at the start of every loop
                    if (processWorker.CancellationPending)
                    {
                        // Cancellation is checked once per frame, before any work on that frame.
                        // Frames already converted stay in place for Cleanup.
                        ShowProgress(false);
                        return new object[] { 0, "cancelled" };
                    }

                    //create the filename
                    string inputImagePath = PathWrangler.ForwardSlashes(imagePath);

                    // update the status bar occasionally
                    string currentFrameText = Convert.ToString(currentFrame + 1);
                    string fileNamesLength = fileNames.Length.ToString();
                    if (statusBarRefresher == 100)
                    {
                        SetStatus("Converting frame " + currentFrameText +
                            " of " + fileNamesLength + " to BMP...");
                        statusBarRefresher = 0;
                    }

                    //create the filename
                    string trimmedFile = TrimZeroes(inputImagePath);
                    // The BMP is written beside the source in framedir. For example,
                    // .../bmp/00000012.jpg becomes .../bmp/frame12.bmp, matching the "frame"
                    // prefix that mvEncoderRun passes with -f.
                    string outputBmpPath = framedir + "/" + trimmedFile;
                    outputBmpPath += ".bmp";

                    //convert the image and save it
                    using (Image img = Image.FromFile(inputImagePath))
                        img.Save(outputBmpPath, ImageFormat.Bmp);

                    //delete the old file
                    File.Delete(inputImagePath);

                    //iterate counters
                    currentFrame += 1;
                    statusBarRefresher += 1;

                    // Set progress percentage
                    int percentage = (int)(((double)currentFrame / fileNames.Length) * 100);
                    SetProgress(percentage);
                }
            }
            catch (UnauthorizedAccessException err)
            {
                string outputLine = err.Message + newline;
                outputLine += "Permission denied at frame " + currentFrame + newline;
                outputLine += "Cannot continue.";
                AddLogLine(outputLine);
                return new object[] { 0, "failed" };
            }
            catch (System.IO.PathTooLongException err)
            {
                // The catch order matters: PathTooLongException and DirectoryNotFoundException
                // derive from IOException, so they must come before the IOException and Exception
                // catches.
                string outputLine = err.Message + newline;
                outputLine += "Path is too long." + newline;
                outputLine += "Cannot continue.";
                AddLogLine(outputLine);
                return new object[] { 0, "failed" };
            }
            catch (DirectoryNotFoundException err)
            {
                string outputLine = err.Message + newline;
                outputLine += "Directory 'bmp' does not exist or could not be found." + newline;
                outputLine += "Cannot continue.";
                AddLogLine(outputLine);
                return new object[] { 0, "failed" };
            }
            catch (System.IO.IOException err)
            {
                string outputLine = err.Message + newline;
                outputLine += "Files in use error at frame " + currentFrame + newline;
                outputLine += "Cannot continue.";
                AddLogLine(outputLine);
                return new object[] { 0, "failed" };
            }
            catch (Exception err)
            {
                // Any other exception lands here, such as Image.FromFile rejecting a file that is
                // not a valid image.
                string outputLine = err.Message + newline;
                outputLine += "Unknown error occurred at frame " + currentFrame + newline;
                outputLine += "This occurs most frequently when disk space is low." + newline;
                outputLine += "Please check your available disk space and try again." + newline;
                outputLine += "Cannot continue.";
                AddLogLine(outputLine);
                return new object[] { 0, "failed" };
            }

            ShowProgress(false);
            AddLogLine("Finished converting frames.");
            // The count returned is the number of files found at the start, which equals the
            // number converted on this path.
            return new object[] { fileNames.Length, "success" };
        }

        //Convert the image filename string to a usable form for later MVPD creation
        private static string TrimZeroes(string imagePath)
        {
            // Remove path and extension from file
            string trimmedFile = imagePath.Remove(0, (imagePath.LastIndexOf("/") + 1));
            // Keeps the text after the last "/" and before the last ".". For example,
            // "C:/tmp/bmp/00000012.jpg" gives "00000012", then "12", then "frame12". A name of all
            // zeros gives just "frame". A name with no "." makes Remove throw, which convertFrames
            // catches.
            trimmedFile = trimmedFile.Remove(trimmedFile.LastIndexOf("."));

            // Delete leading zeroes from file
            trimmedFile = trimmedFile.TrimStart(new Char[] { '0' });

            // Add name
            trimmedFile = "frame" + trimmedFile;

            return trimmedFile;
        }

        //Move Audio from work directory to image directory
        private string moveAudio(int thisItemIndex)
        {
            if (Settings.Default.debugMode & !Settings.Default.runMoveAudio)
            {
                AddLogLine("Skipping moving audio files...");
                return "success";
            }

            ItemStatus(thisItemIndex, "Moving audio...");
            SetStatus("Moving audio...");
            AddLogLine("Begin moving audio...");
            try
            {
                // Moves audiodump2.wav into framedir as frame.wav, sharing the "frame" prefix that
                // mv_encoder is given. File.Move fails if frame.wav already exists; pass 1 of
                // Cleanup prevents that by clearing framedir.
                File.Move(String.Format("{0}audiodump2.wav",
                    Settings.Default.workingDir), String.Format("{0}/frame.wav", framedir));
            }
            catch
            {
                string outputLine = String.Format("Could not move " +
                    "'audiodump2' into 'bmp' directory.{0}",newline);
                outputLine += "Cannot continue.";
                AddLogLine(outputLine);
                return "failed";
            }
            AddLogLine("Finished moving audio.");
            return "success";
        }

        //Mv_encoder: Create MVPD
        private string mvEncoderRun(string appName, string outputPath, int thisItemIndex)
        {
            if (Settings.Default.debugMode & !Settings.Default.runMvencoder)
            {
                AddLogLine("Skipping mv_encoder...");
                return "success";
            }

            List<string> programArgs = new List<string>();
            // numberOfFrames comes from convertFrames. -f gives the frame prefix written by
            // TrimZeroes, which the frame.wav made by moveAudio also uses. --b_frame_dist receives
            // the fps text.
            programArgs.Add("-s 1");
            programArgs.Add("-e " + numberOfFrames);
            programArgs.Add("-f " + PathWrangler.GetDeepestDir(framedir) + "/frame");
            // Only the output path is quoted, since it can contain spaces from outDir or the input
            // name.
            programArgs.Add("-o " + PathWrangler.QuotedPath(outputPath));
            programArgs.Add("-q " + outputQuality);
            programArgs.Add("--b_frame_dist " + outputFPS);
            programArgs.Add("--size_importance " + outputSizeImportance);
            programArgs.Add("--quality_importance " + outputQualImportance);
            programArgs.Add("--size_cut " + outputSizeCut);
            programArgs.Add("--quality_cut " + outputQualCut);
            if (Settings.Default.mvAdaptive)
            {
                programArgs.Add("-n");
                programArgs.Add("--stats");
            }

            string appArgs = ArgsWrangler.FormatArgs(programArgs);

            ItemStatus(thisItemIndex, "Making MVPD...");
            string processSuccessful = RunProcess(appName, Settings.Default.mvencoderLoc,
                appArgs, Settings.Default.mvencoderLowPri);
            // Pauses 250 ms, longer than the other stages, before logging completion and checking
            // that the output file exists.
            Thread.Sleep(250);
            AddFinishedLine(appName);

            if (processSuccessful == "success")
            {
                if (!File.Exists(outputPath))
                {
                    processSuccessful = "failed";
                    AddLogLine("Mv_encoder failed to create file:" + newline +
                        outputPath);
                }
                else
                {
                    AddLogLine("Finished creating file: " + outputPath);
                }
            }
            return processSuccessful;
        }

        //Copy MVPD to specified directory
        private void CopyMvpd(string outputPath, int thisItemIndex)
        {
            // Runs only when copyMvpd is on and, in debug mode, only when the mv_encoder stage was
            // enabled. The non-short-circuit | and & still evaluate to the same result.
            if (Settings.Default.copyMvpd && (!Settings.Default.debugMode |
                (Settings.Default.debugMode & Settings.Default.runMvencoder)))
            {
                if (Directory.Exists(Settings.Default.copyMvpdDir))
                {
                    try
                    {
                        // With moveMvpd off, the file is copied, overwriting any file of the same
                        // name; with it on, the file is moved.
                        if (!Settings.Default.moveMvpd)
                        {
                            ItemStatus(thisItemIndex, "Copying MVPD...");
                            AddLogLine("Copying: " +
                                PathWrangler.ForwardSlashes(outputPath) + newline +
                                "To: " + PathWrangler.ForwardSlashes(Settings.Default.copyMvpdDir));
                            string source_file = outputPath;
                            string destination_file = PathWrangler.EnsureTrailingSlash
                                (Settings.Default.copyMvpdDir) +
                                PathWrangler.GetFilename(outputPath);
                            File.Copy(source_file, destination_file, true);
                        }
                        else
                        {
                            ItemStatus(thisItemIndex, "Moving MVPD...");
                            AddLogLine("Moving: " +
                                PathWrangler.ForwardSlashes(outputPath) + newline +
                                "To: " + PathWrangler.ForwardSlashes(Settings.Default.copyMvpdDir));
                            string source_file = outputPath;
                            string destination_file = PathWrangler.EnsureTrailingSlash
                                (Settings.Default.copyMvpdDir) +
                                PathWrangler.GetFilename(outputPath);
                            // File.Move does not overwrite, so an existing destination file is
                            // deleted first.
                            if (File.Exists(destination_file))
                                File.Delete(destination_file);
                            File.Move(source_file, destination_file);
                        }
                    }
                    catch (Exception e)
                    {
                        // Errors are logged but never fail the file.
                        AddLogLine("Cannot copy or move mvpd to " +
                            "the specified directory." + newline + e.Message);
                    }
                }
                else
                {
                    AddLogLine("Cannot copy or move mvpd to the specified directory.  " +
                        "That directory doesn't exist.");
                }
            }
        }
        #endregion

        #region ----------------------Misc Functions-------------------------

        //Run a process (command) and output it's results to the output box
        private string RunProcess(string appName, string appPath, string args, bool lowPri)
        {

            // OutputReceived and ErrorReceived handle output on background threads while this
            // method polls. UseShellExecute must stay false for redirection to work. The working
            // directory makes every relative file name in the arguments resolve under workingDir.
            Process myProcess = new Process();
            myProcess.StartInfo.FileName = appPath;
            myProcess.StartInfo.WorkingDirectory = Settings.Default.workingDir;
            myProcess.StartInfo.Arguments = args;
            myProcess.StartInfo.CreateNoWindow = true;
            myProcess.StartInfo.UseShellExecute = false;
            myProcess.StartInfo.RedirectStandardOutput = true;
            myProcess.OutputDataReceived += new DataReceivedEventHandler(OutputReceived);
            myProcess.StartInfo.RedirectStandardError = true;
            myProcess.ErrorDataReceived += new DataReceivedEventHandler(ErrorReceived);

            // Log the process to be run
            SetStatus("Running " + appName + "...");
            // Logged before Start, so a tool that cannot start still leaves its command line in
            // the log.
            AddTryingLine(myProcess.StartInfo.FileName, args);

            //cross your fingers
            try
            {
                // Priority can only be set once the process exists, hence after Start. Any
                // exception from Start or from setting the priority returns "failed".
                myProcess.Start();
                if (lowPri)
                {
                    //  This try-catch statement attempts to set the process priority.
                    //  BelowNormal priority is only supported on Win2k and higher,
                    //  so if BelowNormal is not supported, it will throw 
                    //  PlatformNotSupportedException, and we just set it
                    //  to the Idle priority instead.
                    try
                    {
                        myProcess.PriorityClass = ProcessPriorityClass.BelowNormal;
                    }
                    catch (PlatformNotSupportedException)
                    {
                        myProcess.PriorityClass = ProcessPriorityClass.Idle;
                    }
                }
            }
            catch
            {
                AddLogLine("Application: " + myProcess.StartInfo.FileName + newline +
                    "could not be started.  Process cannot continue.");
                return "failed";
            }

            // Get process output & error feedback
            myProcess.BeginOutputReadLine();
            // Asynchronous reading starts only after Start; without it, the redirected pipes could
            // fill up and stall the tool.
            myProcess.BeginErrorReadLine();

            // Keep looping while the process runs
            while (!myProcess.HasExited)
            {
                // Check for cancellations if backgroundworker is being used
                if (processWorker.CancellationPending)
                {
                    // On cancel the tool is killed, and the loop waits until it has really exited,
                    // so its files are released by the time Cleanup runs.
                    myProcess.Kill();
                    while (!myProcess.HasExited)
                        Thread.Sleep(100);
                    // A cancel is noticed within about 100 ms, the polling interval. A normal exit
                    // returns "success" whatever the exit code.
                    return "cancelled";
                }

                // Wait 100 milliseconds
                Thread.Sleep(100);
            }
            // Let the caller know we were successful
            return "success";
        }

        //Background Worker has finished doing processing
        private void processFilesFinished(System.Object sender, RunWorkerCompletedEventArgs data)
        {
            // Turn back on the controls
            EnableInput(true);

            // Cancelled is tested first and Error before Result, because
            // RunWorkerCompletedEventArgs.Result throws when the work was cancelled or threw. Both
            // unsuccessful branches repeat the final cleanup with itemCleanup false, which leaves
            // row statuses alone.
            if (data.Cancelled == true)
            {
                AddCancelledLine();
                Cleanup(2, 0, false);
                SetStatus("Ready...");
            }
            else if (data.Error != null || (string)data.Result == "failed")
            {
                AddFailedLine();
                ShowError("Process failed!  See log for details.",
                    "sMooVePoD - Process Failed");
                Cleanup(2, 0, false);
                SetStatus("Ready...");
            }
            else
            {
                // Reached when no file failed and nothing was cancelled; skipped files count as
                // done.
                AddLogLine("Finished all tasks.");
                ShowMessage("Finished processing files!", "sMooVePoD - Process Finished");
                SetStatus("Ready...");
            }
        }

        //Delete temporary files and directories if needed
        private bool Cleanup(int passNumber, int thisItemIndex, bool itemCleanup)
        {
            //skip cleanup if debugMode is on and this cleanup pass is disabled
            if (passNumber == 1 & Settings.Default.debugMode &
                !Settings.Default.runInitialCleanup)
            {
                // Returns true for a skipped pass, so debug runs continue as if cleanup had
                // worked.
                AddLogLine("Skipping initial cleanup...");
                return true;
            }
            else if (passNumber == 2 & Settings.Default.debugMode &
                !Settings.Default.runCleanup)
            {
                AddLogLine("Skipping final cleanup...");
                return true;
            }

            //set status stuff
            if (itemCleanup)
                ItemStatus(thisItemIndex, "Cleaning up...");
            if (passNumber == 1)
                AddLogLine("Attempting initial cleanup...");
            if (passNumber == 2)
                AddLogLine("Attempting final cleanup...");

            //delete the temporary files in the working directory
            bool deletedOneOrMoreFiles = false;
            string fullWorkingDir = PathWrangler.EnsureTrailingSlash
                (Settings.Default.workingDir);
            // | rather than || makes all three deletions run even after one fails. DeleteTempFile
            // returns true on failure, so any failure sets the flag.
            if (DeleteTempFile(fullWorkingDir + "temp.avi") |
                DeleteTempFile(fullWorkingDir + "audiodump.wav") |
                DeleteTempFile(fullWorkingDir + "audiodump2.wav"))
            {
                deletedOneOrMoreFiles = true;
            }

            //try deleting frames directory
            try
            {
                //delete any files in frame directory
                if (Directory.Exists(framedir))
                {
                    // Any exception while emptying the folder is reported as a problem but does
                    // not stop the attempt to remove the folder.
                    AddOutputLine("Attempting to delete all files in " + framedir);
                    string[] fileNames = System.IO.Directory.GetFiles(framedir);
                    foreach (string imagePath in fileNames)
                    {
                        File.Delete(imagePath);
                    }
                }
            }
            catch (Exception err)
            {
                AddOutputLine("Couldn't delete all files in " + framedir);
                AddOutputLine(err.Message);
                deletedOneOrMoreFiles = true;
            }
            // The files are deleted first because Directory.Delete without recursion fails on a
            // folder that is not empty.
            try
            {
                // Delete the directory itself
                if (Directory.Exists(framedir))
                    Directory.Delete(framedir);
            }
            catch (Exception err)
            {
                AddOutputLine("Couldn't delete directory: " +
                    framedir);
                AddOutputLine(err.Message);
                deletedOneOrMoreFiles = true;
            }


            // Any reported problem returns false and shows an error. processFiles then turns the
            // file into a failure unless it was cancelled.
            if (deletedOneOrMoreFiles == false)
            {
                AddLogLine("Cleanup completed successfully.");
                return true;
            }
            else
            {
                AddLogLine("Some problems occurred during cleanup." + newline +
                    "You should manually delete any remaining temporary files." + newline +
                    "Here is a list of files you should look for:" + newline +
                    "File:     temp.avi" + newline +
                    "File:     audiodump.wav" + newline +
                    "File:     audiodump2.wav" + newline +
                    "Folder:   bmp");
                ShowError("There were some problems during cleanup.  " +
                    "See the log for details.", "sMooVePoD - Cleanup Error");
                return false;
            }
        }

        // =========================Thread Safe Stuff======================
        // These functions are designed to make the stuff above thread-safe
        // by invoking functions from the main application to do the work
        //================================================================

        //Error dialog box (thread safe)
        private delegate void ShowErrorDelegate(string text, string caption);
        /// <summary>
        /// Invoke is synchronous, so the worker thread blocks until the UI thread has handled the
        /// call, including closing the message box. When the tray icon is visible, a balloon
        /// replaces the box and the call returns at once.
        /// </summary>
        private void ShowError(string text, string caption)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread. 
            // If these threads are different, it returns true. 
            if (this.InvokeRequired)
            {
                ShowErrorDelegate d = new ShowErrorDelegate(ShowError);
                this.Invoke(d, new object[] { text, caption });
            }
            else
            {
                //show tray icon if necessary
                if (TrayIcon.Visible == true)
                    TrayIcon.ShowBalloon(BalloonIconStyle.Warning, text, caption);

                //otherwise, show message window
                else
                {
                    // FlashWindow acts only when the window lacks focus. After the box closes, a
                    // minimized window is restored.
                    FlashWindow();
                    MessageBox.Show(
                        this,
                        text,
                        caption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error
                        );
                    if (this.WindowState == FormWindowState.Minimized)
                        this.WindowState = FormWindowState.Normal;
                }
            }
        }

        //Text outputter (thread safe)
        private delegate void ShowMessageDelegate(string text, string caption);
        /// <summary>
        /// Same routing as ShowError, with the Info balloon and the Information box; used for the
        /// all-done notice.
        /// </summary>
        private void ShowMessage(string text, string caption)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread. 
            // If these threads are different, it returns true. 
            if (this.InvokeRequired)
            {
                ShowMessageDelegate d = new ShowMessageDelegate(ShowMessage);
                this.Invoke(d, new object[] { text, caption });
            }
            else
            {
                //show tray icon if necessary
                if (TrayIcon.Visible == true)
                    TrayIcon.ShowBalloon(BalloonIconStyle.Info, text, caption);

                //otherwise, show message window
                else
                {
                    FlashWindow();
                    MessageBox.Show(
                        this,
                        text,
                        caption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information
                        );
                    if (this.WindowState == FormWindowState.Minimized)
                        this.WindowState = FormWindowState.Normal;
                }
            }
        }

        //Warning dialog box (thread safe)
        private delegate void ShowWarningDelegate(string text, string caption);
        /// <summary>
        /// Same routing, with the Error balloon style and Error icon; used for update-check errors
        /// and for refusing to close.
        /// </summary>
        private void ShowWarning(string text, string caption)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread. 
            // If these threads are different, it returns true. 
            if (this.InvokeRequired)
            {
                ShowWarningDelegate d = new ShowWarningDelegate(ShowWarning);
                this.Invoke(d, new object[] { text, caption });
            }
            else
            {
                //show tray icon if necessary
                if (TrayIcon.Visible == true)
                    TrayIcon.ShowBalloon(BalloonIconStyle.Error, text, caption);

                //otherwise, show message window
                else
                {
                    FlashWindow();
                    MessageBox.Show(
                        this,
                        text,
                        caption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error
                        );
                    if (this.WindowState == FormWindowState.Minimized)
                        this.WindowState = FormWindowState.Normal;
                }
            }
        }

        //Display Dialog Box (thread safe)
        private delegate DialogResult dgBoxDelegate(string text, string caption,
            MessageBoxButtons buttons, MessageBoxIcon boxIcon);
        /// <summary>
        /// Unlike the three above, this always shows a message box, even when minimized to tray. It
        /// returns the pressed button through Invoke so FreeSpaceWarning can branch on Abort, Retry
        /// or Ignore.
        /// </summary>
        private DialogResult ShowThreadSafeDialogBox(string text, string caption,
            MessageBoxButtons buttons, MessageBoxIcon boxIcon)
        {
            // InvokeRequired required compares the thread ID of the 
            // calling thread to the thread ID of the creating thread. 
            // If these threads are different, it returns true. 
            if (this.InvokeRequired)
            {
                dgBoxDelegate d = new dgBoxDelegate(ShowThreadSafeDialogBox);
                return (DialogResult)this.Invoke(d, new object[] { text, caption,
                    buttons, boxIcon });
            }
            else
            {
                return MessageBox.Show(this, text, caption, buttons, boxIcon);
            }
        }

        //Get item status (thread safe)
        private delegate string ItemGetStatusDelegate(int itemIndex);
        /// <summary>
        /// Reads the status column of row itemIndex; the worker uses it to skip rows marked
        /// Finished.
        /// </summary>
        private string ItemStatus(int itemIndex)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread. 
            // If these threads are different, it returns true. 
            if (this.InvokeRequired)
            {
                ItemGetStatusDelegate d = new ItemGetStatusDelegate(ItemStatus);
                return (string)this.Invoke(d, new object[] { itemIndex });
            }
            else
            {
                return fileList.Items[itemIndex].SubItems[1].Text;
            }
        }

        //Set item status (thread safe)
        private delegate void ItemStatusDelegate(int itemIndex, string status);
        /// <summary>
        /// Writes the status column and mirrors it in the title and tray text. For example, row 1
        /// of 5 with status "Exporting frames..." gives "sMooVePoD (Exporting frames...) File 2 of
        /// 5".
        /// </summary>
        private void ItemStatus(int itemIndex, string status)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread. 
            // If these threads are different, it returns true. 
            if (this.InvokeRequired)
            {
                ItemStatusDelegate d = new ItemStatusDelegate(ItemStatus);
                this.Invoke(d, new object[] { itemIndex, status });
            }
            else
            {
                fileList.Items[itemIndex].SubItems[1].Text = status;

                //indicate progress status in list
                string progressText = "File " + Convert.ToString(itemIndex + 1) + " of "
                    + fileList.Items.Count;
                this.Text = "sMooVePoD (" + status + ") " + progressText;
                TrayIcon.Text = this.Text;
            }
        }

        //Show or hide progressbar (thread safe)
        private delegate void ShowProgressDelegate(bool visibility);
        private void ShowProgress(bool visibility)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread. 
            // If these threads are different, it returns true.
            if (this.InvokeRequired)
            {
                ShowProgressDelegate d = new ShowProgressDelegate(ShowProgress);
                this.Invoke(d, new object[] { visibility });
            }
            else
            {
                progressBar.Visible = visibility;
            }
        }

        //Set progressbar value (thread safe)
        private delegate void SetProgressDelegate(int percentage);
        /// <summary>
        /// Also makes the bar visible, so the first SetProgress call shows it. Callers pass values
        /// from 0 to 100; OutputReceived caps mencoder's value at 100.
        /// </summary>
        private void SetProgress(int percentage)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread. 
            // If these threads are different, it returns true. 
            if (this.InvokeRequired)
            {
                SetProgressDelegate d = new SetProgressDelegate(SetProgress);
                this.Invoke(d, new object[] { percentage });
            }
            else
            {
                progressBar.Visible = true;
                progressBar.Value = percentage;
            }
        }

        //Set text in statusbar (thread safe)
        private delegate void SetStatusDelegate(string status);
        /// <summary>
        /// The text appears in the status strip; processFiles resets it to "Ready..." after each
        /// finished file.
        /// </summary>
        private void SetStatus(string status)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread. 
            // If these threads are different, it returns true. 
            if (this.InvokeRequired)
            {
                SetStatusDelegate d = new SetStatusDelegate(SetStatus);
                this.Invoke(d, new object[] { status });
            }
            else
            {
                statusLabel.Text = status;
            }
        }

        //Text outputter for mPlayer, mencoder, sox, etc (thread safe)
        private delegate void AddErrorLineDelegate(string errorline);
        /// <summary>
        /// The red colour applies to the appended line. Focus plus an empty selection at the end
        /// keeps the newest text in view.
        /// </summary>
        private void AddErrorLine(string errorline)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread. 
            // If these threads are different, it returns true. 
            if (this.InvokeRequired)
            {
                AddErrorLineDelegate d = new AddErrorLineDelegate(AddErrorLine);
                this.Invoke(d, new object[] { errorline });
            }
            else
            {
                outputBox.SelectionColor = Color.Red;
                outputBox.AppendText(errorline + newline);
                outputBox.Focus();
                outputBox.Select(outputBox.TextLength, 0);
            }
        }

        //Text outputter for mPlayer, mencoder, sox, etc (thread safe)
        private delegate void AddOutputLineDelegate(string outputline);
        /// <summary>
        /// The showOutput test runs on the calling thread before marshalling, so a line is dropped,
        /// not queued, while output is off.
        /// </summary>
        private void AddOutputLine(string outputline)
        {
            // Skip if feature is not used
            if (!showOutput)
                return;

            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread. 
            // If these threads are different, it returns true. 
            if (this.InvokeRequired)
            {
                AddOutputLineDelegate d = new AddOutputLineDelegate(AddOutputLine);
                this.Invoke(d, new object[] { outputline });
            }
            else
            {
                outputBox.AppendText(outputline + newline);
                outputBox.Focus();
                outputBox.Select(outputBox.TextLength, 0);
            }
        }

        //Log file output (thread safe)
        private void AddLogLine(string feedback)
        {
            // Formats DateTime.Now with the current culture and frames the entry with asterisk
            // rules. The entry passes through AddOutputLine, so it is also hidden while showOutput
            // is false.
            System.DateTime timeNow;
            timeNow = DateTime.Now;
            string TimeString;
            TimeString = timeNow.ToString();

            // Add some newlines and separators, put the command we are trying to run
            string outputLine = newline + "************************************************************" + newline;
            outputLine += TimeString + newline;
            outputLine += "************************************************************" + newline;
            outputLine += feedback + newline;
            outputLine += "************************************************************" + newline;
            AddOutputLine(outputLine);
        }

        //Add 'Trying' (LOG line) (thread safe)
        private void AddTryingLine(string app, string args)
        {
            // Records the full executable path and the argument string as one log entry.
            AddLogLine(String.Format("Trying Program:     {0}{1}With Arguments:     {2}",
                app, newline, args));
        }

        //Add 'Finished' (LOG line) (thread safe)
        private void AddFinishedLine(string app)
        {
            AddLogLine("Program " + app + " finished.");
        }

        //Add 'Cancelled' (LOG line) (thread safe)
        private void AddCancelledLine()
        {
            AddLogLine("Process cancelled by user.");
        }

        //Add 'Failed' (LOG line) (thread safe)
        private void AddFailedLine()
        {
            AddLogLine("Process failed!");
        }

        #endregion

        #region -------------Process Output and Error Processing---------------

        // ErrorReceived
        // Adds error lines from the received process to the outputBox,
        // if the debugMode and logErrors options are selected.
        private void ErrorReceived(object sender, DataReceivedEventArgs e)
        {
            // Standard-error lines are shown only when both debugMode and logErrors are on. The
            // null Data that marks the end of the stream is ignored, and any exception is
            // swallowed.
            if (Settings.Default.debugMode &
                Settings.Default.logErrors)
            {
                try
                {
                    string Line = e.Data;
                    if (Line != null)
                        AddErrorLine(Line);
                }
                catch { }
            }
        }

        // OutputReceived
        // Every time output data is recieved from the process,
        // Add the line to the outputBox thread-safely and update the
        // progressBar thread-safely
        private void OutputReceived(object sender, DataReceivedEventArgs e)
        {
            try
            {
                // The sending process's executable path is compared with each tool setting to
                // decide how to treat the line; a path matching none of them is dropped. The outer
                // catch swallows any parsing error, so a malformed line simply goes missing.
                string thisAppPath = ((Process)sender).StartInfo.FileName;
                string Line = e.Data;
                if (Line != null)
                {
                    //Colourful and informative stuff for mplayer
                    if (thisAppPath == Settings.Default.mplayerLoc)
                    {
                        AddOutputLine(Line);
                        if (Line.Contains("ID_LENGTH="))
                        {
                            // ID_LENGTH is parsed with a fixed "." separator, so
                            // "ID_LENGTH=125.40" reads as 125.4 seconds on any locale.
                            // ID_AUDIO_RATE is parsed with the current culture.
                            NumberFormatInfo provider = new NumberFormatInfo();
                            provider.NumberDecimalSeparator = ".";
                            lengthInSeconds = Convert.ToDouble(Line.Replace("ID_LENGTH=", ""),
                                provider);
                        }
                        if (Line.Contains("ID_AUDIO_RATE="))
                        {
                            audioRate = Convert.ToDouble(Line.Replace("ID_AUDIO_RATE=", ""));
                        }
                    }

                    //Colourful and informative stuff for mencoder
                    if (thisAppPath == Settings.Default.mencoderLoc)
                    {
                        // Lines with "(" before "%" are progress lines and are not printed. For
                        // "...( 42%)...", the text between is " 42", which is parsed to 42 and
                        // capped at 100. start is 0 when "(" is missing.
                        int start = Line.IndexOf("(") + 1;
                        int ending = Line.IndexOf("%");
                        if (start > 0 & ending > 0)
                        {
                            string progressPercent =
                                Line.Substring(start, ending - start);
                            int percentage = Convert.ToInt32(progressPercent);
                            if (percentage > 100)
                                percentage = 100;
                            SetProgress(percentage);
                        }
                        else
                        {
                            AddOutputLine(Line);
                        }
                    }

                    //Colourful and informative stuff for sox
                    if (thisAppPath == Settings.Default.soxLoc)
                    {
                        AddOutputLine(Line);
                    }

                    //Colourful and informative stuff for mv_encoder
                    if (thisAppPath == Settings.Default.mvencoderLoc)
                    {
                        // Exclamation marks are removed from mv_encoder lines before they are
                        // shown.
                        Line = Line.Replace("!", "");
                        AddOutputLine(Line);
                    }
                }
            }
            catch
            {

            }
        }
        #endregion

        //Event Handlers for the controls begin here
        #region ---------------------Control Handlers-----------------------

        //This function sets the output settings
        // and runs the backgroundworker thread
        private void startButton_Click(System.Object sender, System.EventArgs e)
        {
            // Nothing happens with an empty list; the button is normally disabled then anyway.
            if (fileList.Items.Count == 0)
                return;

            // Populate our array of files
            string[] currentFiles = new string[fileList.Items.Count];
            int i = 0;
            // Array order equals row order, and processFiles uses the array position as the row
            // index. Finished rows keep their status so the worker skips them; every other row is
            // reset to "Waiting...".
            foreach (ListViewItem item in fileList.Items)
            {
                if (item.SubItems[1].Text != "Finished")
                {
                    item.SubItems[1].Text = "Waiting...";
                }
                string fullPath = item.SubItems[2].Text;
                currentFiles[i] = fullPath;
                i += 1;
            }

            // Set all output settings to their current dropdown value
            outputFPS = fpsBox.Text;
            outputWidth = widthBox.Text;
            outputHeight = heightBox.Text;
            outputFrequency = frequencyBox.Text;
            outputChannels = channelsBox.Text;
            outputQuality = qualityBox.Text;
            impSet(impTrackBar.Value);

            //Disable controls
            EnableInput(false);
            // EnableInput(false) has already turned Abort on, so this call repeats it.
            EnableAbort(true);

            // Run everything in the background thread
            processWorker.RunWorkerAsync(currentFiles);
        }

        //Enable/Disable tha Abort button
        private void EnableAbort(bool enableBool)
        {
            abortButton.Enabled = enableBool;
        }

        //Enable/Disable all user inputs (menus, fields, buttons, etc.)
        private void EnableInput(bool enableBool)
        {
            startButton.Enabled = enableBool;
            // Abort is set with the rest and then flipped by EnableAbort(!enableBool), so it is
            // always the opposite of the other inputs.
            abortButton.Enabled = enableBool;
            resGroup.Enabled = enableBool;
            fpsGroup.Enabled = enableBool;
            qualGroup.Enabled = enableBool;
            impGroup.Enabled = enableBool;
            audGroup.Enabled = enableBool;
            presetsDropDown.Enabled = enableBool;
            // Disabling fileList also blocks drops, deletions and sorting, which keeps row
            // positions stable for the worker.
            fileList.Enabled = enableBool;
            filelistBrowseButton.Enabled = enableBool;
            toolsToolStripMenuItem.Enabled = enableBool;
            helpToolStripMenuItem.Enabled = enableBool;
            EnableAbort(!enableBool);
        }

        //Abort the current process
        private void abortButton_Click(System.Object sender, System.EventArgs e)
        {
            //cancel the backgroundworker
            processWorker.CancelAsync();
        }

        //Update the width output variable when value is changed
        private void widthBox_TextChanged(System.Object sender, System.EventArgs e)
        {
            outputWidth = widthBox.Text;
        }

        //Update the height output variable when value is changed
        private void heightBox_TextChanged(System.Object sender, System.EventArgs e)
        {
            outputHeight = heightBox.Text;
        }

        //Update the FPS output variable when value is changed
        private void fpsBox_TextChanged(System.Object sender, System.EventArgs e)
        {
            outputFPS = fpsBox.Text;
        }

        //Update the Quality output variable when value is changed
        private void qualityBox_TextChanged(System.Object sender, System.EventArgs e)
        {
            outputQuality = qualityBox.Text;
        }

        //Update labels when importance trackbar is changed
        private void impTrackBar_ValueChanged(System.Object sender, System.EventArgs e)
        {
            impSet(impTrackBar.Value);
        }

        //This is the boring logic of the above function
        private void impSet(int value)
        {
            // Maps trackbar value v (-5 to 5) to importances 5+v and 5-v and cuts 50-10v and
            // 50+10v. For v=2: quality importance 7, size importance 3, qual_cut 30, size_cut 70,
            // and labels 30% filesize and 70% quality. For v=-5 the values are 0, 10, 100 and 0.
            outputQualImportance = Convert.ToString(5 + value);
            outputSizeImportance = Convert.ToString(5 - value);
            outputQualCut = Convert.ToString(50 - (10 * value));
            outputSizeCut = Convert.ToString(50 + (10 * value));
            impFilesizeLabel.Text = "Smaller" + newline + "Filesize" + newline + "("
                + Convert.ToString(Convert.ToInt32(outputSizeImportance) * 10) + "%)";
            impQualLabel.Text = "Higher" + newline + "Quality" + newline + "("
                + Convert.ToString(Convert.ToInt32(outputQualImportance) * 10) + "%)";
        }

        //Update audio frequency when changed
        private void frequencyBox_TextChanged(System.Object sender, System.EventArgs e)
        {
            outputFrequency = frequencyBox.Text;
        }

        //Update audio channels when changed
        private void channelsBox_TextChanged(System.Object sender, System.EventArgs e)
        {
            outputChannels = channelsBox.Text;
        }

        //User dragged item onto file list
        private void fileList_DragEnter(System.Object sender, DragEventArgs e)
        {
            // Only file drops are accepted, and they are shown as a copy.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        //User dropped item onto file list
        private void fileList_DragDrop(System.Object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Every dropped path is added as it is, folders and duplicates included, with
                // status "Waiting..." and the forward-slash path in the third column.
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                foreach (string path in files)
                {
                    string explodePath = PathWrangler.ForwardSlashes(path);
                    string filename = PathWrangler.GetFilename(explodePath);
                    ListViewItem row1 = new ListViewItem(filename);
                    row1.SubItems.Add("Waiting...");
                    row1.SubItems.Add(explodePath);
                    fileList.Items.Add(row1);
                }
                if (fileList.Items.Count > 0)
                    startButton.Enabled = true;
            }
        }

        //Handle sorting of filelist when columns are clicked
        private void fileList_ColumnClick(Object sender, ColumnClickEventArgs e)
        {
            //if column is clicked twice, toggle asc./desc. order
            if (e.Column == FileSorter.SortColumn)
            {
                // Clicking the current sort column flips the order and swaps the header image:
                // index 1 for ascending, 2 for descending. Sorting is always by string.
                if (FileSorter.Order == SortOrder.Ascending)
                {
                    FileSorter.Order = SortOrder.Descending;
                    fileList.Columns[e.Column].ImageIndex = 2;
                }
                else
                {
                    FileSorter.Order = SortOrder.Ascending;
                    fileList.Columns[e.Column].ImageIndex = 1;
                }
            }

            //otherwise, enable ascending order of this column
            else
            {
                // Clicking a new column clears the old header's image, then sorts the new column
                // ascending.
                fileList.Columns[FileSorter.SortColumn].ImageIndex = -1;

                FileSorter.SortColumn = e.Column;
                FileSorter.Order = SortOrder.Ascending;
                fileList.Columns[e.Column].ImageIndex = 1;
            }

            //choose sort type
            FileSorter.SortType = SortTypes.stringType;

            //sort the files
            fileList.Sort();
        }

        //Browse for files using a dialog box
        private void filelistBrowseButton_Click(System.Object sender, System.EventArgs e)
        {
            //open the Open File dialog box
            OpenFileDialog dlg = new OpenFileDialog();
            // The current directory is saved and restored around the dialog, which can change it
            // while browsing.
            string oldDir = Directory.GetCurrentDirectory();
            dlg.InitialDirectory = Settings.Default.lastDir;
            dlg.Multiselect = true;
            dlg.Title = "Browse for video files...";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                //add the files to the listview
                foreach (string path in dlg.FileNames)
                {
                    string explodePath = PathWrangler.ForwardSlashes(path);
                    string filename = PathWrangler.GetFilename(explodePath);
                    ListViewItem row1 = new ListViewItem(filename);
                    row1.SubItems.Add("Waiting...");
                    row1.SubItems.Add(explodePath);
                    fileList.Items.Add(row1);
                }
                if (fileList.Items.Count > 0)
                    startButton.Enabled = true;
                // The next browse starts in the folder of the first chosen file.
                Settings.Default.lastDir = PathWrangler.PathWithoutFilename(dlg.FileNames[0]);
            }
            dlg.Dispose();
            Directory.SetCurrentDirectory(oldDir);
        }

        //User pressed a key with the listview focused
        private void fileList_KeyDown(System.Object sender, KeyEventArgs e)
        {
            //no items selected
            if (fileList.SelectedItems.Count == 0)
                return;

            //Delete or backspace is pressed
            else if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                // Delete or Backspace removes every selected row; other keys only fall through to
                // the Start check below.
                foreach (ListViewItem item in fileList.SelectedItems)
                {
                    fileList.Items.Remove(item);
                }
            }

            //Disable Start button if necessary
            if (fileList.Items.Count == 0)
                startButton.Enabled = false;
        }

        //File menu: save log output
        private void fileMenuItem_SaveLog_Click(System.Object sender, System.EventArgs e)
        {
            //open the Save File dialog box
            SaveFileDialog dlg = new SaveFileDialog();
            string oldDir = Directory.GetCurrentDirectory();
            // The first save starts in the process's current directory; later saves start where
            // the last log went.
            if (lastLogPath == null)
                lastLogPath = oldDir;
            dlg.InitialDirectory = lastLogPath;
            dlg.Title = "Save log output";
            dlg.FileName = "log";
            dlg.DefaultExt = "txt";
            dlg.Filter = "Text files (*.txt)|*.txt";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                lastLogPath = PathWrangler.PathWithoutFilename(dlg.FileName);
                // Writes the whole output box text as shown, overwriting any existing file of that
                // name.
                TextWriter tw = new StreamWriter(dlg.FileName);
                tw.Write(this.outputBox.Text);
                tw.Close();
            }
            dlg.Dispose();
            Directory.SetCurrentDirectory(oldDir);
        }

        //Clear out the log output
        private void clearLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clearing only empties the view; nothing else keeps a copy of the log.
            outputBox.Text = "";
        }

        //File menu: quit
        private void fileMenuItem_Exit_Click(System.Object sender, System.EventArgs e)
        {
            // Close raises FormClosing, which refuses while a file is being processed.
            Close();
        }

        //Tools menu: options
        private void optionsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Shown modal with this window as owner; the same OptionsForm instance is reused each
            // time.
            OptionsForm.ShowDialog(this);
        }

        //Help menu: tutorial
        private void installingMVPlayerOnYourIPodToolStripMenuItem_Click
            (object sender, System.EventArgs e)
        {
            // Process.Start with a web address opens it in the system's default handler.
            Process.Start(GlobalStrings.WebSite + "tutorials/Installing_MV_Player.html");
        }

        //Help menu: tutorial
        private void convertingVideosToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Process.Start(GlobalStrings.WebSite + "tutorials/Converting_Video.html");
        }

        //Help menu: tutorial
        private void copyingConvertedVideosToYourIPodToolStripMenuItem_Click
            (object sender, System.EventArgs e)
        {
            Process.Start(GlobalStrings.WebSite + "tutorials/Putting_Videos_On_Your_IPod.html");
        }

        //Help menu: check for updates
        private void UpdateToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // false marks a manual check, so errors and the up-to-date notice are shown.
            CheckForUpdatesInitiate(false);
        }

        //Help menu: about
        private void aboutToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Shown modal; the same AboutForm instance is reused each time.
            AboutForm.ShowDialog();
        }

        //if minimizing, send to tray or taskbar depending on preference
        private void Form1_SizeChanged(object sender, EventArgs e)
        {
            // Minimizing with minToTray on hides the taskbar button and shows the tray icon, which
            // also switches notifications to balloons. Returning to Normal scrolls the log to its
            // end.
            if (this.WindowState == FormWindowState.Minimized & Settings.Default.minToTray)
            {
                this.ShowInTaskbar = false;
                TrayIcon.Visible = true;
            }
            else if (this.WindowState == FormWindowState.Normal)
            {
                //scroll to end of output window (close enough)
                outputBox.Focus();
                outputBox.Select(outputBox.TextLength, 0);
            }
        }

        //When you double-click the notifyicon, give focus to window again
        private void TrayIcon_DoubleClick(object sender, EventArgs e)
        {
            // Reverses the tray state. Hiding the tray icon sends later notifications back to
            // message boxes.
            this.ShowInTaskbar = true;
            this.WindowState = FormWindowState.Normal;
            this.Activate();
            TrayIcon.Visible = false;
        }

        //when closing the window, don't allow it to close if things are happening
        // else save the settings
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused while processWorker is busy. Otherwise settings are saved,
            // including every value bound to the boxes, the drop-down captions and the trackbar.
            if (processWorker.IsBusy)
            {
                ShowWarning("Please abort current operation before exiting.",
                    "Processes pending");
                e.Cancel = true;
            }
            else
                Settings.Default.Save();
        }
        #endregion

        //This is the menu code
        #region ---------------------Menu Code-------------------------

        // Enable or disable group controls, depending on what's going on
        private void EnableGroup(string groupname, bool someBool)
        {
            // Toggles the label and boxes of one group. These Enabled values are bound to
            // settings, so the lock state is saved. An unknown group name does nothing.
            switch (groupname)
            {
                case "resolution":
                    widthLabel.Enabled = someBool;
                    widthBox.Enabled = someBool;
                    heightLabel.Enabled = someBool;
                    heightBox.Enabled = someBool;
                    break;
                case "framerate":
                    fpsLabel.Enabled = someBool;
                    fpsBox.Enabled = someBool;
                    break;
                case "quality":
                    qualityLabel.Enabled = someBool;
                    qualityBox.Enabled = someBool;
                    break;
                case "audio":
                    frequencyLabel.Enabled = someBool;
                    frequencyBox.Enabled = someBool;
                    channelsLabel.Enabled = someBool;
                    channelsBox.Enabled = someBool;
                    break;
            }
        }

        //Select something from the presets menu
        private void presetsDropDown_DropDownItemClicked
            (object sender, ToolStripItemClickedEventArgs e)
        {
            ChoosePreset(e.ClickedItem.Text, (string[])e.ClickedItem.Tag);
        }

        //Choose a preset (function)
        private void ChoosePreset(string itemText, string[] presetInfo)
        {
            // Fills all four groups from the two Tag keys and locks every box, so a full preset
            // cannot be partly edited. A key missing from the tables throws KeyNotFoundException.
            presetsDropDown.Text = itemText;
            string thisFullPresetName = presetInfo[0];
            string thisIPodPresetName = presetInfo[1];

            IPodPreset iPodPreset = Presets.iPodPresets[thisIPodPresetName];
            FullPreset fullPreset = Presets.FullPresets[thisFullPresetName];


            resDropDown.Text = iPodPreset.name;
            widthBox.Text = iPodPreset.width;
            heightBox.Text = iPodPreset.height;
            EnableGroup("resolution", false);

            // The fps, quality and audio values come from the FullPreset's nested presets; the
            // resolution comes from the IPodPreset.
            fpsDropDown.Text = fullPreset.fpsPreset.name;
            fpsBox.Text = fullPreset.fpsPreset.fps;
            EnableGroup("framerate", false);

            qualityDropDown.Text = fullPreset.qualPreset.name;
            qualityBox.Text = fullPreset.qualPreset.qual;
            EnableGroup("quality", false);

            audioDropDown.Text = fullPreset.audPreset.name;
            frequencyBox.Text = fullPreset.audPreset.freq;
            channelsBox.Text = fullPreset.audPreset.chan;
            EnableGroup("audio", false);
        }


        //Select something from the resolution menu
        private void resDropDown_DropDownItemClicked
            (object sender, ToolStripItemClickedEventArgs e)
        {
            ChooseResPreset(e.ClickedItem.Text, (string[])e.ClickedItem.Tag);
        }

        //Choose a res preset (function)
        private void ChooseResPreset(string itemText, string[] presetInfo)
        {
            resDropDown.Text = itemText;
            // Any single-group choice sets the full preset caption to "Custom...", since the
            // groups no longer match one preset.
            presetsDropDown.Text = "Custom...";

            string thisIPodPresetName = presetInfo[0];
            // The custom entry unlocks the boxes and keeps their current values.
            if (thisIPodPresetName == "custom")
            {
                EnableGroup("resolution", true);
                return;
            }

            IPodPreset iPodPreset = Presets.iPodPresets[thisIPodPresetName];
            widthBox.Text = iPodPreset.width;
            heightBox.Text = iPodPreset.height;
            EnableGroup("resolution", false);
        }


        //Select something from the fps menu
        private void fpsDropDown_DropDownItemClicked
            (object sender, ToolStripItemClickedEventArgs e)
        {
            ChooseFPSPreset(e.ClickedItem.Text, (string[])e.ClickedItem.Tag);
        }

        //Choose a fps preset (function)
        private void ChooseFPSPreset(string itemText, string[] presetInfo)
        {
            fpsDropDown.Text = itemText;
            presetsDropDown.Text = "Custom...";

            string thisFpsPresetName = presetInfo[0];
            // The custom entry unlocks fpsBox and keeps its value; otherwise the fps text comes
            // from the table and the box is locked.
            if (thisFpsPresetName == "custom")
            {
                EnableGroup("framerate", true);
                return;
            }

            fpsPreset fpsPreset = Presets.fpsPresets[thisFpsPresetName];
            fpsBox.Text = fpsPreset.fps;
            EnableGroup("framerate", false);
        }


        //Select something from the quality menu
        private void qualityDropDown_DropDownItemClicked
            (object sender, ToolStripItemClickedEventArgs e)
        {
            ChooseQualPreset(e.ClickedItem.Text, (string[])e.ClickedItem.Tag);
        }


        //Choose a quality preset (function)
        private void ChooseQualPreset(string itemText, string[] presetInfo)
        {
            qualityDropDown.Text = itemText;
            presetsDropDown.Text = "Custom...";

            string thisQualPresetName = presetInfo[0];
            if (thisQualPresetName == "custom")
            {
                EnableGroup("quality", true);
                return;
            }

            // Copies the table's quality text and locks the box against edits.
            qualPreset qualPreset = Presets.qualPresets[thisQualPresetName];
            qualityBox.Text = qualPreset.qual;
            EnableGroup("quality", false);
        }


        //Select something from the audio menu
        private void audioDropDown_DropDownItemClicked
            (object sender, ToolStripItemClickedEventArgs e)
        {
            ChooseAudPreset(e.ClickedItem.Text, (string[])e.ClickedItem.Tag);
        }

        //Choose a audio preset (function)
        private void ChooseAudPreset(string itemText, string[] presetInfo)
        {
            audioDropDown.Text = itemText;
            presetsDropDown.Text = "Custom...";

            string thisAudPresetName = presetInfo[0];
            if (thisAudPresetName == "custom")
            {
                EnableGroup("audio", true);
                return;
            }

            // Copies frequency and channel text from the table and locks both boxes.
            audPreset audPreset = Presets.audPresets[thisAudPresetName];
            frequencyBox.Text = audPreset.freq;
            channelsBox.Text = audPreset.chan;
            EnableGroup("audio", false);
        }
        #endregion

        #region ---------------------Flash Window--------------------------

        /// <summary>
        /// Flag values passed to FlashWindowEx; FlashWindow ORs several of them together.
        /// </summary>
        public enum FLASHWINFOFLAGS : int
        {
            FLASHW_STOP = 0,
            FLASHW_CAPTION = 1,
            FLASHW_TRAY = 2,
            FLASHW_ALL = 3,
            FLASHW_TIMER = 4,
            FLASHW_TIMERNOFG = 12
        }

        /// <summary>
        /// Sequential layout keeps the fields in their declared order for the native call, and
        /// cbSize must hold the struct's size.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct FLASHWINFO
        {
            public UInt32 cbSize;
            public IntPtr hwnd;
            public Int32 dwFlags;
            public UInt32 uCount;
            public Int32 dwTimeout;
        }

        /// <summary>
        /// Native window flasher from user32; its return value is ignored.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int FlashWindowEx(ref FLASHWINFO pfwi);

        private void FlashWindow()
        {
            // Flashes only when the form lacks focus, so an active window never blinks.
            if (this.Focused == false)
            {
                FLASHWINFO FI = new FLASHWINFO();
                FI.cbSize = Convert.ToUInt32(Marshal.SizeOf(typeof(FLASHWINFO)));
                FI.hwnd = this.Handle;
                // 12 | 4 | 1 | 2 = 15; 12 already includes the 4 bit, so the combined value
                // carries the caption, tray and timer flags.
                FI.dwFlags = (int)(
                    FLASHWINFOFLAGS.FLASHW_TIMERNOFG |
                    FLASHWINFOFLAGS.FLASHW_TIMER |
                    FLASHWINFOFLAGS.FLASHW_CAPTION |
                    FLASHWINFOFLAGS.FLASHW_TRAY);
                FI.uCount = 2;

                FlashWindowEx(ref FI);
            }
        }

        #endregion

        #region ---------------------Designer Code--------------------------

        protected override void Dispose(bool disposing)
        {
            // components owns the tray icon, tooltip, image list and context menu, so they are
            // disposed here only when disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Box texts, enabled states, drop-down captions and the trackbar are
        /// bound two-way to Settings.Default with OnPropertyChanged, so edits update the settings
        /// at once and FormClosing saves them. Each TextChanged handler is attached after Text is
        /// assigned. imageList1 holds the tray image at 0 and the sort arrows at 1 and 2. The
        /// trackbar runs from -5 to 5, Start and Abort begin disabled, and both log menus share one
        /// save handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.fileMenuItem_SaveLog = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.fileMenuItem_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.UpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.filelistBrowseButton = new System.Windows.Forms.Button();
            this.toolStrip6 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.fileList = new System.Windows.Forms.ListView();
            this.fileName = new System.Windows.Forms.ColumnHeader();
            this.fileStatus = new System.Windows.Forms.ColumnHeader();
            this.longFileName = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.abortButton = new System.Windows.Forms.Button();
            this.startButton = new System.Windows.Forms.Button();
            this.impGroup = new System.Windows.Forms.GroupBox();
            this.impQualLabel = new System.Windows.Forms.Label();
            this.impFilesizeLabel = new System.Windows.Forms.Label();
            this.impTrackBar = new System.Windows.Forms.TrackBar();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.presetsLabel = new System.Windows.Forms.ToolStripLabel();
            this.presetsDropDown = new System.Windows.Forms.ToolStripDropDownButton();
            this.qualGroup = new System.Windows.Forms.GroupBox();
            this.qualityBox = new System.Windows.Forms.TextBox();
            this.qualityLabel = new System.Windows.Forms.Label();
            this.toolStrip4 = new System.Windows.Forms.ToolStrip();
            this.qualityDropDown = new System.Windows.Forms.ToolStripDropDownButton();
            this.audGroup = new System.Windows.Forms.GroupBox();
            this.channelsBox = new System.Windows.Forms.TextBox();
            this.frequencyBox = new System.Windows.Forms.TextBox();
            this.channelsLabel = new System.Windows.Forms.Label();
            this.frequencyLabel = new System.Windows.Forms.Label();
            this.toolStrip5 = new System.Windows.Forms.ToolStrip();
            this.audioDropDown = new System.Windows.Forms.ToolStripDropDownButton();
            this.fpsGroup = new System.Windows.Forms.GroupBox();
            this.fpsBox = new System.Windows.Forms.TextBox();
            this.fpsLabel = new System.Windows.Forms.Label();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.fpsDropDown = new System.Windows.Forms.ToolStripDropDownButton();
            this.resGroup = new System.Windows.Forms.GroupBox();
            this.heightBox = new System.Windows.Forms.TextBox();
            this.widthBox = new System.Windows.Forms.TextBox();
            this.heightLabel = new System.Windows.Forms.Label();
            this.widthLabel = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.resDropDown = new System.Windows.Forms.ToolStripDropDownButton();
            this.outputBox = new System.Windows.Forms.RichTextBox();
            this.outputBoxContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.saveLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.clearLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.progressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.mainTooltip = new System.Windows.Forms.ToolTip(this.components);
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.installingMVPlayerOnYourIPodToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.convertingVideosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyingConvertedVideosToYourIPodToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.toolStrip6.SuspendLayout();
            this.impGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.impTrackBar)).BeginInit();
            this.toolStrip2.SuspendLayout();
            this.qualGroup.SuspendLayout();
            this.toolStrip4.SuspendLayout();
            this.audGroup.SuspendLayout();
            this.toolStrip5.SuspendLayout();
            this.fpsGroup.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            this.resGroup.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.outputBoxContextMenu.SuspendLayout();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer3);
            this.splitContainer1.Panel2.Controls.Add(this.outputBox);
            this.splitContainer1.Size = new System.Drawing.Size(792, 537);
            this.splitContainer1.SplitterDistance = 403;
            this.splitContainer1.TabIndex = 1;
            this.splitContainer1.TabStop = false;
            // 
            // splitContainer3
            // 
            this.splitContainer3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer3.IsSplitterFixed = true;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer3.Panel1.Controls.Add(this.menuStrip1);
            this.splitContainer3.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer3.Size = new System.Drawing.Size(792, 403);
            this.splitContainer3.SplitterDistance = 25;
            this.splitContainer3.TabIndex = 1;
            this.splitContainer3.TabStop = false;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenu,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.menuStrip1.Size = new System.Drawing.Size(790, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileMenu
            // 
            this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenuItem_SaveLog,
            this.toolStripSeparator1,
            this.fileMenuItem_Exit});
            this.fileMenu.Name = "fileMenu";
            this.fileMenu.Size = new System.Drawing.Size(35, 20);
            this.fileMenu.Text = "File";
            // 
            // fileMenuItem_SaveLog
            // 
            this.fileMenuItem_SaveLog.Name = "fileMenuItem_SaveLog";
            this.fileMenuItem_SaveLog.Size = new System.Drawing.Size(115, 22);
            this.fileMenuItem_SaveLog.Text = "Save log";
            this.fileMenuItem_SaveLog.Click += new System.EventHandler(this.fileMenuItem_SaveLog_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(112, 6);
            // 
            // fileMenuItem_Exit
            // 
            this.fileMenuItem_Exit.Name = "fileMenuItem_Exit";
            this.fileMenuItem_Exit.Size = new System.Drawing.Size(115, 22);
            this.fileMenuItem_Exit.Text = "Exit";
            this.fileMenuItem_Exit.ToolTipText = "Exit sMooVePoD";
            this.fileMenuItem_Exit.Click += new System.EventHandler(this.fileMenuItem_Exit_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionsToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(111, 22);
            this.optionsToolStripMenuItem.Text = "Options";
            this.optionsToolStripMenuItem.ToolTipText = "sMooVePoD settings";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripSeparator4,
            this.UpdateToolStripMenuItem,
            this.toolStripSeparator3,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // UpdateToolStripMenuItem
            // 
            this.UpdateToolStripMenuItem.Name = "UpdateToolStripMenuItem";
            this.UpdateToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.UpdateToolStripMenuItem.Text = "Check for Updates";
            this.UpdateToolStripMenuItem.Click += new System.EventHandler(this.UpdateToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(160, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.aboutToolStripMenuItem.Text = "About sMooVePoD";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.filelistBrowseButton);
            this.splitContainer2.Panel1.Controls.Add(this.toolStrip6);
            this.splitContainer2.Panel1.Controls.Add(this.fileList);
            this.splitContainer2.Panel2.Controls.Add(this.abortButton);
            this.splitContainer2.Panel2.Controls.Add(this.startButton);
            this.splitContainer2.Panel2.Controls.Add(this.impGroup);
            this.splitContainer2.Panel2.Controls.Add(this.toolStrip2);
            this.splitContainer2.Panel2.Controls.Add(this.qualGroup);
            this.splitContainer2.Panel2.Controls.Add(this.audGroup);
            this.splitContainer2.Panel2.Controls.Add(this.fpsGroup);
            this.splitContainer2.Panel2.Controls.Add(this.resGroup);
            this.splitContainer2.Size = new System.Drawing.Size(792, 374);
            this.splitContainer2.SplitterDistance = 544;
            this.splitContainer2.TabIndex = 0;
            this.splitContainer2.TabStop = false;
            // 
            // filelistBrowseButton
            // 
            this.filelistBrowseButton.Location = new System.Drawing.Point(198, 1);
            this.filelistBrowseButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.filelistBrowseButton.Name = "filelistBrowseButton";
            this.filelistBrowseButton.Size = new System.Drawing.Size(90, 22);
            this.filelistBrowseButton.TabIndex = 1;
            this.filelistBrowseButton.Text = "Browse for files";
            this.mainTooltip.SetToolTip(this.filelistBrowseButton, "Browse for video files");
            this.filelistBrowseButton.UseVisualStyleBackColor = true;
            this.filelistBrowseButton.Click += new System.EventHandler(this.filelistBrowseButton_Click);
            // 
            // toolStrip6
            // 
            this.toolStrip6.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip6.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1});
            this.toolStrip6.Location = new System.Drawing.Point(0, 0);
            this.toolStrip6.Name = "toolStrip6";
            this.toolStrip6.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip6.Size = new System.Drawing.Size(542, 25);
            this.toolStrip6.TabIndex = 0;
            this.toolStrip6.Text = "toolStrip6";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(197, 22);
            this.toolStripLabel1.Text = "Drag and drop video files here, or:";
            // 
            // fileList
            // 
            this.fileList.AllowDrop = true;
            this.fileList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fileList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.fileName,
            this.fileStatus,
            this.longFileName});
            this.fileList.FullRowSelect = true;
            this.fileList.GridLines = true;
            this.fileList.Location = new System.Drawing.Point(-1, 28);
            this.fileList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.fileList.Name = "fileList";
            this.fileList.Size = new System.Drawing.Size(546, 345);
            this.fileList.SmallImageList = this.imageList1;
            this.fileList.TabIndex = 0;
            this.mainTooltip.SetToolTip(this.fileList, "Drag and drop your video files here, or click the \"Browse for files\" button to choose video files");
            this.fileList.UseCompatibleStateImageBehavior = false;
            this.fileList.View = System.Windows.Forms.View.Details;
            this.fileList.DragEnter += new System.Windows.Forms.DragEventHandler(this.fileList_DragEnter);
            this.fileList.DragDrop += new System.Windows.Forms.DragEventHandler(this.fileList_DragDrop);
            this.fileList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fileList_KeyDown);
            this.fileList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.fileList_ColumnClick);
            // 
            // fileName
            // 
            this.fileName.Text = "File";
            this.fileName.Width = 252;
            // 
            // fileStatus
            // 
            this.fileStatus.Text = "Status";
            this.fileStatus.Width = 128;
            // 
            // longFileName
            // 
            this.longFileName.Text = "Path";
            this.longFileName.Width = 118;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "tuxPod.png");
            this.imageList1.Images.SetKeyName(1, "tirangleUp.ico");
            this.imageList1.Images.SetKeyName(2, "triangleDown.ico");
            // 
            // abortButton
            // 
            this.abortButton.Enabled = false;
            this.abortButton.Location = new System.Drawing.Point(112, 346);
            this.abortButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.abortButton.Name = "abortButton";
            this.abortButton.Size = new System.Drawing.Size(75, 22);
            this.abortButton.TabIndex = 7;
            this.abortButton.Text = "Abort";
            this.mainTooltip.SetToolTip(this.abortButton, "Abort the current process");
            this.abortButton.UseVisualStyleBackColor = true;
            this.abortButton.Click += new System.EventHandler(this.abortButton_Click);
            // 
            // startButton
            // 
            this.startButton.Enabled = false;
            this.startButton.Location = new System.Drawing.Point(3, 346);
            this.startButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(103, 22);
            this.startButton.TabIndex = 6;
            this.startButton.Text = "Start Encoding!";
            this.mainTooltip.SetToolTip(this.startButton, "Start encoding your video files using the settings you have chosen");
            this.startButton.UseVisualStyleBackColor = true;
            this.startButton.Click += new System.EventHandler(this.startButton_Click);
            // 
            // impGroup
            // 
            this.impGroup.Controls.Add(this.impQualLabel);
            this.impGroup.Controls.Add(this.impFilesizeLabel);
            this.impGroup.Controls.Add(this.impTrackBar);
            this.impGroup.Location = new System.Drawing.Point(4, 191);
            this.impGroup.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.impGroup.Name = "impGroup";
            this.impGroup.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.impGroup.Size = new System.Drawing.Size(235, 62);
            this.impGroup.TabIndex = 4;
            this.impGroup.TabStop = false;
            this.impGroup.Text = "Importance: Filesize vs. Quality";
            this.mainTooltip.SetToolTip(this.impGroup, "What's more important to you, smaller filesize or higher quality?\r\nModifies the Output Quality that you chose above.");
            // 
            // impQualLabel
            // 
            this.impQualLabel.Location = new System.Drawing.Point(187, 17);
            this.impQualLabel.Name = "impQualLabel";
            this.impQualLabel.Size = new System.Drawing.Size(44, 43);
            this.impQualLabel.TabIndex = 2;
            this.impQualLabel.Text = "Higher Quality";
            this.impQualLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // impFilesizeLabel
            // 
            this.impFilesizeLabel.Location = new System.Drawing.Point(5, 17);
            this.impFilesizeLabel.Name = "impFilesizeLabel";
            this.impFilesizeLabel.Size = new System.Drawing.Size(44, 43);
            this.impFilesizeLabel.TabIndex = 1;
            this.impFilesizeLabel.Text = "Smaller Filesize";
            this.impFilesizeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // impTrackBar
            // 
            this.impTrackBar.AutoSize = false;
            this.impTrackBar.DataBindings.Add(new System.Windows.Forms.Binding("Value", Settings.Default, "impTrackBarValue", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.impTrackBar.LargeChange = 1;
            this.impTrackBar.Location = new System.Drawing.Point(50, 17);
            this.impTrackBar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.impTrackBar.Maximum = 5;
            this.impTrackBar.Minimum = -5;
            this.impTrackBar.Name = "impTrackBar";
            this.impTrackBar.Size = new System.Drawing.Size(134, 32);
            this.impTrackBar.TabIndex = 0;
            this.mainTooltip.SetToolTip(this.impTrackBar, "What's more important to you, smaller filesize or higher quality?\r\nModifies the Output Quality that you chose above.");
            this.impTrackBar.Value = Settings.Default.impTrackBarValue;
            this.impTrackBar.ValueChanged += new System.EventHandler(this.impTrackBar_ValueChanged);
            // 
            // toolStrip2
            // 
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.presetsLabel,
            this.presetsDropDown});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip2.Size = new System.Drawing.Size(242, 25);
            this.toolStrip2.TabIndex = 0;
            this.toolStrip2.TabStop = true;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // presetsLabel
            // 
            this.presetsLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.presetsLabel.Name = "presetsLabel";
            this.presetsLabel.Size = new System.Drawing.Size(53, 22);
            this.presetsLabel.Text = "Presets:";
            // 
            // presetsDropDown
            // 
            this.presetsDropDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.presetsDropDown.Image = ((System.Drawing.Image)(resources.GetObject("presetsDropDown.Image")));
            this.presetsDropDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.presetsDropDown.Name = "presetsDropDown";
            this.presetsDropDown.Size = new System.Drawing.Size(68, 22);
            this.presetsDropDown.Text = "Choose...";
            this.presetsDropDown.ToolTipText = "Choose a preset";
            this.presetsDropDown.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.presetsDropDown_DropDownItemClicked);
            // 
            // qualGroup
            // 
            this.qualGroup.Controls.Add(this.qualityBox);
            this.qualGroup.Controls.Add(this.qualityLabel);
            this.qualGroup.Controls.Add(this.toolStrip4);
            this.qualGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.qualGroup.Location = new System.Drawing.Point(124, 109);
            this.qualGroup.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.qualGroup.Name = "qualGroup";
            this.qualGroup.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.qualGroup.Size = new System.Drawing.Size(115, 74);
            this.qualGroup.TabIndex = 3;
            this.qualGroup.TabStop = false;
            this.qualGroup.Text = "Output Quality";
            // 
            // qualityBox
            // 
            this.qualityBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.qualityBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", Settings.Default, "qualBoxText", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.qualityBox.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", Settings.Default, "qualBoxEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.qualityBox.Enabled = Settings.Default.qualBoxEnabled;
            this.qualityBox.Location = new System.Drawing.Point(50, 48);
            this.qualityBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.qualityBox.MaxLength = 2;
            this.qualityBox.Name = "qualityBox";
            this.qualityBox.Size = new System.Drawing.Size(40, 21);
            this.qualityBox.TabIndex = 1;
            this.qualityBox.Text = Settings.Default.qualBoxText;
            this.qualityBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mainTooltip.SetToolTip(this.qualityBox, "Desired quality level of the output video file (lower numbers are better quality)");
            this.qualityBox.TextChanged += new System.EventHandler(this.qualityBox_TextChanged);
            // 
            // qualityLabel
            // 
            this.qualityLabel.AutoSize = true;
            this.qualityLabel.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", Settings.Default, "qualLabelEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.qualityLabel.Enabled = Settings.Default.qualLabelEnabled;
            this.qualityLabel.Location = new System.Drawing.Point(6, 51);
            this.qualityLabel.Name = "qualityLabel";
            this.qualityLabel.Size = new System.Drawing.Size(45, 13);
            this.qualityLabel.TabIndex = 1;
            this.qualityLabel.Text = "Quality:";
            // 
            // toolStrip4
            // 
            this.toolStrip4.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.qualityDropDown});
            this.toolStrip4.Location = new System.Drawing.Point(3, 18);
            this.toolStrip4.Name = "toolStrip4";
            this.toolStrip4.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip4.Size = new System.Drawing.Size(109, 25);
            this.toolStrip4.TabIndex = 0;
            this.toolStrip4.TabStop = true;
            this.toolStrip4.Text = "toolStrip1";
            // 
            // qualityDropDown
            // 
            this.qualityDropDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.qualityDropDown.Image = ((System.Drawing.Image)(resources.GetObject("qualityDropDown.Image")));
            this.qualityDropDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.qualityDropDown.Name = "qualityDropDown";
            this.qualityDropDown.Size = new System.Drawing.Size(54, 22);
            this.qualityDropDown.Text = Settings.Default.qualDropDownText;
            this.qualityDropDown.ToolTipText = "Choose your desired quality of the output video file";
            this.qualityDropDown.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.qualityDropDown_DropDownItemClicked);
            // 
            // audGroup
            // 
            this.audGroup.Controls.Add(this.channelsBox);
            this.audGroup.Controls.Add(this.frequencyBox);
            this.audGroup.Controls.Add(this.channelsLabel);
            this.audGroup.Controls.Add(this.frequencyLabel);
            this.audGroup.Controls.Add(this.toolStrip5);
            this.audGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.audGroup.Location = new System.Drawing.Point(3, 259);
            this.audGroup.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.audGroup.Name = "audGroup";
            this.audGroup.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.audGroup.Size = new System.Drawing.Size(236, 74);
            this.audGroup.TabIndex = 5;
            this.audGroup.TabStop = false;
            this.audGroup.Text = "Audio Quality";
            // 
            // channelsBox
            // 
            this.channelsBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.channelsBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", Settings.Default, "chanBoxText", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.channelsBox.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", Settings.Default, "chanBoxEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.channelsBox.Enabled = Settings.Default.chanBoxEnabled;
            this.channelsBox.Location = new System.Drawing.Point(188, 48);
            this.channelsBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.channelsBox.MaxLength = 1;
            this.channelsBox.Name = "channelsBox";
            this.channelsBox.Size = new System.Drawing.Size(40, 21);
            this.channelsBox.TabIndex = 2;
            this.channelsBox.Text = Settings.Default.chanBoxText;
            this.channelsBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mainTooltip.SetToolTip(this.channelsBox, "Number of audio channels (1 is mono, 2 is stereo) of the output video file");
            this.channelsBox.TextChanged += new System.EventHandler(this.channelsBox_TextChanged);
            // 
            // frequencyBox
            // 
            this.frequencyBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.frequencyBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", Settings.Default, "freqBoxText", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.frequencyBox.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", Settings.Default, "freqBoxEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.frequencyBox.Enabled = Settings.Default.freqBoxEnabled;
            this.frequencyBox.Location = new System.Drawing.Point(72, 48);
            this.frequencyBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.frequencyBox.MaxLength = 5;
            this.frequencyBox.Name = "frequencyBox";
            this.frequencyBox.Size = new System.Drawing.Size(40, 21);
            this.frequencyBox.TabIndex = 1;
            this.frequencyBox.Text = Settings.Default.freqBoxText;
            this.frequencyBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mainTooltip.SetToolTip(this.frequencyBox, "Audio frequency (in Hz)  of the output video file");
            this.frequencyBox.TextChanged += new System.EventHandler(this.frequencyBox_TextChanged);
            // 
            // channelsLabel
            // 
            this.channelsLabel.AutoSize = true;
            this.channelsLabel.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", Settings.Default, "chanLabelEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.channelsLabel.Enabled = Settings.Default.chanLabelEnabled;
            this.channelsLabel.Location = new System.Drawing.Point(130, 51);
            this.channelsLabel.Name = "channelsLabel";
            this.channelsLabel.Size = new System.Drawing.Size(55, 13);
            this.channelsLabel.TabIndex = 1;
            this.channelsLabel.Text = "Channels:";
            // 
            // frequencyLabel
            // 
            this.frequencyLabel.AutoSize = true;
            this.frequencyLabel.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", Settings.Default, "freqLabelEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.frequencyLabel.Enabled = Settings.Default.freqLabelEnabled;
            this.frequencyLabel.Location = new System.Drawing.Point(6, 51);
            this.frequencyLabel.Name = "frequencyLabel";
            this.frequencyLabel.Size = new System.Drawing.Size(62, 13);
            this.frequencyLabel.TabIndex = 1;
            this.frequencyLabel.Text = "Frequency:";
            // 
            // toolStrip5
            // 
            this.toolStrip5.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.audioDropDown});
            this.toolStrip5.Location = new System.Drawing.Point(3, 18);
            this.toolStrip5.Name = "toolStrip5";
            this.toolStrip5.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip5.Size = new System.Drawing.Size(230, 25);
            this.toolStrip5.TabIndex = 0;
            this.toolStrip5.TabStop = true;
            this.toolStrip5.Text = "toolStrip1";
            // 
            // audioDropDown
            // 
            this.audioDropDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.audioDropDown.Image = ((System.Drawing.Image)(resources.GetObject("audioDropDown.Image")));
            this.audioDropDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.audioDropDown.Name = "audioDropDown";
            this.audioDropDown.Size = new System.Drawing.Size(84, 22);
            this.audioDropDown.Text = Settings.Default.audioDropDownText;
            this.audioDropDown.ToolTipText = "Choose your desired audio quality of the output video file";
            this.audioDropDown.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.audioDropDown_DropDownItemClicked);
            // 
            // fpsGroup
            // 
            this.fpsGroup.Controls.Add(this.fpsBox);
            this.fpsGroup.Controls.Add(this.fpsLabel);
            this.fpsGroup.Controls.Add(this.toolStrip3);
            this.fpsGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.fpsGroup.Location = new System.Drawing.Point(3, 109);
            this.fpsGroup.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.fpsGroup.Name = "fpsGroup";
            this.fpsGroup.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.fpsGroup.Size = new System.Drawing.Size(115, 74);
            this.fpsGroup.TabIndex = 2;
            this.fpsGroup.TabStop = false;
            this.fpsGroup.Text = "Output Framerate";
            // 
            // fpsBox
            // 
            this.fpsBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpsBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", Settings.Default, "fpsBoxText", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.fpsBox.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", Settings.Default, "fpsBoxEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.fpsBox.Enabled = Settings.Default.fpsBoxEnabled;
            this.fpsBox.Location = new System.Drawing.Point(50, 48);
            this.fpsBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.fpsBox.MaxLength = 2;
            this.fpsBox.Name = "fpsBox";
            this.fpsBox.Size = new System.Drawing.Size(40, 21);
            this.fpsBox.TabIndex = 1;
            this.fpsBox.Text = Settings.Default.fpsBoxText;
            this.fpsBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mainTooltip.SetToolTip(this.fpsBox, "FPS (Frames Per Second), or framerate, of the output video file");
            this.fpsBox.TextChanged += new System.EventHandler(this.fpsBox_TextChanged);
            // 
            // fpsLabel
            // 
            this.fpsLabel.AutoSize = true;
            this.fpsLabel.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", Settings.Default, "fpsLabelEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.fpsLabel.Enabled = Settings.Default.fpsLabelEnabled;
            this.fpsLabel.Location = new System.Drawing.Point(6, 51);
            this.fpsLabel.Name = "fpsLabel";
            this.fpsLabel.Size = new System.Drawing.Size(29, 13);
            this.fpsLabel.TabIndex = 1;
            this.fpsLabel.Text = "FPS:";
            // 
            // toolStrip3
            // 
            this.toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fpsDropDown});
            this.toolStrip3.Location = new System.Drawing.Point(3, 18);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip3.Size = new System.Drawing.Size(109, 25);
            this.toolStrip3.TabIndex = 0;
            this.toolStrip3.TabStop = true;
            this.toolStrip3.Text = "toolStrip1";
            // 
            // fpsDropDown
            // 
            this.fpsDropDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.fpsDropDown.Image = ((System.Drawing.Image)(resources.GetObject("fpsDropDown.Image")));
            this.fpsDropDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fpsDropDown.Name = "fpsDropDown";
            this.fpsDropDown.Size = new System.Drawing.Size(70, 22);
            this.fpsDropDown.Text = Settings.Default.fpsDropDownText;
            this.fpsDropDown.ToolTipText = "Choose your desired framerate for the output video file";
            this.fpsDropDown.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.fpsDropDown_DropDownItemClicked);
            // 
            // resGroup
            // 
            this.resGroup.Controls.Add(this.heightBox);
            this.resGroup.Controls.Add(this.widthBox);
            this.resGroup.Controls.Add(this.heightLabel);
            this.resGroup.Controls.Add(this.widthLabel);
            this.resGroup.Controls.Add(this.toolStrip1);
            this.resGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.resGroup.Location = new System.Drawing.Point(3, 28);
            this.resGroup.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.resGroup.Name = "resGroup";
            this.resGroup.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.resGroup.Size = new System.Drawing.Size(236, 74);
            this.resGroup.TabIndex = 1;
            this.resGroup.TabStop = false;
            this.resGroup.Text = "Output Resolution";
            // 
            // heightBox
            // 
            this.heightBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.heightBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", Settings.Default, "heightBoxText", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.heightBox.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", Settings.Default, "heightBoxEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.heightBox.Enabled = Settings.Default.heightBoxEnabled;
            this.heightBox.Location = new System.Drawing.Point(177, 48);
            this.heightBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.heightBox.MaxLength = 5;
            this.heightBox.Name = "heightBox";
            this.heightBox.Size = new System.Drawing.Size(40, 21);
            this.heightBox.TabIndex = 2;
            this.heightBox.Text = Settings.Default.heightBoxText;
            this.heightBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mainTooltip.SetToolTip(this.heightBox, "Pixel height of your iPod's screen");
            this.heightBox.TextChanged += new System.EventHandler(this.heightBox_TextChanged);
            // 
            // widthBox
            // 
            this.widthBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.widthBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", Settings.Default, "widthBoxText", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.widthBox.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", Settings.Default, "widthBoxEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.widthBox.Enabled = Settings.Default.widthBoxEnabled;
            this.widthBox.Location = new System.Drawing.Point(50, 48);
            this.widthBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.widthBox.MaxLength = 5;
            this.widthBox.Name = "widthBox";
            this.widthBox.Size = new System.Drawing.Size(40, 21);
            this.widthBox.TabIndex = 1;
            this.widthBox.Text = Settings.Default.widthBoxText;
            this.widthBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mainTooltip.SetToolTip(this.widthBox, "Pixel width of your iPod's screen");
            this.widthBox.TextChanged += new System.EventHandler(this.widthBox_TextChanged);
            // 
            // heightLabel
            // 
            this.heightLabel.AutoSize = true;
            this.heightLabel.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", Settings.Default, "heightLabelEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.heightLabel.Enabled = Settings.Default.heightLabelEnabled;
            this.heightLabel.Location = new System.Drawing.Point(130, 51);
            this.heightLabel.Name = "heightLabel";
            this.heightLabel.Size = new System.Drawing.Size(42, 13);
            this.heightLabel.TabIndex = 3;
            this.heightLabel.Text = "Height:";
            // 
            // widthLabel
            // 
            this.widthLabel.AutoSize = true;
            this.widthLabel.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", Settings.Default, "widthLabelEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.widthLabel.Enabled = Settings.Default.widthLabelEnabled;
            this.widthLabel.Location = new System.Drawing.Point(6, 51);
            this.widthLabel.Name = "widthLabel";
            this.widthLabel.Size = new System.Drawing.Size(39, 13);
            this.widthLabel.TabIndex = 1;
            this.widthLabel.Text = "Width:";
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.resDropDown});
            this.toolStrip1.Location = new System.Drawing.Point(3, 18);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(230, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.TabStop = true;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // resDropDown
            // 
            this.resDropDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.resDropDown.Image = ((System.Drawing.Image)(resources.GetObject("resDropDown.Image")));
            this.resDropDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.resDropDown.Name = "resDropDown";
            this.resDropDown.Size = new System.Drawing.Size(70, 22);
            this.resDropDown.Text = Settings.Default.resDropDownText;
            this.resDropDown.ToolTipText = "Choose the correct resolution for your iPod";
            this.resDropDown.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.resDropDown_DropDownItemClicked);
            // 
            // outputBox
            // 
            this.outputBox.BackColor = System.Drawing.SystemColors.ControlLight;
            this.outputBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.outputBox.ContextMenuStrip = this.outputBoxContextMenu;
            this.outputBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outputBox.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.outputBox.Location = new System.Drawing.Point(0, 0);
            this.outputBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.outputBox.MaxLength = 0;
            this.outputBox.Name = "outputBox";
            this.outputBox.ReadOnly = true;
            this.outputBox.Size = new System.Drawing.Size(790, 128);
            this.outputBox.TabIndex = 1;
            this.outputBox.TabStop = false;
            this.outputBox.Text = "";
            this.outputBox.WordWrap = false;
            // 
            // outputBoxContextMenu
            // 
            this.outputBoxContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveLogToolStripMenuItem,
            this.toolStripSeparator2,
            this.clearLogToolStripMenuItem});
            this.outputBoxContextMenu.Name = "outputBoxContextMenu";
            this.outputBoxContextMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.outputBoxContextMenu.Size = new System.Drawing.Size(120, 54);
            // 
            // saveLogToolStripMenuItem
            // 
            this.saveLogToolStripMenuItem.Name = "saveLogToolStripMenuItem";
            this.saveLogToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.saveLogToolStripMenuItem.Text = "Save Log";
            this.saveLogToolStripMenuItem.Click += new System.EventHandler(this.fileMenuItem_SaveLog_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(116, 6);
            // 
            // clearLogToolStripMenuItem
            // 
            this.clearLogToolStripMenuItem.Name = "clearLogToolStripMenuItem";
            this.clearLogToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.clearLogToolStripMenuItem.Text = "Clear Log";
            this.clearLogToolStripMenuItem.Click += new System.EventHandler(this.clearLogToolStripMenuItem_Click);
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer4.IsSplitterFixed = true;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer4.Panel1.Controls.Add(this.splitContainer1);
            this.splitContainer4.Panel2.Controls.Add(this.statusStrip1);
            this.splitContainer4.Size = new System.Drawing.Size(792, 566);
            this.splitContainer4.SplitterDistance = 537;
            this.splitContainer4.TabIndex = 3;
            this.splitContainer4.TabStop = false;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel,
            this.progressBar});
            this.statusStrip1.Location = new System.Drawing.Point(0, 3);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(792, 22);
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(50, 17);
            this.statusLabel.Text = "Ready...";
            // 
            // progressBar
            // 
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(400, 16);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar.Visible = false;
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(160, 6);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.installingMVPlayerOnYourIPodToolStripMenuItem,
            this.convertingVideosToolStripMenuItem,
            this.copyingConvertedVideosToYourIPodToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(163, 22);
            this.toolStripMenuItem1.Text = "Online Tutorials";
            // 
            // installingMVPlayerOnYourIPodToolStripMenuItem
            // 
            this.installingMVPlayerOnYourIPodToolStripMenuItem.Name = "installingMVPlayerOnYourIPodToolStripMenuItem";
            this.installingMVPlayerOnYourIPodToolStripMenuItem.Size = new System.Drawing.Size(264, 22);
            this.installingMVPlayerOnYourIPodToolStripMenuItem.Text = "Installing MV_Player On Your iPod";
            this.installingMVPlayerOnYourIPodToolStripMenuItem.Click += new System.EventHandler(this.installingMVPlayerOnYourIPodToolStripMenuItem_Click);
            // 
            // convertingVideosToolStripMenuItem
            // 
            this.convertingVideosToolStripMenuItem.Name = "convertingVideosToolStripMenuItem";
            this.convertingVideosToolStripMenuItem.Size = new System.Drawing.Size(264, 22);
            this.convertingVideosToolStripMenuItem.Text = "Converting Videos";
            this.convertingVideosToolStripMenuItem.Click += new System.EventHandler(this.convertingVideosToolStripMenuItem_Click);
            // 
            // copyingConvertedVideosToYourIPodToolStripMenuItem
            // 
            this.copyingConvertedVideosToYourIPodToolStripMenuItem.Name = "copyingConvertedVideosToYourIPodToolStripMenuItem";
            this.copyingConvertedVideosToYourIPodToolStripMenuItem.Size = new System.Drawing.Size(264, 22);
            this.copyingConvertedVideosToYourIPodToolStripMenuItem.Text = "Copying Converted Videos To Your iPod";
            this.copyingConvertedVideosToYourIPodToolStripMenuItem.Click += new System.EventHandler(this.copyingConvertedVideosToYourIPodToolStripMenuItem_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(this.splitContainer4);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "Form1";
            this.Text = "sMooVePoD";
            this.SizeChanged += new System.EventHandler(this.Form1_SizeChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            this.toolStrip6.ResumeLayout(false);
            this.toolStrip6.PerformLayout();
            this.impGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.impTrackBar)).EndInit();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.qualGroup.ResumeLayout(false);
            this.qualGroup.PerformLayout();
            this.toolStrip4.ResumeLayout(false);
            this.toolStrip4.PerformLayout();
            this.audGroup.ResumeLayout(false);
            this.audGroup.PerformLayout();
            this.toolStrip5.ResumeLayout(false);
            this.toolStrip5.PerformLayout();
            this.fpsGroup.ResumeLayout(false);
            this.fpsGroup.PerformLayout();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.resGroup.ResumeLayout(false);
            this.resGroup.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.outputBoxContextMenu.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.Panel2.PerformLayout();
            this.splitContainer4.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
