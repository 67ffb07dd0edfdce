/*
 * Starts the main window and checks the entries of the five preset drop-downs in order. Entries
 * with empty text sit between groups, and every group menu except the presets one ends with
 * Custom..., which unlocks that group's boxes.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace sMooVePoD.Tests
{
    public class StartTests
    {
        private static string[] Items(Form1 form, string dropDown)
        {
            // Returns item texts in menu order, so an empty string marks where an entry without
            // text sits.
            return Ui.Get<ToolStripDropDownButton>(form, dropDown).DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray();
        }

        [Fact]
        public void MainWindowFillsTheFivePresetMenus()
        {
            Form1 form = Ui.Start();
            Assert.True(form.Visible);
            Assert.Equal(new[] { "TV Show - iPod Photo", "Movie - iPod Photo", "Music Video - iPod Photo", "Animation - iPod Photo", "",
                "TV Show - iPod Nano", "Movie - iPod Nano", "Music Video - iPod Nano", "Animation - iPod Nano", "" }, Items(form, "presetsDropDown"));
            Assert.Equal(new[] { "iPod Photo", "iPod Nano", "", "Custom..." }, Items(form, "resDropDown"));
            Assert.Equal(new[] { "Very High", "High", "Medium", "Low", "", "Custom..." }, Items(form, "fpsDropDown"));
            Assert.Equal(new[] { "Very High", "High", "Medium", "Low", "Very Low", "", "Custom..." }, Items(form, "qualityDropDown"));
            Assert.Equal(new[] { "High - 2 Channel", "High - 1 Channel", "Medium - 2 Channel", "Medium - 1 Channel",
                "Low - 2 Channel", "Low - 1 Channel", "", "Custom..." }, Items(form, "audioDropDown"));
            form.Close();
        }
    }
}
