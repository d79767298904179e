/*
 * Draws an analog watch face as a full-screen or preview-window screensaver, built from stacked
 * bitmap layers rotated to the current time. Either constructor places the form: on given screen
 * bounds, or as a child filling a preview window. Load then takes every bitmap from Resources,
 * computes layout through HandleResize and starts a timer whose ticks only invalidate the form.
 * Each Paint reads the clock, turns it into rotation angles and draws the layers back to front,
 * resetting the transform between layers. Outside preview mode, a click, a key press or a pointer
 * move of more than 5 pixels ends the application, and Resize recomputes the layout.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using SeldaNor.Properties;

namespace SeldaNor
{
    public partial class ScreensaverForm : Form
    {
        #region constant
        const bool FORCE_LUMINOVA = true;
        /// <summary>
        /// Reference size that every layout value is scaled from; SECOND_SIZE and the two offsets
        /// are in the same units and get multiplied by the same scale.
        /// </summary>
        const int WATCH_SIZE = 804;
        const int SECOND_SIZE = 196;

        const int SECOND_X_OFFSET = -198;
        const int SECOND_Y_OFFSET = 0;

        /// <summary>
        /// Seconds since midnight, 25200 and 72000; each transition spans 600 s centred on these
        /// times, so 300 s on either side.
        /// </summary>
        const float DAY_START = 7 * 3600;
        const float DAY_END = 20 * 3600;
        const int DAY_TRANSITION_DURATION = 600;

        /// <summary>
        /// Fraction of the shorter client side the watch is drawn across.
        /// </summary>
        const float WATCH_SCALE = 0.75f;
        /// <summary>
        /// Alpha, out of 255, of the black overlay at brightness 0; it shrinks linearly to 0 at
        /// full brightness.
        /// </summary>
        const int MAX_DARKNESS = 178;
        const int TIMER_INTERVAL = 100;
        #endregion
        #region vars
        /// <summary>
        /// Stays empty until the first MouseMove, which only records it.
        /// </summary>
        private Point mouseLocation;
        private Timer clockTimer;
        /// <summary>
        /// Centre and pixel size of the main dial and of the seconds subdial, written by
        /// HandleResize and read by Paint.
        /// </summary>
        int watchX, watchY, watchSize;
        int secondX, secondY, secondSize;
        double scale;
        bool previewMode;

        Image data, quadranteBg, quadrante, quadranteAcceso, lancettaSecondi, lancettaSecondiAcceso, pernoPiccolo, pernoPiccoloAcceso;
        Image lancettaMinuti, lancettaMinutiAcceso, lancettaOre, lancettaOreAcceso, pernoGrande, pernoGrandeAcceso, quadranteCompletoAcceso;
        #endregion
        #region c++ imports
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        static extern int SetWindowLong(IntPtr hWnd, int nIndex, IntPtr dwNewLong);

        [System.Runtime.InteropServices.DllImport("user32.dll", SetLastError = true)]
        static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        static extern bool GetClientRect(IntPtr hWnd, out Rectangle lpRect);
        #endregion
        public ScreensaverForm(Rectangle Bounds)
        {
            InitializeComponent(); 
            this.Bounds = Bounds;
        }
         
        public ScreensaverForm(IntPtr PreviewWndHandle)
        {
            InitializeComponent();
            //Parent the window to the one supplied in the program arguments.
            SetParent(this.Handle, PreviewWndHandle);
            // Index -16 is the Win32 window style and 0x40000000 the child-window flag, so the
            // form is embedded in the preview window and is clipped to it.
            SetWindowLong(this.Handle, -16, new IntPtr(GetWindowLong(this.Handle, -16) | 0x40000000));
            Rectangle ParentRect;
            GetClientRect(PreviewWndHandle, out ParentRect);
            this.Size = ParentRect.Size;
            this.Location = new Point(0, 0);
            this.previewMode = true;
        }
        /// <summary>
        /// Invalidating forces a Paint, which is where the clock is read, so with a 100 ms interval
        /// the seconds hand moves about ten times a second.
        /// </summary>
        private void OnTick(object sender, EventArgs e)
        {
            this.Invalidate(); 
        }

        private static DateTime GetNow()
        {
            return DateTime.Now;
        }
        private void HandleResize()
        {
            // Example: a 1920x1080 client gives 1080 / 804 * 0.75 ≈ 1.0075, so watchSize ≈ 810 and
            // the watch keeps its shape whatever the aspect ratio.
            scale = Math.Min(this.ClientSize.Width, this.ClientSize.Height) / (double)WATCH_SIZE * WATCH_SCALE;

            watchX = this.ClientSize.Width / 2;
            watchY = this.ClientSize.Height / 2;
            watchSize = (int)(WATCH_SIZE * scale);

            // The int casts truncate toward zero: at scale ≈ 1.0075, -198 becomes -199, so secondX
            // = 960 - 199 = 761 and secondSize = 197.
            secondX = watchX + (int)(SECOND_X_OFFSET * scale);
            secondY = watchY + (int)(SECOND_Y_OFFSET * scale);
            secondSize = (int)(SECOND_SIZE * scale);
        }
        private void ScreensaverForm_Load(object sender, EventArgs e)
        {
            // All bitmaps and the layout are set before the timer starts, so the first tick-driven
            // Paint finds them assigned.
            data = Resources.data;

            quadranteBg = Resources.quadrante_bg;
            quadrante = Resources.quadrante;
            quadranteAcceso = Resources.quadrante_acceso;

            lancettaSecondi = Resources.piccoli_secondi;
            lancettaSecondiAcceso = Resources.piccoli_secondi_acceso;

            pernoPiccolo = Resources.perno_piccolo;
            pernoPiccoloAcceso = Resources.perno_piccolo_acceso;

            lancettaMinuti = Resources.minuti;
            lancettaMinutiAcceso = Resources.minuti_acceso;

            lancettaOre = Resources.ora;
            lancettaOreAcceso = Resources.ora_acceso;

            pernoGrande = Resources.perno_grande;
            pernoGrandeAcceso = Resources.perno_grande_acceso;

            quadranteCompletoAcceso = Resources.quadrante_completo_acceso;

            HandleResize();

            // Preview mode keeps the cursor and z-order alone because the form lives inside
            // another window.
            if (!previewMode)
            {
                Cursor.Hide();
                TopMost = true;
            }

            clockTimer = new Timer();
            clockTimer.Interval = TIMER_INTERVAL;
            clockTimer.Tick += new EventHandler(this.OnTick);
            clockTimer.Start();
        }

        private void ScreensaverForm_MouseClick(object sender, MouseEventArgs e)
        {
            // In preview mode, input never closes the application.
            if (previewMode) return;

            Application.Exit();
        }

        private void ScreensaverForm_MouseMove(object sender, MouseEventArgs e)
        {
            if (previewMode) return;

            // Point.IsEmpty is also true at (0,0), so a pointer reported at the origin is treated
            // like a first event and only recorded.
            if (!mouseLocation.IsEmpty)
            {
                // Terminate if mouse is moved a significant distance.
                if (Math.Abs(mouseLocation.X - e.X) > 5 ||
                    Math.Abs(mouseLocation.Y - e.Y) > 5)
                    Application.Exit();
            }
            // Update current mouse location.
            mouseLocation = e.Location;
        }

        private void ScreensaverForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (previewMode) return;

            Application.Exit();
        }

        private void ScreensaverForm_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            DateTime now = GetNow();
            System.Console.WriteLine(now.Second * 1000 + now.Millisecond);
            // Day 31 maps to 360 degrees and day 15 to about 174; the three time angles use
            // milliseconds, so hands sweep instead of jumping.
            float day_angle = 360 * now.Day / 31f;
            float second_angle = 360 * (now.Second * 1000 + now.Millisecond) / (60 * 1000f);
            float minute_angle = 360 * (now.Minute * 60000 + now.Second * 1000 + now.Millisecond) / (60 * 60000f);
            // Int products stay in range: the largest, 360 * 3599999 for minutes, is about 1.3e9.
            // At 15:00 the hour angle is 450, which draws the same as 90.
            float hour_angle = 360f * (now.Hour * 3600000 + now.Minute * 60000 + now.Second * 1000 + now.Millisecond) / (12 * 60 * 60000f);

            int watchSizeH = watchSize / 2; // integer division will take half of watchSize and throw away remainder
            int secondSizeH = secondSize / 2;

            // Example: 07:00:00 gives 25200 s.
            float now_time_s = ((now.Hour * 60) + now.Minute) * 60 + now.Second + now.Millisecond / 1000f;
            float br; // brightness
            // At 07:00, br = (25200 - 25200 + 300) / 600 = 0.5. Full brightness holds from 25500
            // to 71700 s, and br falls back to 0 over 71700–72300 s.
            if (now_time_s >= DAY_START + DAY_TRANSITION_DURATION / 2 && now_time_s <= DAY_END - DAY_TRANSITION_DURATION / 2)
                br = 1;
            else if (now_time_s > DAY_START - DAY_TRANSITION_DURATION / 2 && now_time_s < DAY_START + DAY_TRANSITION_DURATION / 2)
                br = (now_time_s - DAY_START + DAY_TRANSITION_DURATION / 2f) / DAY_TRANSITION_DURATION;
            else if (now_time_s > DAY_END - DAY_TRANSITION_DURATION / 2 && now_time_s < DAY_END + DAY_TRANSITION_DURATION / 2)
                br = 1 - (now_time_s - DAY_END + DAY_TRANSITION_DURATION / 2f) / DAY_TRANSITION_DURATION;
            else
                br = 0;
            br = 0; // let's force night mode since i don't like the daytime

            // When br is 0, both stay null and each layer below draws only its ...Acceso bitmap.
            Brush darknessMask = null;
            System.Drawing.Imaging.ImageAttributes bgRenderer = null;
            if (br > 0)
            {
                // The brightness sits in the top byte of an otherwise zero ARGB value, giving
                // black with that alpha; at br = 0.5 the alpha is 89.
                darknessMask = new SolidBrush(Color.FromArgb((int)((1F - br) * MAX_DARKNESS) << 24));

                // Only the alpha row is scaled, by 1 - br, so the ...Acceso layers fade out as
                // brightness rises while their colours stay the same.
                System.Drawing.Imaging.ColorMatrix cm = new System.Drawing.Imaging.ColorMatrix(new float[][]
                {
                    new float[] {1, 0, 0, 0, 0},
                    new float[] {0, 1, 0, 0, 0},
                    new float[] {0, 0, 1, 0, 0},
                    new float[] {0, 0, 0, 1 - br, 0},
                    new float[] {0, 0, 0, 0, 1}
                });
                bgRenderer = new System.Drawing.Imaging.ImageAttributes();
                bgRenderer.SetColorMatrix(cm, System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);
            }

            // DIAL BACK
            g.TranslateTransform(watchX, watchY);
            // Rotating about the dial centre before the back-translation keeps the image centred
            // on watchX, watchY while it turns.
            g.RotateTransform(day_angle);
            // Shifts by half the image so the rotation pivot falls on the image centre; the same
            // pattern is used for every hand.
            g.TranslateTransform(-watchSizeH, -watchSizeH);
            g.DrawImage(data, 0, 0, watchSize, watchSize);

            // DIAL FRONT
            g.ResetTransform();
            // The front dial is not rotated, so a plain translate to its top-left corner is
            // enough.
            g.TranslateTransform(watchX - watchSizeH, watchY - watchSizeH);

            if (darknessMask == null || bgRenderer == null)
                g.DrawImage(quadranteCompletoAcceso, 0, 0, watchSize, watchSize);
            else
            {
                g.DrawImage(quadranteBg, 0, 0, watchSize, watchSize);
                g.DrawImage(quadrante, 0, 0, watchSize, watchSize);
                // Darkens everything drawn so far before the faded ...Acceso dial is laid over it.
                g.FillRectangle(darknessMask, this.ClientRectangle);
                g.DrawImage(quadranteAcceso, new Rectangle(0, 0, watchSize, watchSize), 0, 0, quadranteAcceso.Width, quadranteAcceso.Height, GraphicsUnit.Pixel, bgRenderer);
            }

            // SECONDS HAND
            g.ResetTransform();
            // The seconds hand turns about the subdial centre, not the main one.
            g.TranslateTransform(secondX, secondY);
            g.RotateTransform(second_angle);
            g.TranslateTransform(-secondSizeH, -secondSizeH);

            if (bgRenderer == null)
                g.DrawImage(lancettaSecondiAcceso, 0, 0, secondSize, secondSize);
            else
            {
                g.DrawImage(lancettaSecondi, 0, 0, secondSize, secondSize);
                g.DrawImage(lancettaSecondiAcceso, new Rectangle(0, 0, secondSize, secondSize), 0, 0, lancettaSecondiAcceso.Width, lancettaSecondiAcceso.Height, GraphicsUnit.Pixel, bgRenderer);
            }

            // SECONDS PIN
            g.ResetTransform();
            g.TranslateTransform(secondX - secondSizeH, secondY - secondSizeH);
            if (bgRenderer == null)
                g.DrawImage(pernoPiccoloAcceso, 0, 0, secondSize, secondSize);
            else
            {
                g.DrawImage(pernoPiccolo, 0, 0, secondSize, secondSize);
                g.DrawImage(pernoPiccoloAcceso, new Rectangle(0, 0, secondSize, secondSize), 0, 0, pernoPiccoloAcceso.Width, pernoPiccoloAcceso.Height, GraphicsUnit.Pixel, bgRenderer);
            }

            // HOUR HAND
            g.ResetTransform();
            // Hours are drawn before minutes, so the minute hand lies on top where they cross.
            g.TranslateTransform(watchX, watchY);
            g.RotateTransform(hour_angle);
            g.TranslateTransform(-watchSizeH, -watchSizeH);
            if (bgRenderer == null)
                g.DrawImage(lancettaOreAcceso, 0, 0, watchSize, watchSize);
            else
            {
                g.DrawImage(lancettaOre, 0, 0, watchSize, watchSize);
                g.DrawImage(lancettaOreAcceso, new Rectangle(0, 0, watchSize, watchSize), 0, 0, lancettaOreAcceso.Width, lancettaOreAcceso.Height, GraphicsUnit.Pixel, bgRenderer);
            }

            // MINUTE HAND
            g.ResetTransform();
            g.TranslateTransform(watchX, watchY);
            g.RotateTransform(minute_angle);
            g.TranslateTransform(-watchSizeH, -watchSizeH);
            if (bgRenderer == null)
                g.DrawImage(lancettaMinutiAcceso, 0, 0, watchSize, watchSize);
            else
            {
                g.DrawImage(lancettaMinuti, 0, 0, watchSize, watchSize);
                g.DrawImage(lancettaMinutiAcceso, new Rectangle(0, 0, watchSize, watchSize), 0, 0, lancettaMinutiAcceso.Width, lancettaMinutiAcceso.Height, GraphicsUnit.Pixel, bgRenderer);
            }

            // MAIN PIN
            g.ResetTransform();
            // The main pin is drawn last so it covers the pivots of both large hands.
            g.TranslateTransform(watchX - watchSizeH, watchY - watchSizeH);
            if (bgRenderer == null)
                g.DrawImage(pernoGrandeAcceso, 0, 0, watchSize, watchSize);
            else
            {
                g.DrawImage(pernoGrande, 0, 0, watchSize, watchSize);
                g.DrawImage(pernoGrandeAcceso, new Rectangle(0, 0, watchSize, watchSize), 0, 0, pernoGrandeAcceso.Width, pernoGrandeAcceso.Height, GraphicsUnit.Pixel, bgRenderer);
            }
            // Leaves the Graphics untransformed for any drawing after this handler.
            g.ResetTransform();
        }

        private void ScreensaverForm_Resize(object sender, EventArgs e)
        {
            HandleResize();
        }
    }
}
