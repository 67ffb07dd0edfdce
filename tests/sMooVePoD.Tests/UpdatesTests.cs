/*
 * Runs the update check against a local HTTP listener that serves a version file. The first line
 * of that file is the version, the second the download link, and the rest the list of changes.
 * Each test points GlobalStrings.WebSite at a free loopback port and restores it on dispose. Tests
 * with no listener see the check fail.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace sMooVePoD.Tests
{
    public class UpdatesTests : IDisposable
    {
        private string webSite = GlobalStrings.WebSite;
        private HttpListener site = new HttpListener();

        public UpdatesTests()
        {
            // Port 0 makes the system pick a free port. Its number is read back and the socket
            // released before the site address is built from it.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            GlobalStrings.WebSite = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/smoovepod/";
            free.Stop();
        }

        public void Dispose()
        {
            GlobalStrings.WebSite = webSite;
            // Closing the listener makes the blocked GetContext throw, which ends the serving
            // thread through its catch.
            site.Close();
        }

        // Serves the version file at the site's address until the test ends.
        private void Serve(string versionFile)
        {
            // The prefix is the bare host and port, so the listener gets every request and can
            // answer paths other than the version file with 404.
            site.Prefixes.Add(GlobalStrings.WebSite.Replace("smoovepod/", ""));
            site.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext request = site.GetContext();
                        byte[] body = Encoding.ASCII.GetBytes(versionFile);
                        if (request.Request.Url.AbsolutePath == "/smoovepod/version")
                            request.Response.OutputStream.Write(body, 0, body.Length);
                        else
                            request.Response.StatusCode = 404;
                        request.Response.Close();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
        }

        // Starts the program, lets the check at start end, then checks from the Help menu.
        private static Dialogs StartThenCheck(out Dialogs atStart)
        {
            // Each phase gets its own Dialogs, so messages from the check at start and from the
            // menu check are told apart.
            atStart = new Dialogs();
            Form1 form = Ui.Start(true);
            BackgroundWorker worker = Ui.Get<BackgroundWorker>(form, "checkUpdatesWorker");
            Ui.Pump(() => !worker.IsBusy);
            atStart.Dispose();

            Dialogs fromMenu = new Dialogs();
            Ui.Get<ToolStripMenuItem>(form, "UpdateToolStripMenuItem").PerformClick();
            Ui.Pump(() => !worker.IsBusy);
            fromMenu.Dispose();
            form.Dispose();
            return fromMenu;
        }

        [Fact]
        public void ANewerVersionShowsTheUpdatesDialogAtStart()
        {
            // Version 0.9 is newer than 0.8, so the updates window opens on its own. Its change
            // box holds every line after the link, with the newlines kept.
            Serve("0.9\nhttp://127.0.0.1/download/0.9.zip\nFaster frame export\nNew presets\n");
            Form1 form = Ui.Start(true);
            Ui.Pump(() => Application.OpenForms.OfType<UpdatesForm>().Any());
            UpdatesForm updates = Application.OpenForms.OfType<UpdatesForm>().Single();

            Assert.Equal("Current Version: 0.9", Ui.Get<Label>(updates, "currentVersionLabel").Text);
            Assert.Equal("Your Version: 0.8", Ui.Get<Label>(updates, "localVersionLabel").Text);
            Assert.Equal("Faster frame export\nNew presets\n", Ui.Get<RichTextBox>(updates, "changesBox").Text);
            Assert.Equal("http://127.0.0.1/download/0.9.zip", updates.downloadURL);
            updates.Close();
            form.Dispose();
        }

        [Fact]
        public void TheSameVersionSaysNoUpdatesFromTheMenuOnly()
        {
            // With a matching version, the check at start stays silent and only the menu check
            // reports that no updates exist.
            Serve("0.8\nhttp://127.0.0.1/download/0.8.zip\n");
            Dialogs atStart;
            Dialogs fromMenu = StartThenCheck(out atStart);

            Assert.Empty(atStart.Seen);
            Assert.Equal(new[] { "No updates.: You are using the latest version of sMooVePoD.  No updates are available." }, fromMenu.Seen);
            Assert.Empty(Application.OpenForms.OfType<UpdatesForm>());
        }

        [Fact]
        public void NoSiteWarnsFromTheMenuOnly()
        {
            // Nothing is served here, so nothing listens on the chosen port and both checks fail.
            // Only the menu check reports the failure.
            Dialogs atStart;
            Dialogs fromMenu = StartThenCheck(out atStart);

            Assert.Empty(atStart.Seen);
            Assert.Equal(new[] { "Could not check for updates.: Error occurred while checking for updates.  The website may not be available." }, fromMenu.Seen);
        }
    }
}
