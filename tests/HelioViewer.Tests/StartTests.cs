/*
 * Two start-up tests. One checks the default noon time, the solar values shown for 15 December
 * 2026, the drawn disk and the About form. The other checks that the welcome form appears on a
 * first start and is skipped once its box has been ticked.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace HelioViewer.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsTheSunOfTheSetDateAtNoonAndDrawsTheDisk()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start(Ui.NewFolder());
                // Only the time of day is checked at start, and the date is set just after.
                Assert.Equal(new TimeSpan(12, 0, 0), Ui.Get<DateTimePicker>(form, "timePicker").Value.TimeOfDay);
                Ui.Get<DateTimePicker>(form, "datePicker").Value = new DateTime(2026, 12, 15);

                // The texts are compared after Trim, so padding in the boxes does not matter.
                // DiamLabel is matched only by its start.
                Assert.Equal("-0.93°", Ui.Get<TextBox>(form, "B0Label").Text.Trim());
                Assert.Equal("18.89°", Ui.Get<TextBox>(form, "L0Label").Text.Trim());
                Assert.Equal("+9.99°", Ui.Get<TextBox>(form, "PLabel").Text.Trim());
                Assert.Equal("2318", Ui.Get<TextBox>(form, "CRLabel").Text.Trim());
                Assert.StartsWith("32' 29", Ui.Get<TextBox>(form, "DiamLabel").Text.Trim());
                Assert.Equal("17h 31m 46s", Ui.Get<TextBox>(form, "RALabel").Text.Trim());

                // The disk is drawn at the centre of the picture, on a background of another colour.
                var disk = (System.Drawing.Bitmap)Ui.Get<PictureBox>(form, "pictureBox1").Image;
                Assert.NotEqual(disk.GetPixel(1, 1), disk.GetPixel(disk.Width / 2 + 3, disk.Height / 2 + 3));

                Ui.Call(form, "aboutToolStripMenuItem_Click");
                Assert.Single(Application.OpenForms.OfType<AboutForm>());
                Ui.Stop();
            });
        }

        [Fact]
        public void TheWelcomeFormShowsAtFirstStartUntilItsBoxIsTicked()
        {
            string folder = Ui.NewFolder();
            Ui.Run(() =>
            {
                Ui.Start(folder);
                IntroForm intro = Application.OpenForms.OfType<IntroForm>().Single();
                Ui.Get<CheckBox>(intro, "welcomeCheckBox").Checked = true;
                // Ticking the box sets the static flag at once, before any form closes.
                Assert.True(Form1.WelcomeChecked);
                Ui.Stop();

                Ui.Start(folder);
                Assert.Empty(Application.OpenForms.OfType<IntroForm>());
                Ui.Stop();
            });
            // WelcomeChecked is static, so it is reset here. Otherwise it would carry into later
            // tests in the same process.
            Form1.WelcomeChecked = false;
        }
    }
}
