/*
 * Tests the screensaver two ways. A TestForm is built directly and fed synthetic key, click and
 * move events. RunProgram instead invokes the program's private Main through reflection and
 * inspects the open forms from a timer tick inside whatever loop Main runs. Closing by input is
 * expected to come through Application.Exit, so each such check drains the leftover quit message.
 * Preview tests pass in the handle of a borderless 320×200 host form.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Xunit;

namespace SeldaNor.Tests
{
    /// <summary>
    /// Mono's WinForms has one driver a process, so every form test stays in this class, whose
    /// tests run one after the other.
    /// </summary>
    public class ScreensaverFormTests
    {
        /// <summary>
        /// A shown screensaver that takes input as the window system would hand it on, and
        /// records why it was closed.
        /// </summary>
        class TestForm : ScreensaverForm
        {
            /// <summary>
            /// Stays null until OnFormClosing runs, so null means no input closed the form.
            /// </summary>
            public CloseReason? ClosedBy;

            public TestForm(Rectangle bounds) : base(bounds)
            {
                // Shown in the constructor so a test can send input straight after creating the
                // form.
                this.Show();
            }

            public TestForm(IntPtr previewWndHandle) : base(previewWndHandle)
            {
                this.Show();
            }

            protected override void OnFormClosing(FormClosingEventArgs e)
            {
                this.ClosedBy = e.CloseReason;
                base.OnFormClosing(e);
            }

            public void SendKey()
            {
                // Calling the protected On* handlers directly reaches the same code as real input,
                // without focus or a message loop.
                this.OnKeyPress(new KeyPressEventArgs('a'));
            }

            public void SendClick()
            {
                this.OnMouseClick(new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
            }

            public void SendMove(int x, int y)
            {
                // MouseButtons.None with zero clicks, so only the pointer position changes.
                this.OnMouseMove(new MouseEventArgs(MouseButtons.None, 0, x, y, 0));
            }
        }

        /// <summary>
        /// Runs the program with args; once its forms are up, hands them to check and ends the
        /// application as input would.
        /// </summary>
        static void RunProgram(Action<Form[]> check, params string[] args)
        {
            // Non-null at the start, so the test fails if Main returns before the tick ever runs
            // check.
            Exception failure = new Exception("The program ended before its forms were checked.");
            // Fires inside the loop Main starts, 500 ms later, once Main's forms have been created
            // and shown.
            var timer = new Timer { Interval = 500 };
            timer.Tick += (sender, e) =>
            {
                // Stopped first so a slow check cannot lead to a second tick.
                timer.Stop();
                try
                {
                    // Cleared before check, so only an exception thrown by check sets it again.
                    failure = null;
                    check(Application.OpenForms.Cast<Form>().ToArray());
                }
                catch (Exception exception)
                {
                    failure = exception;
                }
                Application.Exit();
            };
            timer.Start();
            // Main is private and static, so it is found by name in the form's assembly.
            typeof(ScreensaverForm).Assembly.GetType("SeldaNor.Program")
                .GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic)
                .Invoke(null, new object[] { args });
            timer.Dispose();
            // Rethrows with the original stack trace, so the failing assertion itself is reported.
            if (failure != null)
                ExceptionDispatchInfo.Capture(failure).Throw();
        }

        /// <summary>
        /// Application.Exit with no loop running leaves its quit message queued, where it would
        /// end the next test's loop at once: DoEvents takes it.
        /// </summary>
        static void AssertClosedByInput(TestForm form)
        {
            Assert.Equal(CloseReason.ApplicationExitCall, form.ClosedBy);
            Application.DoEvents();
        }

        [Fact]
        public void FullScreenCoversEveryScreenOnTopAndPaints()
        {
            // The upper-case "/S" depends on Main lower-casing its argument.
            RunProgram(forms =>
            {
                // Sequences compare in order, so this requires one form per screen, listed in the
                // same order as AllScreens.
                Assert.Equal(Screen.AllScreens.Select(screen => screen.Bounds), forms.Select(form => form.Bounds));
                foreach (Form form in forms)
                {
                    Assert.True(form.TopMost);
                    // Painting into a bitmap runs the form's drawing code; any exception there
                    // fails the test, and the image is not inspected.
                    using (var bitmap = new Bitmap(form.ClientSize.Width, form.ClientSize.Height))
                        form.DrawToBitmap(bitmap, form.ClientRectangle);
                }
            }, "/S");
        }

        [Fact]
        public void FullScreenClosesOnKeyClickOrMoveOverFivePixels()
        {
            Rectangle bounds = Screen.PrimaryScreen.Bounds;
            var form = new TestForm(bounds);
            form.SendKey();
            AssertClosedByInput(form);

            form = new TestForm(bounds);
            form.SendClick();
            AssertClosedByInput(form);

            form = new TestForm(bounds);
            // The first move only records the position; a later one of 5 px is jitter.
            form.SendMove(100, 100);
            form.SendMove(105, 95);
            Assert.Null(form.ClosedBy);
            // (111,95) is 6 px from the last position and 11 px from the first, over five either
            // way.
            form.SendMove(111, 95);
            AssertClosedByInput(form);
        }

        [Fact]
        public void PreviewFitsTheHostWindowAndIgnoresInput()
        {
            using (var host = new Form { FormBorderStyle = FormBorderStyle.None, ClientSize = new Size(320, 200) })
            {
                host.Show();
                var preview = new TestForm(host.Handle);
                // The preview must size itself to the host's 320×200 client area.
                Assert.Equal(host.ClientSize, preview.ClientSize);
                Assert.False(preview.TopMost);
                preview.SendKey();
                preview.SendClick();
                preview.SendMove(0, 0);
                // A jump from (0,0) to (100,100) is far past five pixels, yet the preview must
                // still stay open.
                preview.SendMove(100, 100);
                Assert.Null(preview.ClosedBy);
                // Closed explicitly because no loop ends it; the using block disposes the host.
                preview.Close();
            }
        }

        [Fact]
        public void PreviewTakesTheHandleAfterAColonOrAsTheNextArgument()
        {
            foreach (bool colon in new[] { true, false })
            {
                // A new host on each pass gives each run its own handle.
                var host = new Form { FormBorderStyle = FormBorderStyle.None, ClientSize = new Size(320, 200) };
                host.Show();
                string handle = host.Handle.ToString();
                RunProgram(forms => Assert.Contains(forms, form => form is ScreensaverForm && form.ClientSize == host.ClientSize),
                    colon ? new[] { "/p:" + handle } : new[] { "/P", handle });
            }
        }

        [Fact]
        public void ConfigureOrNoArgumentSaysThereAreNoSettings()
        {
            // Empty args fall back to "/c", and "/c:1234" has its suffix split off as an unused
            // handle; either way the single open form must not be a screensaver.
            foreach (string[] args in new[] { new string[0], new[] { "/c:1234" } })
                RunProgram(forms => Assert.IsNotType<ScreensaverForm>(Assert.Single(forms)), args);
        }
    }
}
