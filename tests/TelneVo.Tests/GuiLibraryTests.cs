// Tests of the GUI library's rules (TelneVo.Library.GUI) that the panels and forms rest on:
// number text boxes, spinners, the page control's navigation styles, message boxes, hooks.
// Run under a display (xvfb-run).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TelneVo.Library.GUI;
using Xunit;

namespace TelneVo.Tests
{
    public class GuiLibraryTests
    {
        /// <summary>
        /// Text is parsed and shown again in decimal: "0x7f" gives 127 and "127"; "0xff" has two
        /// hex digits, so bit 7 is the sign and the result is -1.
        /// </summary>
        [Theory]
        [InlineData("42", 42, "42")]
        [InlineData("0x7f", 127, "127")]
        [InlineData("0xff", -1, "-1")]   // hex width from the digits, sign-extended
        public void IntegerTextBox_ParsesAndRedisplays(string text, int number, string shown)
        {
            using (var box = new IntegerTextBox())
            {
                box.Text = text;
                Assert.True(box.IsValidNumber);
                Assert.Equal(number, box.Number);
                Assert.Equal(shown, box.Text);
            }
        }

        [Fact]
        public void IntegerTextBox_BadTextKeepsNumberAndShowsError()
        {
            using (var box = new IntegerTextBox())
            {
                // Invalid text keeps Number at its last valid value, here 5, and paints the box
                // with ErrorBackColor.
                box.Number = 5;
                box.Text = "five";
                Assert.False(box.IsValidNumber);
                Assert.Equal(5, box.Number);
                Assert.Equal(box.ErrorBackColor, box.BackColor);
                box.Number = 6;   // a number from code makes it valid again
                Assert.True(box.IsValidNumber);
                Assert.Equal("6", box.Text);
            }
        }

        [Fact]
        public void NumberChangedEventLock_SuppressesEventOnly()
        {
            using (var box = new IntegerTextBox())
            {
                int raised = 0;
                box.NumberChanged += (s, e) => raised++;
                // Setting Number inside the lock's using block updates Text but raises no
                // NumberChanged; the next set outside the block raises it once.
                using (box.NumberChangedEventLock) box.Number = 1;
                Assert.Equal(0, raised);
                Assert.Equal("1", box.Text);
                box.Number = 2;
                Assert.Equal(1, raised);
            }
        }

        /// <summary>
        /// Number is masked to BitLength and shown as uppercase hex: "0x1ff" at 8 bits gives 0x1FF
        /// &amp; 0xFF = 0xFF, "-1" at 12 bits gives 0xFFF, and "10" is read as decimal and shown as
        /// "0xA".
        /// </summary>
        [Theory]
        [InlineData(8, "0x1ff", 0xFF, "0xFF")]     // masked to the bit length
        [InlineData(12, "-1", 0xFFF, "0xFFF")]
        [InlineData(4, "10", 10, "0xA")]
        public void ByteTextBox_MasksToBitLength(int bits, string text, int number, string shown)
        {
            using (var box = new ByteTextBox { BitLength = bits })
            {
                box.Text = text;
                Assert.Equal(number, box.Number);
                Assert.Equal(shown, box.Text);
            }
        }

        [Fact]
        public void FractionTextBox_ParsesNumbersAndFormats()
        {
            // The text is parsed and then redisplayed in DisplayFormat: "1.5e3" gives 1500 and
            // "1500.00"; hex text is accepted as well.
            using (var box = new FractionTextBox { DisplayFormat = "0.00" })
            {
                box.Text = "1.5e3";
                Assert.Equal(1500.0, box.Number);
                Assert.Equal("1500.00", box.Text);
                box.Text = "0x10";
                Assert.Equal(16.0, box.Number);
            }
        }

        [Fact]
        public void IntegerComboBox_ValidatesTextAndKeepsHistory()
        {
            // With DropDownNumbersCountMax at 2, adding 1, 2, 2, 3 keeps only the two newest
            // distinct numbers, [2, 3].
            using (var box = new IntegerComboBox { DropDownNumbersCountMax = 2 })
            {
                box.Text = "x";
                Assert.False(box.IsValidNumber);
                Assert.Equal(box.ErrorBackColor, box.BackColor);
                box.Text = "0x10";
                Assert.True(box.IsValidNumber);
                Assert.Equal(16, box.SelectedNumber);
                foreach (int n in new[] { 1, 2, 2, 3 }) box.AddNumberToDropDownItem(n);
                Assert.Equal(new[] { 2, 3 }, box.DropDownNumbers);   // oldest dropped, no duplicates
            }
        }

        [Fact]
        public void EveryTimeBox_ClampsTimeToLimits()
        {
            using (var box = new EveryTimeBox())
            {
                // Starts at 500; 20000 is clamped to the default maximum 10000 and 100 to the
                // default minimum 500.
                Assert.Equal(500, box.TimeValue);
                box.TimeValue = 20000;
                Assert.Equal(10000, box.TimeValue);
                box.TimeValue = 100;
                Assert.Equal(500, box.TimeValue);
                // MaxTime is lowered first, so the new MinTime of 1000 stays below it; raising the
                // minimum above the current 500 moves the value up to 1000.
                box.MaxTime = 2000;
                box.MinTime = 1000;   // the value follows the new minimum
                Assert.Equal(1000, box.TimeValue);
                box.TimeValue = 1500;
                // Lowering MaxTime below the current 1500 pulls the value down to 1200.
                box.MaxTime = 1200;
                Assert.Equal(1200, box.TimeValue);
                // A shown check box raises CheckedChanged also before its form is on screen.
                using (var form = new Form())
                {
                    form.Controls.Add(box);
                    int changes = 0;
                    box.CheckedChanged += (_sender, _e) => changes++;
                    box.CheckBoxVisible = true;
                    box.Checked = true;
                    Assert.True(box.CheckBoxVisible);
                    Assert.Equal(1, changes);
                }
            }
        }

        [Fact]
        public void FloatUpDown_UsesFloatMembers()
        {
            // The limits and increment are set before ValueFloat; UpButton adds 0.25, so 1.25
            // becomes 1.5, and 3 above MaximumFloat 2.5 throws rather than clamps.
            using (var updown = new FloatUpDown { DecimalPlaces = 2, MinimumFloat = -1.5, MaximumFloat = 2.5, IncrementFloat = 0.25 })
            {
                updown.ValueFloat = 1.25;
                Assert.Equal(1.25, updown.ValueFloat);
                updown.UpButton();
                Assert.Equal(1.5, updown.ValueFloat);
                Assert.Throws<ArgumentOutOfRangeException>(() => updown.ValueFloat = 3);
            }
        }

        [Fact]
        public void IntegerUpDown_KeepsIntegerRange()
        {
            // UpButton from 9 with Increment 4 would give 13 and is clamped to Maximum 10; 1 is
            // raised to Minimum 2 without throwing, unlike FloatUpDown.
            using (var updown = new IntegerUpDown { Maximum = 10, Minimum = 2, Increment = 4 })
            {
                updown.Value = 9;
                updown.UpButton();
                Assert.Equal(10, updown.Value);
                updown.Value = 1;
                Assert.Equal(2, updown.Value);
            }
        }

        /// <summary>
        /// Minimal IPage with no sub pages and event accessors that do nothing, so only the title
        /// and the control matter to the page control.
        /// </summary>
        private class Page : IPage
        {
            public event EventHandler SelectedSubPageChanged { add { } remove { } }
            public Page(string title) { PageTitle = title; }
            public string PageTitle { get; }
            public Control PageControl { get; } = new System.Windows.Forms.Panel();
            public IEnumerable<string> SubPageKeys => new string[0];
            public string SelectedSubPageKey => null;
            public void SelectSubPage(string key) { }
        }

        [Theory]
        [InlineData(0, typeof(NoneNavigation), typeof(TabPageViewer))]   // MainForm: no page navigation
        [InlineData(1, typeof(LeftNavigation), typeof(PlainPageViewer))] // MainForm: page navigation
        public void PageControl_NavigationStyles(int style, Type navigation, Type viewer)
        {
            var pages = new[] { new Page("A"), new Page("B") };
            using (var form = new Form())
            {
                // The int from the theory data is cast to MaximPageNavigationStyle; the navigation
                // and viewer types are fixed by the style in the constructor.
                var control = new MaximPageControl((MaximPageNavigationStyle)style) { Dock = DockStyle.Fill };
                Assert.IsType(navigation, control.Navigation);
                Assert.IsType(viewer, control.PageViewer);
                foreach (var page in pages) control.AddPage(page, true);
                form.Controls.Add(control);
                form.Show();
                // DoEvents processes pending window messages of the shown form before the
                // navigation and the current page are checked.
                Application.DoEvents();
                Assert.Equal(pages.Cast<IPage>(), control.Navigation.Pages);
                Assert.Same(pages[0], control.PageViewer.CurrentPage);   // the first page is shown on load
                // NavigationWidth is 0 exactly when the style is 0, the style with no navigation.
                Assert.Equal(style == 0, control.NavigationWidth == 0);
            }
        }

        /// <summary>
        /// Runs show (a modal box) and closes the first message box that opens; returns it.
        /// </summary>
        private static MsgBox ShowAndClose(Action show)
        {
            // The WinForms Timer ticks on the UI thread inside the modal loop that show starts;
            // every 50 ms it looks for a visible MsgBox, closes the first it finds and stops, and
            // shown stays null if show returns before any box appears.
            MsgBox shown = null;
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    shown = Application.OpenForms.OfType<MsgBox>().FirstOrDefault(f => f.Visible);
                    if (shown != null) { timer.Stop(); shown.Close(); }
                };
                timer.Start();
                show();
            }
            return shown;
        }

        [Theory]
        [InlineData(typeof(FormatException), "Data Format Invalid")]
        [InlineData(typeof(System.IO.FileNotFoundException), "I/O Error")]          // a subclass takes its base's title
        [InlineData(typeof(ArgumentOutOfRangeException), "Argument Out Of Range")] // its own title before ArgumentException's
        [InlineData(typeof(InvalidOperationException), "InvalidOperationException")]
        public void ErrMsgBox_TitlesTheError(Type type, string title)
        {
            // Activator builds each exception with its default message, which Description must
            // start with.
            var error = (Exception)Activator.CreateInstance(type);
            var box = ShowAndClose(() => ErrMsgBox.Show(null, error, "Read"));
            // Message holds the title chosen for the exception type, Caption the text passed to
            // Show, and ErrorDetails includes the type's full name.
            Assert.Equal(title, box.Message);
            Assert.Equal("Read", box.Caption);
            Assert.StartsWith(error.Message, box.Description);
            Assert.Contains(type.FullName, box.ErrorDetails);
        }

        [Fact]
        public void TextBoxHTrackBar_KeepsValueInRange_TextFollowsTheCallback()
        {
            // UpdateValue parses "1100 mA", clamps it to Maximum 500 and writes the text back with
            // the unit as "500 mA".
            using (var box = new TextBoxHTrackBarRW { Maximum = 500, Unit = "mA" })
            {
                box.Text = "1100 mA";
                box.UpdateValue();
                Assert.Equal(500, box.Value);
                Assert.Equal("500 mA", box.Text);

                // Lowering Maximum below the current value pulls Value down to 100.
                box.Maximum = 100;
                Assert.Equal(100, box.Value);

                // Setting the callback redraws the text at once: (100 + 2) * 10 = 1020, shown with
                // the unit as "1020 mA".
                box.ValueToTextCallback = (_box, _value) => (_value + 2) * 10 + "";
                Assert.Equal("1020 mA", box.Text);
            }
        }

        [Fact]
        public void BestInvokeSync_FromAWorker_RunsForAControlWhoseWindowIsGone()
        {
            using (var form = new Form())
            {
                form.Show();
                // DestroyHandle is non-public on Control, so reflection drops the window while the
                // form object lives; BestInvokeSync is then called from a pool thread, Wait blocks
                // until it returns, and ran shows the action still ran without a handle to invoke
                // through.
                typeof(Control).GetMethod("DestroyHandle", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, null);
                bool ran = false;
                System.Threading.Tasks.Task.Run(() => form.BestInvokeSync(() => ran = true)).Wait();
                Assert.True(ran);
            }
        }

        [Fact]
        public void ProgressBoxWorker_RunsWorkWhileBoxShows()
        {
            var worker = new ProgressBoxWorker(null) { Caption = "Update" };
            // A block range above the bar's old maximum is taken as it is.
            worker.SetProgressBarBlockStyle(200, 300, 1);
            bool ran = false;
            worker.DoWork += (s, e) => { ((ProgressBoxWorker)s).UpdateProgress(50, "{0}", "half"); ran = true; };
            // RunWorkerSync returns after DoWork has run, so ran can be checked at once; a null
            // Error means DoWork threw nothing.
            worker.RunWorkerSync();
            Assert.True(ran);
            Assert.Null(worker.Error);
        }

        [Fact]
        public void MsgBox_TakesIconsFromResources()
        {
            using (var box = new MsgBox(MsgBox.FormFormat.Information))
            {
                Assert.NotNull(box.Icon);
                // MsgIcon is checked at 48 by 48 pixels.
                Assert.Equal(new Size(48, 48), box.MsgIcon.Size);
            }
        }

        [Fact]
        public void Hooks_InstallWithoutUser32()
        {
            using (var form = new Form())
            using (var box = new TextBox())
            {
                // Hook, AddHook, RemoveHook and Unhook run in that order on a form and a text box
                // that are never shown; the test passes if none of them throws.
                GlobalKeyHook.Hook(form);
                GlobalMouseWheelHook.Hook(form);
                GlobalKeyHook.AddHook(box, Keys.Control | Keys.S);
                GlobalKeyHook.RemoveHook(box);
                GlobalKeyHook.Unhook();
                GlobalMouseWheelHook.Unhook();
            }
        }
    }
}
