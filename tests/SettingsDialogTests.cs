/*
 * Tests the settings dialog: it shows a session's settings with the password decrypted, writes
 * edits back on OK, keeps every setting when an interval is not a number, and resets its fields to
 * defaults. Parallel runs are turned off for the whole assembly because tests share process-wide
 * state such as Application.OpenForms, the INDONETWORK_URL variable and the RSA key container.
 */
using System.Windows.Forms;
using Obsalin;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class SettingsDialogTests
    {
        /// <summary>
        /// Searches all descendants by Name and takes the first match; it throws if no control has
        /// that name.
        /// </summary>
        internal static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true)[0];

        private static FrmIndonetworkCoIdSetting Open(AppSession session)
        {
            var dialog = new FrmIndonetworkCoIdSetting(session);
            // Show rather than ShowDialog, so the test keeps running and can drive the controls.
            dialog.Show();
            return dialog;
        }

        private static AppSession NewSession()
        {
            // The password is stored encrypted, as the dialog and Collect expect.
            var cfg = new AppSettings { Username = "sari", Password = "rahasia".EncryptRSA(""), IsSaveOnlyHasPhone = true, PhoneFormat = "628xx", IntervalListMin = 2, IntervalListMax = 7 };
            return new AppSession("c1", "c1", cfg);
        }

        [Fact]
        public void ShowsSettingsAndSavesWithOk()
        {
            AppSession session = NewSession();
            // Kept to show that saving changes LastUpdate.
            var before = session.LastUpdate;
            using (var dialog = Open(session))
            {
                Assert.Equal("sari", Find<TextBox>(dialog, "Username").Text);
                Assert.Equal("rahasia", Find<TextBox>(dialog, "Password").Text);
                Assert.Equal("628xx", Find<ComboBox>(dialog, "PhoneFormat").Text);
                Assert.True(Find<CheckBox>(dialog, "IsSaveOnlyHasPhone").Checked);
                Assert.Equal("7", Find<TextBox>(dialog, "IntervalListMax").Text);

                Find<TextBox>(dialog, "Username").Text = "budi";
                Find<TextBox>(dialog, "Password").Text = "baru";
                // Index 0 is the "08xx" format, as the assert below shows.
                Find<ComboBox>(dialog, "PhoneFormat").SelectedIndex = 0;
                Find<TextBox>(dialog, "FilterPhoneInitial").Text = "0812";
                Find<CheckBox>(dialog, "IsSaveOnlyHasPhone").Checked = false;
                Find<TextBox>(dialog, "IntervalDetailMax").Text = "9";
                Find<Button>(dialog, "btnOK").PerformClick();
            }
            AppSettings cfg = session.Cfg;
            Assert.Equal("budi", cfg.Username);
            Assert.Equal("baru", cfg.Password.DecryptRSA(""));
            Assert.Equal("08xx", cfg.PhoneFormat);
            Assert.Equal("0812", cfg.FilterPhoneInitial);
            Assert.False(cfg.IsSaveOnlyHasPhone);
            Assert.Equal(9, cfg.IntervalDetailMax);
            Assert.NotEqual(before, session.LastUpdate);
        }

        [Fact]
        public void IntervalThatIsNoNumberStopsTheSave()
        {
            AppSession session = NewSession();
            using (var dialog = Open(session))
            using (var timer = new Timer { Interval = 200, Enabled = true })
            {
                // Closes the most recently opened form, so a modal window that opens during the
                // click cannot block the test.
                timer.Tick += (s, e) => Application.OpenForms[Application.OpenForms.Count - 1].Close();
                Find<TextBox>(dialog, "IntervalListMin").Text = "abc";
                Find<TextBox>(dialog, "IntervalDetailMax").Text = "9";
                Find<Button>(dialog, "btnOK").PerformClick();
            }
            // Both settings keep their old values, so one bad field stops the whole save; 5 is the
            // value the fresh settings already held for IntervalDetailMax.
            Assert.Equal(2, session.Cfg.IntervalListMin);
            Assert.Equal(5, session.Cfg.IntervalDetailMax);
        }

        [Fact]
        public void ResetShowsTheDefaults()
        {
            using (var dialog = Open(NewSession()))
            {
                // After a reset the fields show the defaults: empty credentials, no format chosen,
                // the box unchecked and an interval of 1.
                Find<Button>(dialog, "BtnReset").PerformClick();
                Assert.Equal("", Find<TextBox>(dialog, "Username").Text);
                Assert.Equal("", Find<TextBox>(dialog, "Password").Text);
                Assert.Equal(-1, Find<ComboBox>(dialog, "PhoneFormat").SelectedIndex);
                Assert.False(Find<CheckBox>(dialog, "IsSaveOnlyHasPhone").Checked);
                Assert.Equal("1", Find<TextBox>(dialog, "IntervalListMin").Text);
            }
        }
    }
}
