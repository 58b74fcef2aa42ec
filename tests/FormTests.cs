/*
 * Drives the ControlPanel and CustomForm windows in-process with no user. Controls are looked up
 * by name, typed keys are raised through the protected OnKeyPress by reflection, and settings are
 * changed on Settings.Default inside a SettingsSnapshot so they are put back afterwards. The
 * ControlPanel tests check four things: shown values mirror the settings, OK saves edits only when
 * every field parses, Cancel saves nothing, and choices enable their dependent fields. The
 * CustomForm tests reach its protected helpers through a subclass and check image fitting,
 * disposal of replaced images and calls made from a worker thread.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MEdiaSpaceCore.Properties;
using Xunit;

namespace MEdiaSpaceCore.Tests
{
    public class ControlPanelTests
    {
        private static T Find<T>(Form form, string name) where T : Control
        {
            // The true argument searches nested containers too; when no control has the name,
            // indexing the empty result throws, so a renamed control fails the test at once.
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>Raises KeyPress on a field as a typed key does; true when the key got through.</summary>
        private static bool Type(TextBox field, char key)
        {
            KeyPressEventArgs e = new KeyPressEventArgs(key);
            // OnKeyPress is protected on Control, so reflection is the way to raise it. Any
            // KeyPress handler on the field that rejects the key sets Handled.
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(field, new object[] { e });
            return !e.Handled;
        }

        [Fact]
        public void ShowsTheSettingsAndOkSavesTheEdits()
        {
            // Nested usings dispose the panel first, then the snapshot restores and saves the
            // settings this test overwrites and saves.
            using (new SettingsSnapshot())
            using (ControlPanel panel = new ControlPanel())
            {
                // These are set after the panel is built but before Show, and the asserts below
                // expect them on screen, so the test relies on the panel reading settings when
                // shown.
                Settings.Default.homecompression = 30;
                Settings.Default.officeprotocol = 0;
                Settings.Default.homedoorbellsoundfile = "bell.wav";
                Settings.Default.interfacekitfirst = false;
                panel.Show();
                Assert.True(Find<RadioButton>(panel, "interfaceKitSpecificRadio").Checked);
                Assert.True(Find<TextBox>(panel, "interfaceKitSerialField").Enabled);
                Assert.Equal(30, Find<TrackBar>(panel, "homeCompressionSlider").Value);
                Assert.Equal("30%", Find<Label>(panel, "homeCompressionPercent").Text);
                // Per this assert and the one after OK, protocol 0 pairs with the raw button and 1
                // with the JPEG button.
                Assert.True(Find<RadioButton>(panel, "officeRawRadio").Checked);
                Assert.Equal("bell.wav", Find<TextBox>(panel, "homeDoorbellSoundField").Text);
                Assert.Equal(Settings.Default.homeframeratefast.ToString(), Find<TextBox>(panel, "homeFrameRateFastField").Text);

                Find<TrackBar>(panel, "homeCompressionSlider").Value = 80;
                // Formatted in the current culture, the same culture whose decimal separator the
                // key filter test accepts.
                Find<TextBox>(panel, "homeFrameRateFastField").Text = 12.5.ToString();
                Find<RadioButton>(panel, "officeJPEGRadio").Checked = true;

                // A cleared number field, or a pasted serial too large for an int, keeps the
                // dialog open and changes no setting.
                TextBox slow = Find<TextBox>(panel, "homeFrameRateSlowField");
                TextBox serial = Find<TextBox>(panel, "interfaceKitSerialField");
                string slowText = slow.Text, serialText = serial.Text;
                slow.Text = "";
                Find<Button>(panel, "acceptButton").PerformClick();
                // DialogResult.None means the dialog stayed open, and compression still reading 30
                // shows the slider's 80 was not saved.
                Assert.Equal(DialogResult.None, panel.DialogResult);
                Assert.Equal(30, Settings.Default.homecompression);
                slow.Text = slowText;
                // 99999999999 is above int.MaxValue (2147483647), so it cannot parse as an int
                // serial.
                serial.Text = "99999999999";
                Find<Button>(panel, "acceptButton").PerformClick();
                Assert.Equal(DialogResult.None, panel.DialogResult);
                Assert.Equal(30, Settings.Default.homecompression);
                serial.Text = serialText;
                Find<Button>(panel, "acceptButton").PerformClick();

                Assert.Equal(DialogResult.OK, panel.DialogResult);
                // Reload rereads the stored values, so these asserts show the edits were saved
                // rather than only held in memory.
                Settings.Default.Reload();
                Assert.Equal(80, Settings.Default.homecompression);
                Assert.Equal(12.5, Settings.Default.homeframeratefast);
                Assert.Equal(1, Settings.Default.officeprotocol);
            }
        }

        [Fact]
        public void CancelLeavesTheSettings()
        {
            using (new SettingsSnapshot())
            using (ControlPanel panel = new ControlPanel())
            {
                double fast = Settings.Default.homeframeratefast;
                panel.Show();
                Find<TextBox>(panel, "homeFrameRateFastField").Text = (fast + 1).ToString();
                Find<Button>(panel, "cancelButton").PerformClick();

                Assert.Equal(DialogResult.Cancel, panel.DialogResult);
                // The field was set to fast + 1, so an unchanged value shows Cancel saved nothing.
                Assert.Equal(fast, Settings.Default.homeframeratefast);
            }
        }

        [Fact]
        public void KeyFiltersLetOnlyNumbersThrough()
        {
            using (ControlPanel panel = new ControlPanel())
            {
                panel.Show();
                // Only the first character of the culture's separator is typed, for example '.' or
                // ','.
                char separator = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
                TextBox rate = Find<TextBox>(panel, "homeFrameRateSlowField");
                rate.Text = "12";
                Assert.True(Type(rate, '5'));
                Assert.True(Type(rate, '\b'));
                Assert.False(Type(rate, 'x'));
                Assert.True(Type(rate, separator));
                rate.Text = "12" + separator + "5";
                // Once the text already holds a separator, a second one is refused.
                Assert.False(Type(rate, separator));

                TextBox serial = Find<TextBox>(panel, "interfaceKitSerialField");
                Assert.True(Type(serial, '7'));
                // The serial field takes digits only, so both a separator and a minus sign are
                // refused.
                Assert.False(Type(serial, separator));
                Assert.False(Type(serial, '-'));
            }
        }

        [Fact]
        public void ChoicesEnableTheirFields()
        {
            using (ControlPanel panel = new ControlPanel())
            {
                panel.Show();
                // Both raw choices are made first so that each slider is seen disabled before one
                // is re-enabled by its JPEG choice.
                Find<RadioButton>(panel, "homeRawRadio").Checked = true;
                Find<RadioButton>(panel, "officeRawRadio").Checked = true;
                Assert.False(Find<TrackBar>(panel, "homeCompressionSlider").Enabled);
                Assert.False(Find<TrackBar>(panel, "officeCompressionSlider").Enabled);
                Find<RadioButton>(panel, "homeJPEGRadio").Checked = true;
                Assert.True(Find<TrackBar>(panel, "homeCompressionSlider").Enabled);

                Find<CheckBox>(panel, "homeDoorbellSoundButton").Checked = false;
                Assert.False(Find<Button>(panel, "homeDoorbellSoundSelectButton").Enabled);
                Find<CheckBox>(panel, "homeMotionSensorFlashButton").Checked = false;
                Assert.False(Find<TextBox>(panel, "homeMotionSensorFlashDelayField").Enabled);
                Find<RadioButton>(panel, "interfaceKitSpecificRadio").Checked = true;
                Assert.True(Find<TextBox>(panel, "interfaceKitSerialField").Enabled);
            }
        }
    }

    public class CustomFormTests
    {
        /// <summary>
        /// Subclassing is how the test reaches CustomForm's protected helpers; each public method
        /// forwards to one of them.
        /// </summary>
        class HelperForm : CustomForm
        {
            public readonly PictureBox Box = new PictureBox { Size = new Size(400, 200) };
            public readonly TextBox Log = new TextBox { Multiline = true, Size = new Size(100, 40) };

            public HelperForm()
            {
                Controls.Add(Box);
                Controls.Add(Log);
                // Showing in the constructor gives the form a window before any helper is called.
                Show();
            }

            public void Display(PictureBox box, Image image) { DisplayImageInPictureBox(box, image); }
            public void ShowText(Control control, string text) { DisplayTextInControl(control, text); }
            public void Enable(Control control, bool enabled) { EnableControl(control, enabled); }
        }

        /// <summary>
        /// Processes pending window messages on the test thread until the condition holds or 5 s
        /// pass; on timeout the asserts that follow fail.
        /// </summary>
        private static void PumpUntil(Func<bool> done)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (!done() && clock.ElapsedMilliseconds < 5000) Application.DoEvents();
        }

        [Fact]
        public void ImagesAreFittedKeepingTheirAspect()
        {
            using (HelperForm form = new HelperForm())
            {
                Bitmap frame = new Bitmap(320, 240);
                form.Display(form.Box, frame);
                // Fitting 320x240 into 400x200 uses the smaller scale, min(1.25, 0.833) = 0.833,
                // giving 266x200 with the aspect kept.
                Assert.Equal(new Size(266, 200), form.Box.Image.Size);

                Image first = form.Box.Image;
                form.Display(form.Box, frame);
                // Reading Width of a disposed GDI+ image throws ArgumentException, so the
                // previously shown image must have been disposed when replaced.
                Assert.Throws<ArgumentException>(() => first.Width);

                form.Box.Size = new Size(100, 100);
                form.Display(form.Box, new Bitmap(1000, 1));
                // Scaled by 0.1, the height would be 0.1 pixel; the expected 1 shows a minimum of
                // one pixel is kept.
                Assert.Equal(new Size(100, 1), form.Box.Image.Size);

                // A null image clears the box, and a null box must pass without throwing.
                form.Display(form.Box, null);
                Assert.Null(form.Box.Image);
                form.Display(null, frame);
            }
        }

        [Fact]
        public void HelpersWorkFromAnotherThread()
        {
            using (HelperForm form = new HelperForm())
            {
                Thread other = new Thread(() =>
                {
                    form.Display(form.Box, new Bitmap(320, 240));
                    form.Enable(form.Log, false);
                });
                other.Start();
                other.Join();
                // The worker has finished, but its effects are awaited by pumping messages, so
                // they are applied on the form's thread.
                PumpUntil(() => form.Box.Image != null && !form.Log.Enabled);
                Assert.Equal(new Size(266, 200), form.Box.Image.Size);
                Assert.False(form.Log.Enabled);

                form.ShowText(form.Log, "first line\r\nsecond line\r\nthird line");
                // The caret is expected after the last character of the text.
                Assert.Equal(form.Log.Text.Length, form.Log.SelectionStart);
            }
        }
    }
}
