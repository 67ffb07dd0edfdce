/*
 * Drives the main window through its controls, one fresh window per test, created by the field
 * initialiser and disposed afterwards. Private controls and fields are reached by name through the
 * Get helper. Dialogs collects the message boxes raised while it is open, as "title: text"
 * strings, and can act on each dialog through a callback. Tests that touch files work under
 * Ui.Home with a unique name.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using sMooVePoD.Properties;
using Xunit;

namespace sMooVePoD.Tests
{
    public class MainWindowTests : IDisposable
    {
        private Form1 form = Ui.Start();

        public void Dispose()
        {
            form.Dispose();
        }

        private T Get<T>(string field)
        {
            return Ui.Get<T>(form, field);
        }

        private string[] Column(int column)
        {
            // Reads one subitem column across all rows: 0 is the file name, 1 the status, 2 the
            // full path.
            return Get<ListView>("fileList").Items.Cast<ListViewItem>().Select(i => i.SubItems[column].Text).ToArray();
        }

        private static void Choose(ToolStripDropDownButton dropDown, string item)
        {
            // Single throws unless exactly one item has this text, so a renamed or duplicated
            // entry fails the test rather than clicking the wrong item.
            dropDown.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == item).PerformClick();
        }

        [Fact]
        public void DroppedFilesAreListedAndDeleteOrBackspaceRemovesThem()
        {
            ListView fileList = Get<ListView>("fileList");
            Button start = Get<Button>("startButton");
            // Plain text is refused with None, while a file drop is accepted as Copy. Start stays
            // disabled until the list holds a file.
            DragEventArgs enter = new DragEventArgs(new DataObject(DataFormats.Text, "text"), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
            Ui.Call(fileList, "OnDragEnter", enter);
            Assert.Equal(DragDropEffects.None, enter.Effect);
            enter = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { "/v/a.avi" }), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
            Ui.Call(fileList, "OnDragEnter", enter);
            Assert.Equal(DragDropEffects.Copy, enter.Effect);
            Assert.False(start.Enabled);

            Ui.Drop(form, "/v/a.avi", "/v/b c.avi", "/v/d.avi");
            Assert.Equal(new[] { "a.avi", "b c.avi", "d.avi" }, Column(0));
            Assert.Equal(new[] { "Waiting...", "Waiting...", "Waiting..." }, Column(1));
            Assert.Equal(new[] { "/v/a.avi", "/v/b c.avi", "/v/d.avi" }, Column(2));
            Assert.True(start.Enabled);

            // Delete and Backspace both remove every selected row, and emptying the list disables
            // Start again.
            fileList.Items[1].Selected = true;
            Ui.Call(fileList, "OnKeyDown", new KeyEventArgs(Keys.Delete));
            Assert.Equal(new[] { "a.avi", "d.avi" }, Column(0));
            fileList.Items[0].Selected = true;
            fileList.Items[1].Selected = true;
            Ui.Call(fileList, "OnKeyDown", new KeyEventArgs(Keys.Back));
            Assert.Empty(Column(0));
            Assert.False(start.Enabled);
        }

        [Fact]
        public void BrowseListsTheChosenFileAndRemembersItsFolder()
        {
            string folder = Path.Combine(Ui.Home, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "e f.avi"), "");
            // The dialog opens in the last folder; left empty, Mono's dialog goes to the folder it
            // remembers for this user, which may be gone.
            Settings.Default.lastDir = Ui.Home;
            Dialogs dialogs = new Dialogs(dialog =>
            {
                // The exact type test skips subclasses of ComboBox. The second plain combo box
                // takes the full path of the file to open.
                dialog.Controls.OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).ElementAt(1).Text = Path.Combine(folder, "e f.avi");
                dialog.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
                return false;
            });
            Get<Button>("filelistBrowseButton").PerformClick();
            dialogs.Dispose();

            Assert.Equal(new[] { "e f.avi" }, Column(0));
            Assert.Equal(new[] { "Waiting..." }, Column(1));
            // The listed path and the remembered folder are joined with forward slashes, and the
            // folder is stored with a trailing slash.
            Assert.Equal(new[] { folder + "/e f.avi" }, Column(2));
            Assert.True(Get<Button>("startButton").Enabled);
            Assert.Equal(folder + "/", Settings.Default.lastDir);
        }

        [Fact]
        public void ColumnClicksSortAndMoveTheArrow()
        {
            ListView fileList = Get<ListView>("fileList");
            Ui.Drop(form, "/v/b.avi", "/v/a.avi", "/w/c.avi");

            // The first click on a column sorts it ascending with arrow image 1, and a second
            // click reverses it with image 2. Clicking another column clears the old arrow to -1
            // and sorts the new column ascending.
            Ui.Call(fileList, "OnColumnClick", new ColumnClickEventArgs(0));
            Assert.Equal(new[] { "a.avi", "b.avi", "c.avi" }, Column(0));
            Assert.Equal(1, fileList.Columns[0].ImageIndex);

            Ui.Call(fileList, "OnColumnClick", new ColumnClickEventArgs(0));
            Assert.Equal(new[] { "c.avi", "b.avi", "a.avi" }, Column(0));
            Assert.Equal(2, fileList.Columns[0].ImageIndex);

            Ui.Call(fileList, "OnColumnClick", new ColumnClickEventArgs(2));
            Assert.Equal(new[] { "/v/a.avi", "/v/b.avi", "/w/c.avi" }, Column(2));
            Assert.Equal(-1, fileList.Columns[0].ImageIndex);
            Assert.Equal(1, fileList.Columns[2].ImageIndex);
        }

        [Fact]
        public void AFullPresetFillsAndLocksEveryGroup()
        {
            // A full preset names itself on the presets button, fills all six boxes, locks them,
            // and shows the matching entry on each group drop-down.
            Choose(Get<ToolStripDropDownButton>("presetsDropDown"), "TV Show - iPod Nano");

            Assert.Equal("TV Show - iPod Nano", Get<ToolStripDropDownButton>("presetsDropDown").Text);
            string[] boxes = { "widthBox", "heightBox", "fpsBox", "qualityBox", "frequencyBox", "channelsBox" };
            Assert.Equal(new[] { "176", "132", "10", "10", "24000", "2" }, boxes.Select(b => Get<TextBox>(b).Text).ToArray());
            Assert.All(boxes, b => Assert.False(Get<TextBox>(b).Enabled));
            Assert.Equal(new[] { "iPod Nano", "Medium", "Medium", "Medium - 2 Channel" },
                new[] { "resDropDown", "fpsDropDown", "qualityDropDown", "audioDropDown" }.Select(d => Get<ToolStripDropDownButton>(d).Text).ToArray());
        }

        [Fact]
        public void AGroupPresetLocksItsBoxesAndCustomUnlocksThem()
        {
            Choose(Get<ToolStripDropDownButton>("presetsDropDown"), "Movie - iPod Photo");
            // Changing one group after a full preset turns the presets button to Custom..., while
            // that group's boxes still take fixed values and stay locked.
            Choose(Get<ToolStripDropDownButton>("audioDropDown"), "High - 1 Channel");
            Assert.Equal("Custom...", Get<ToolStripDropDownButton>("presetsDropDown").Text);
            Assert.Equal("44100", Get<TextBox>("frequencyBox").Text);
            Assert.Equal("1", Get<TextBox>("channelsBox").Text);
            Assert.False(Get<TextBox>("frequencyBox").Enabled);

            // Custom unlocks only its own group's boxes and labels, so the frame-rate box stays
            // locked.
            Choose(Get<ToolStripDropDownButton>("audioDropDown"), "Custom...");
            Assert.True(Get<TextBox>("frequencyBox").Enabled);
            Assert.True(Get<TextBox>("channelsBox").Enabled);
            Assert.True(Get<Label>("frequencyLabel").Enabled);
            Assert.False(Get<TextBox>("fpsBox").Enabled);
        }

        [Fact]
        public void ImportanceAtTheQualityEndSetsEncoderValuesAndLabels()
        {
            // Setting the value raises the change handler. At 5, the quality end, the quality
            // importance is 10, the size importance and quality cut are 0, and the size cut is
            // 100, all held as strings.
            Get<TrackBar>("impTrackBar").Value = 5;

            Assert.Equal(new[] { "10", "0", "0", "100" },
                new[] { "outputQualImportance", "outputSizeImportance", "outputQualCut", "outputSizeCut" }.Select(f => Get<string>(f)).ToArray());
            string nl = Environment.NewLine;
            Assert.Equal("Higher" + nl + "Quality" + nl + "(100%)", Get<Label>("impQualLabel").Text);
            Assert.Equal("Smaller" + nl + "Filesize" + nl + "(0%)", Get<Label>("impFilesizeLabel").Text);
        }

        [Fact]
        public void TheLogIsSavedToTheChosenFileAndCleared()
        {
            string saved = Path.Combine(Ui.Home, Guid.NewGuid().ToString("N"));
            RichTextBox outputBox = Get<RichTextBox>("outputBox");
            outputBox.AppendText("first line" + Environment.NewLine + "second line");
            Dialogs dialogs = new Dialogs(dialog =>
            {
                // The save dialog's name box starts as "log". The chosen name gets ".txt"
                // appended, which is the file read back below.
                dialog.Controls.OfType<ComboBox>().Single(c => c.Text == "log").Text = saved;
                dialog.Controls.OfType<Button>().Single(b => b.Text == "Save").PerformClick();
                return false;
            });

            Get<ToolStripMenuItem>("fileMenuItem_SaveLog").PerformClick();
            dialogs.Dispose();
            Assert.Equal(outputBox.Text, File.ReadAllText(saved + ".txt"));

            Get<ToolStripMenuItem>("clearLogToolStripMenuItem").PerformClick();
            Assert.Equal("", outputBox.Text);
        }

        [Fact]
        public void OptionsChangeTheSettingsThatClosingSaves()
        {
            Dialogs dialogs = new Dialogs(dialog =>
            {
                PropertyGrid grid = Ui.Get<PropertyGrid>(dialog, "settingsGrid");
                // Setting the value through the property descriptor goes the way the grid's own
                // editor would, so the options dialog sees the change before Close is pressed.
                TypeDescriptor.GetProperties(grid.SelectedObject)["replaceSpacesWith"].SetValue(grid.SelectedObject, "-");
                Ui.Get<Button>(dialog, "closeBt").PerformClick();
                return false;
            });
            Get<ToolStripMenuItem>("optionsToolStripMenuItem").PerformClick();
            dialogs.Dispose();
            Assert.Equal("-", Settings.Default.replaceSpacesWith);

            // Closing the window persists the settings. Overwriting the value in memory and then
            // reloading proves that "-" came from the stored settings. The other two values show
            // that untouched settings were saved as they were.
            form.Close();
            Settings.Default.replaceSpacesWith = "_";
            Settings.Default.Reload();
            Assert.Equal("-", Settings.Default.replaceSpacesWith);
            Assert.Equal("mplayer", Settings.Default.mplayerLoc);
            Assert.True(Settings.Default.runSox);
        }

        [Fact]
        public void AboutShowsVersionReleaseDateAndSite()
        {
            string[] shown = null;
            Dialogs dialogs = new Dialogs(dialog =>
            {
                // Records the label texts of the about dialog.
                shown = dialog.Controls.OfType<Label>().Select(l => l.Text).ToArray();
                return true;
            });
            Get<ToolStripMenuItem>("aboutToolStripMenuItem").PerformClick();
            dialogs.Dispose();

            Assert.Contains("Version: 0.8", shown);
            Assert.Contains("Released: February 25, 2007", shown);
            Assert.Contains("Web site: " + GlobalStrings.WebSite, shown);
        }

        [Fact]
        public void MinimizingGoesToTheTrayWhereMessagesBecomeBalloons()
        {
            Settings.Default.minToTray = true;
            MattGriffith.Windows.Forms.NotifyIcon tray = Get<MattGriffith.Windows.Forms.NotifyIcon>("TrayIcon");
            // The window manager minimizes the window; the program hears of it as a size change.
            form.WindowState = FormWindowState.Minimized;
            // Waits for the size change to hide the window from the taskbar; once it is hidden,
            // the tray icon shows.
            Ui.Pump(() => !form.ShowInTaskbar, 10);
            Assert.True(tray.Visible);

            Dialogs dialogs = new Dialogs();
            // In the tray, a finished message becomes the balloon text and no dialog is raised.
            Ui.Call(form, "ShowMessage", "Finished processing files!", "sMooVePoD - Process Finished");
            dialogs.Dispose();
            Assert.Empty(dialogs.Seen);
            Assert.Equal("Finished processing files!", Ui.Get<NotifyIcon>(tray, "icon").BalloonTipText);

            // The first tray menu item restores the window to normal size, puts it back in the
            // taskbar and hides the icon.
            tray.ContextMenu.MenuItems[0].PerformClick();
            Assert.True(form.ShowInTaskbar);
            Assert.Equal(FormWindowState.Normal, form.WindowState);
            Assert.False(tray.Visible);
        }

        [Fact]
        public void ClosingIsRefusedWhileConvertingAndExitClosesOtherwise()
        {
            string notAVideo = Path.Combine(Ui.Home, Guid.NewGuid().ToString("N") + ".avi");
            File.WriteAllText(notAVideo, "not a video");
            Settings.Default.workingDir = Ui.Home + "/";
            Ui.Drop(form, notAVideo);
            BackgroundWorker worker = Get<BackgroundWorker>("processWorker");
            Dialogs dialogs = new Dialogs();
            Get<Button>("startButton").PerformClick();
            // Close is called while the worker is still busy with the file that is not a video, so
            // the window refuses to close and stays undisposed. The refusal is the first dialog
            // collected.
            form.Close();
            Assert.False(form.IsDisposed);
            Ui.Pump(() => !worker.IsBusy);
            dialogs.Dispose();
            Assert.Equal("Processes pending: Please abort current operation before exiting.", dialogs.Seen[0]);

            // With the worker idle, Exit closes and disposes the window.
            Get<ToolStripMenuItem>("fileMenuItem_Exit").PerformClick();
            Assert.True(form.IsDisposed);
        }
    }
}
