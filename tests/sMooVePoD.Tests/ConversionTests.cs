/*
 * Drives the real main window end to end. Each test makes small AVI clips with sox and mencoder,
 * drops them on a fresh Form1, presses Start and pumps messages until processWorker is idle. It
 * then checks the list status, the log text, the message boxes seen and the files written.
 * Settings are assigned on Settings.Default before a run and stay set for that test's later runs.
 * Parts splits a finished .mvpd into named pieces so that frame sizes and the audio rate can be
 * checked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;
using sMooVePoD.Properties;
using Xunit;

namespace sMooVePoD.Tests
{
    public class ConversionTests : IDisposable
    {
        /// <summary>
        /// This is a new folder for each test, because xUnit builds a new instance of the class for
        /// every test, so runs never see each other's files.
        /// </summary>
        private string dir = Path.Combine(Ui.Home, Guid.NewGuid().ToString("N"));
        private string work;
        private Form1 form;

        public ConversionTests()
        {
            // Every run's temporary files go here. The tests that check cleanup expect this folder
            // to be empty afterwards.
            work = Path.Combine(dir, "work") + "/";
            Directory.CreateDirectory(work);
            form = Ui.Start();
            Settings.Default.workingDir = work;
        }

        public void Dispose()
        {
            form.Dispose();
        }

        // A clip of coloured frames at 10 fps with a tone, made by mencoder from frames drawn here.
        private string MakeVideo(string name, int frameCount = 20)
        {
            string frames = Path.Combine(dir, "frames");
            Directory.CreateDirectory(frames);
            // Frame i is filled with red at i % 250. Every frame of a 20-frame clip therefore
            // differs, while in a 600-frame clip the colour repeats after 250 frames.
            for (int i = 0; i < frameCount; i++)
                using (Bitmap frame = new Bitmap(64, 48))
                {
                    using (Graphics g = Graphics.FromImage(frame))
                        g.Clear(Color.FromArgb(i % 250, 100, 50));
                    frame.Save(Path.Combine(frames, i.ToString("0000") + ".png"), ImageFormat.Png);
                }
            // This makes frameCount / 10 seconds of a 440 Hz tone to match 10 fps. 20 frames give
            // 2 seconds; integer division drops the remainder, so 25 frames also give 2.
            Run("sox", "-n -r 22050 -c 1 tone.wav synth " + frameCount / 10 + " sine 440", frames);
            string path = Path.Combine(dir, name);
            Run("mencoder", "mf://*.png -mf fps=10:type=png -ovc lavc -audiofile tone.wav -oac pcm -o \"" + path + "\"", frames);
            // The frames folder is removed so that the next MakeVideo call starts empty. Otherwise
            // the *.png pattern would pick up extra frames left by a longer earlier clip.
            Directory.Delete(frames, true);
            return path;
        }

        /// <summary>
        /// Output from the tool is redirected and read to the end, so nothing is printed into the
        /// test run. The method returns only after the program has exited, and its exit code is not
        /// checked.
        /// </summary>
        private static void Run(string program, string args, string directory)
        {
            ProcessStartInfo info = new ProcessStartInfo(program, args);
            info.WorkingDirectory = directory;
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            using (Process process = Process.Start(info))
            {
                process.StandardOutput.ReadToEnd();
                process.StandardError.ReadToEnd();
                process.WaitForExit();
            }
        }

        private string Status(int row)
        {
            // Column 1 of a fileList row holds that file's status, such as "Finished", "Failed" or
            // "Cancelled".
            return Ui.Get<ListView>(form, "fileList").Items[row].SubItems[1].Text;
        }

        private string Log
        {
            get { return Ui.Get<RichTextBox>(form, "outputBox").Text; }
        }

        // Clicks Start and pumps until the worker has ended and any message it showed is answered.
        private Dialogs Convert(Dialogs dialogs = null)
        {
            // The Dialogs is made before Start is pressed so that any box the run opens is caught.
            // It is disposed once the worker is idle and then returned, so the test can read Seen.
            dialogs = dialogs ?? new Dialogs();
            BackgroundWorker worker = Ui.Get<BackgroundWorker>(form, "processWorker");
            Ui.Get<Button>(form, "startButton").PerformClick();
            Ui.Pump(() => !worker.IsBusy);
            dialogs.Dispose();
            return dialogs;
        }

        // Clicks Start, then Abort once the run has reached the given point, and pumps until it has ended.
        private void AbortWhen(Func<bool> reached)
        {
            BackgroundWorker worker = Ui.Get<BackgroundWorker>(form, "processWorker");
            Ui.Get<Button>(form, "startButton").PerformClick();
            // The reached check is tested while messages are pumped, so it sees the status and log
            // as the UI thread updated them. Abort is pressed as soon as the check first holds.
            Ui.Pump(reached);
            Ui.Get<Button>(form, "abortButton").PerformClick();
            Ui.Pump(() => !worker.IsBusy);
        }

        // The parts the mv_encoder stand-in wrote into the movie, by name.
        private static Dictionary<string, byte[]> Parts(string mvpd)
        {
            // The first line is skipped. After it come records made of an ASCII line "name length"
            // followed by exactly that many bytes; for "frame.wav 44" the next record starts 44
            // bytes after the newline. A repeated name keeps the last record, and a record line
            // with no newline makes end -1, so GetString throws.
            Dictionary<string, byte[]> parts = new Dictionary<string, byte[]>();
            byte[] data = File.ReadAllBytes(mvpd);
            int at = Array.IndexOf(data, (byte)'\n') + 1;
            while (at < data.Length)
            {
                int end = Array.IndexOf(data, (byte)'\n', at);
                string[] head = Encoding.ASCII.GetString(data, at, end - at).Split(' ');
                byte[] part = new byte[int.Parse(head[1])];
                Array.Copy(data, end + 1, part, 0, part.Length);
                parts[head[0]] = part;
                at = end + 1 + part.Length;
            }
            return parts;
        }

        [Fact]
        public void EachFileBecomesAnMvpdBesideIt()
        {
            string first = MakeVideo("clip.avi");
            string second = MakeVideo("my clip.avi");
            Ui.Drop(form, first, second);

            Dialogs dialogs = Convert();

            Assert.Equal(new[] { "sMooVePoD - Process Finished: Finished processing files!" }, dialogs.Seen);
            foreach (string movie in new[] { "clip.mvpd", "my clip.mvpd" })
            {
                Dictionary<string, byte[]> parts = Parts(Path.Combine(dir, movie));
                // 20 frames at 10 fps, each a 220 x 176 24 bit bitmap, and the audio at 24000 Hz.
                Assert.Equal(21, parts.Count);
                // 54 bytes are the BMP file and info headers. 220 x 176 x 3 = 116160 pixel bytes,
                // and a 660-byte row is already a multiple of 4, so no padding is added.
                Assert.Equal(54 + 220 * 176 * 3, parts["frame20.bmp"].Length);
                // Bytes 24 to 27 of a standard WAV header hold the sample rate.
                Assert.Equal(24000, BitConverter.ToInt32(parts["frame.wav"], 24));
            }
            Assert.Equal("Finished", Status(0));
            Assert.Equal("Finished", Status(1));
            // A finished run leaves nothing behind in the working folder.
            Assert.Empty(Directory.GetFileSystemEntries(work));
            // mencoder is handed the input once, quoted.
            Assert.Contains(",format=bgr16 -o temp.avi", Log);

            // Pressing Start again with the same list re-runs files that now have an .mvpd, and
            // each one is logged as already converted.
            Convert();
            Assert.Contains(first + Environment.NewLine + "has already been converted.", Log);
        }

        [Fact]
        public void OutputFolderSpacesReplacedThenCopiedOrMoved()
        {
            string output = Path.Combine(dir, "out");
            string copies = Path.Combine(dir, "copies");
            Directory.CreateDirectory(output);
            Directory.CreateDirectory(copies);
            // Together these settings send "my clip" to out/my_clip.mvpd with a byte-identical
            // copy in copies.
            Settings.Default.outDirSame = false;
            Settings.Default.outDir = output;
            Settings.Default.replaceSpaces = true;
            Settings.Default.replaceSpacesWith = "_";
            Settings.Default.copyMvpd = true;
            Settings.Default.copyMvpdDir = copies;
            string video = MakeVideo("my clip.avi");

            Ui.Drop(form, video);
            Convert();
            Assert.Equal(File.ReadAllBytes(Path.Combine(output, "my_clip.mvpd")), File.ReadAllBytes(Path.Combine(copies, "my_clip.mvpd")));

            // The copy is deleted first so that the move run can be seen to create it again.
            File.Delete(Path.Combine(copies, "my_clip.mvpd"));
            // copyMvpd stays true; moveMvpd is added on top of it.
            Settings.Default.moveMvpd = true;
            Ui.Drop(form, video);
            Convert();
            Assert.False(File.Exists(Path.Combine(output, "my_clip.mvpd")));
            Assert.True(File.Exists(Path.Combine(copies, "my_clip.mvpd")));
            Assert.False(File.Exists(Path.Combine(dir, "my clip.mvpd")));
        }

        [Fact]
        public void AbortDuringAStepCancelsAndCleansUp()
        {
            // 600 frames at 10 fps make a 60 second clip, so the run is still converting frames
            // when Abort is pressed.
            Ui.Drop(form, MakeVideo("long.avi", 600));
            AbortWhen(() => Status(0) == "Converting frames...");

            Assert.Equal("Cancelled", Status(0));
            Assert.Contains("Process cancelled by user.", Log);
            // Cancelling also empties the working folder and writes no partial .mvpd.
            Assert.Empty(Directory.GetFileSystemEntries(work));
            Assert.False(File.Exists(Path.Combine(dir, "long.mvpd")));
        }

        [Fact]
        public void AMissingProgramOrInputFailsTheFileAndShowsTheError()
        {
            // This points at a file that does not exist, so starting sox fails.
            Settings.Default.soxLoc = Path.Combine(dir, "no-such-sox");
            string video = MakeVideo("clip.avi");
            Ui.Drop(form, video);

            Dialogs dialogs = Convert();

            Assert.Equal("Failed", Status(0));
            Assert.Equal(new[] { "sMooVePoD - Process Failed: Process failed!  See log for details." }, dialogs.Seen);
            Assert.Contains("could not be started.  Process cannot continue.", Log);
            Assert.False(File.Exists(Path.Combine(dir, "clip.mvpd")));

            // An input removed after it was added fails the run the same way.
            File.Delete(video);
            // The deleted file is still in the list, so this second run tries it and fails.
            dialogs = Convert();
            Assert.Equal(new[] { "sMooVePoD - Process Failed: Process failed!  See log for details." }, dialogs.Seen);
        }

        [Fact]
        public void DebugModeSkipsSwitchedOffStepsAndLogsErrorsInRed()
        {
            // With debugMode on, runFreespaceCheck set to false makes the run log that the space
            // check is skipped instead of running it.
            Settings.Default.debugMode = true;
            Settings.Default.runFreespaceCheck = false;
            Settings.Default.logErrors = true;
            Ui.Drop(form, MakeVideo("clip.avi"));

            Convert();

            Assert.Equal("Finished", Status(0));
            Assert.Contains("Skipping disk usage estimate...", Log);
            Assert.DoesNotContain("Checking available disk space...", Log);
            RichTextBox outputBox = Ui.Get<RichTextBox>(form, "outputBox");
            // The first five characters of the codec message must have been coloured red, because
            // logErrors is on.
            outputBox.Select(Log.IndexOf("Cannot find codec matching"), 5);
            Assert.Equal(Color.Red, outputBox.SelectionColor);
        }

        [Fact]
        public void TooLittleDiskSpaceAsksAbortRetryIgnore()
        {
            // 100000 x 100000 pixels a frame need far more room than any disk here has.
            Settings.Default.widthBoxText = "100000";
            Settings.Default.heightBoxText = "100000";
            Ui.Drop(form, MakeVideo("clip.avi"));

            // Answering Abort to the space question marks the file Failed rather than Cancelled.
            Dialogs dialogs = Convert(new Dialogs { Answer = "Abort" });
            Assert.StartsWith("Not enough disk space to continue.: This operation requires approximately ", dialogs.Seen[0]);
            Assert.Equal("Failed", Status(0));
            Assert.Contains("Not enough free space on disk drive.", Log);

            // Ignore goes on to the audio export; the run is then aborted there.
            dialogs = new Dialogs { Answer = "Ignore" };
            // The same low-space run is started again, and the Abort button is pressed once the
            // log shows that the Ignore answer was taken.
            AbortWhen(() => Log.Contains("Continuing despite low disk space."));
            dialogs.Dispose();
            // Exactly one box is seen, the space question, because the user abort itself shows
            // none.
            Assert.Single(dialogs.Seen);
            // The Abort button gives Cancelled, unlike Abort on the space question, which gave
            // Failed.
            Assert.Equal("Cancelled", Status(0));
        }
    }
}
