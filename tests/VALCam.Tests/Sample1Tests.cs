/*
 * Runs Sample 1's main form and its four dialogs inside the test process and checks their effect
 * by reading values back from the camera through Ui.Camera. Each test builds a fresh Form1, starts
 * it through Start, which expects exactly one start-up message box, then drives buttons, controls
 * and mouse clicks as a user would. Form1's static fields survive between tests, so Dispose resets
 * the rotation, waits out a pending click timer and closes every window; tests also run one at a
 * time.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;
using P1 = VALCam_SDK_2005_Sample_1;

namespace VALCam.Tests
{
    /// <summary>Jobs A1..A8: VALCam SDK 2005 Sample 1, its Form1 and its dialogs.</summary>
    public class Sample1Tests : IDisposable
    {
        readonly P1.Form1 form = new P1.Form1();

        public void Dispose()
        {
            // iRotatePosition is static, so a rotation set in A2 would otherwise skew the moves
            // expected by later tests.
            P1.Form1.iRotatePosition = 0;
            Ui.Pump(300);   // lets a lone click's timer expire
            Ui.CloseAll();
        }

        void Start()
        {
            Assert.Equal(new[] { "System Initialized and Camera Found" }, Ui.Answering(form.Show));
        }

        void Click(int x, int y)
        {
            // A click is one left-button mouse-up at (x, y) on the form; two within the click
            // timer's window count as a double click.
            Ui.Call(form, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        T Open<T>(string button, string dialog) where T : Form
        {
            Assert.Empty(Ui.Answering(Ui.Get<Button>(form, button).PerformClick));
            var opened = Ui.Get<T>(form, dialog);
            Assert.True(opened.Visible);
            // Opening a dialog also moves the main form to x = 5, centred vertically on the
            // screen; the dialog sits flush against its right edge, top aligned.
            Assert.Equal(new Point(5, P1.Form1.iScreenYResolution / 2 - form.Height / 2), form.Location);
            Assert.Equal(new Point(form.Left + form.Width, form.Top), opened.Location);
            return opened;
        }

        static bool StillKept()
        {
            return Ui.Camera(22) == 1;   // VC_DisplayCapture answers 1 only while a still is kept
        }

        [Fact]
        public void A1_StartUpReadsTheCameraAndShowsLiveVideo()
        {
            // Values written before start-up, such as 7 through code 110 and 12 through code 230,
            // are expected back in iRedGain and iZoomArray, so start-up reads these from the
            // camera instead of keeping its own values.
            Ui.Camera(156, 0, 0, 1, 1);
            Ui.Camera(110, 7);
            Ui.Camera(230, 12);
            Start();
            Assert.Equal(7, P1.Form1.iRedGain);
            Assert.Equal(12, P1.Form1.iZoomArray);
            Assert.Equal(12, Ui.Camera(158));
            Assert.Equal(625, Ui.Camera(152));
            Assert.Equal(468, Ui.Camera(153));
            Assert.Equal(new Size(775, 528), form.Size);
            Assert.Equal(630, Ui.Get<GroupBox>(form, "groupBox1").Left);
            Assert.Equal(Screen.PrimaryScreen.Bounds.Height, P1.Form1.iScreenYResolution);
        }

        [Fact]
        public void A1_StartUpWithoutCameraSaysSoAndCloses()
        {
            Ui.NoCamera(true);
            var shown = Ui.Answering(form.Show);
            Assert.Equal(new[] { "System Initialized and Camera NOT Found", "Error in VC_InitSystem Call, Quit APP and fix problem" }, shown);
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void A2_DoubleClickMovesTheCameraToThePoint()
        {
            Start();
            int pan = Ui.Camera(301), tilt = Ui.Camera(302);
            Click(400, 100);
            Click(400, 100);
            Assert.Equal(pan - 88, Ui.Camera(301));
            Assert.Equal(tilt - 134, Ui.Camera(302));
        }

        /// <summary>
        /// The rows show the axes trading places: at 90 the unrotated moves (-88, -134) become
        /// (+134, -88), at 270 they become (-134, +88), and at 180 the click is expected to move
        /// neither.
        /// </summary>
        [Theory]
        [InlineData(90, 134, -88)]
        [InlineData(270, -134, 88)]
        [InlineData(180, 0, 0)]
        public void A2_RotationSwapsTheAxes(int rotation, int panMove, int tiltMove)
        {
            Start();
            P1.Form1.iRotatePosition = rotation;
            int pan = Ui.Camera(301), tilt = Ui.Camera(302);
            Click(400, 100);
            Click(400, 100);
            Assert.Equal(pan + panMove, Ui.Camera(301));
            Assert.Equal(tilt + tiltMove, Ui.Camera(302));
        }

        [Fact]
        public void A2_ClicksOutsideTheVideoOrTooSlowDoNotMove()
        {
            Start();
            int pan = Ui.Camera(301), tilt = Ui.Camera(302);
            // x = 630 is where groupBox1 starts (see A1), so the first pair lands off the video;
            // the (100, 470) pair is also expected to miss it; the last pair is split by a 400 ms
            // pause, longer than the 300 ms Dispose allows for a lone click's timer.
            Click(630, 100);
            Click(630, 100);
            Click(100, 470);
            Click(100, 470);
            Click(100, 100);
            Ui.Pump(400);
            Click(100, 100);
            Assert.Equal(pan, Ui.Camera(301));
            Assert.Equal(tilt, Ui.Camera(302));
        }

        [Fact]
        public void A3_AdjustZoomSetsTheZoomAndMeasuresTheTestFace()
        {
            Start();
            var dialog = Open<P1.AdjustZoom>("btnAdjustZoom", "dlgAdjustZoom");
            Assert.Contains("Zoom Control", Ui.Get<RichTextBox>(dialog, "richTextBox1").Text);
            var slider = Ui.Get<TrackBar>(dialog, "trackBarAdjustZoom");
            var autoZoom = Ui.Get<Button>(dialog, "btnAutoAdjustZoom");
            var measured = Ui.Get<TextBox>(dialog, "txtMeasureEyePixels");

            slider.Value = 10;
            Assert.Equal(10, Ui.Camera(158));
            Assert.Equal("10", Ui.Get<TextBox>(dialog, "txtZoomArrayValue").Text);

            // Whether the face is found depends only on Ui.FaceFile existing, and an empty file is
            // enough; the measurement taken at zoom 10 must then grow at zoom 30.
            File.Delete(Ui.FaceFile);
            Assert.Equal(new[] { "Face Not Found" }, Ui.Answering(autoZoom.PerformClick));
            File.WriteAllText(Ui.FaceFile, "");
            Assert.Empty(Ui.Answering(autoZoom.PerformClick));
            int near = int.Parse(measured.Text);
            slider.Value = 30;
            autoZoom.PerformClick();
            Assert.True(int.Parse(measured.Text) > near);
        }

        [Fact]
        public void A4_LiveAdjustmentsReachTheCameraAndCaptureTheTestFace()
        {
            Ui.Camera(112, 110);
            Start();
            var dialog = Open<P1.LiveAdjustments>("btnLiveAdjustments", "dlgLiveAdjustments");
            Assert.Equal(110m, Ui.Get<NumericUpDown>(dialog, "numericUpDownLiveColor").Value);
            Assert.Contains("White Balance", Ui.Get<RichTextBox>(dialog, "richTextBox1").Text);

            // Ui.Scroll raises the Scroll event after setting the value, because this brightness
            // bar is expected to act on Scroll; in A5 setting Value alone works since that handler
            // listens to ValueChanged.
            Ui.Scroll(Ui.Get<HScrollBar>(dialog, "hScrollBarLiveBrightness"), 11);
            Assert.Equal(11, Ui.Camera(133));
            Ui.Get<NumericUpDown>(dialog, "numericUpDownLiveRed").Value = 5;
            Ui.Get<NumericUpDown>(dialog, "numericUpDownLiveBlue").Value = -4;
            Ui.Get<NumericUpDown>(dialog, "numericUpDownLiveColor").Value = 60;
            Assert.Equal(new[] { 5, -4, 60 }, new[] { Ui.Camera(31), Ui.Camera(32), Ui.Camera(33) });

            Ui.Get<Button>(dialog, "btnWhiteBalance").PerformClick();
            Assert.Equal(new[] { 0, 0, 1 }, new[] { Ui.Camera(31), Ui.Camera(32), Ui.Camera(134) });
            Ui.Get<Button>(dialog, "btnDefaultLiveColor").PerformClick();
            Assert.Equal(72, Ui.Camera(33));

            File.Delete(Ui.FaceFile);
            // A live capture keeps a still without the flash; Save writes it to Ui.FaceFile and
            // drops it, while Discard drops it without writing, which the second round checks.
            Ui.Get<Button>(dialog, "btnLiveCapture").PerformClick();
            Assert.True(StillKept());
            Assert.Equal(0, P1.Form1.CaptureConfiguration.FlashOn);
            Ui.Get<Button>(dialog, "btnSaveCapture").PerformClick();
            Assert.False(StillKept());
            Assert.True(File.Exists(Ui.FaceFile));

            File.Delete(Ui.FaceFile);
            Ui.Get<Button>(dialog, "btnLiveCapture").PerformClick();
            Ui.Get<Button>(dialog, "btnDiscardCapture").PerformClick();
            Assert.False(StillKept());
            Assert.False(File.Exists(Ui.FaceFile));
        }

        [Fact]
        public void A5_AdjustFlashBrightnessSetsTheLevelAndTakesAFlashShot()
        {
            Start();
            var dialog = Open<P1.AdjustFlashBrightness>("btnAdjustFlashLevel", "dlgAdjustFlashBrightness");
            Ui.Get<HScrollBar>(dialog, "hScrollBarFlashBrightness").Value = 20;
            Assert.Equal(20, Ui.Camera(39));
            Assert.Equal(20, P1.Form1.iFlashIrisLevel);
            Assert.Equal("20", Ui.Get<TextBox>(dialog, "txtFlashLevelValue").Text);

            File.Delete(Ui.FaceFile);
            Ui.Get<Button>(dialog, "btnFlashCapture").PerformClick();
            // CaptureStill with 1 turns the flash on, unlike the live dialog's capture.
            Assert.Equal(1, P1.Form1.CaptureConfiguration.FlashOn);
            Assert.True(StillKept());
            Ui.Get<Button>(dialog, "btnSaveCapture").PerformClick();
            Assert.True(File.Exists(Ui.FaceFile));
        }

        [Fact]
        public void A6_AdjustFlashColorSetsTheGainsCorrectionAndDefaults()
        {
            // Code 115 set before start-up reaches the colour box only through
            // Form1.iFlashColorGain, which the dialog's Load copies in.
            Ui.Camera(115, 110);
            Start();
            var dialog = Open<P1.AdjustFlashColor>("btnAdjustFlashColor", "dlgAdjustFlashColor");
            var color = Ui.Get<NumericUpDown>(dialog, "numericUpDownFlashColor");
            Assert.Equal(110m, color.Value);
            Ui.Get<NumericUpDown>(dialog, "numericUpDownFlashRed").Value = 6;
            Ui.Get<NumericUpDown>(dialog, "numericUpDownFlashBlue").Value = -7;
            color.Value = 50;
            Assert.Equal(new[] { 6, -7, 50 }, new[] { Ui.Camera(34), Ui.Camera(35), Ui.Camera(36) });
            Assert.Equal(50, P1.Form1.iFlashColorGain);

            Ui.Get<CheckBox>(dialog, "checkBoxFluorescent").Checked = true;
            Assert.Equal(1, Ui.Camera(157));

            Ui.Get<Button>(dialog, "btnDefaultFlashColor").PerformClick();
            // Defaults come back from the camera as 0, 0 and 69, and the colour box follows them
            // because the Default Color handler copies the camera's answers into the boxes.
            Assert.Equal(new[] { 0, 0, 69 }, new[] { Ui.Camera(34), Ui.Camera(35), Ui.Camera(36) });
            Assert.Equal(69m, color.Value);

            Ui.Get<Button>(dialog, "btnFlashCapture").PerformClick();
            Assert.True(StillKept());
            Ui.Get<Button>(dialog, "btnDiscardCapture").PerformClick();
            Assert.False(StillKept());
        }

        [Fact]
        public void A7_OnlyOneDialogAtATime()
        {
            Start();
            var dialog = Open<P1.AdjustZoom>("btnAdjustZoom", "dlgAdjustZoom");
            // Every button, including the one for the dialog already open, is refused while
            // bDialogOpen is set.
            foreach (var other in new[] { "btnLiveAdjustments", "btnAdjustFlashLevel", "btnAdjustFlashColor", "btnAdjustZoom" })
                Assert.Equal(new[] { "Close Open Dialog Box" }, Ui.Answering(Ui.Get<Button>(form, other).PerformClick));
            dialog.Close();
            // The dialog's FormClosed handler clears bDialogOpen, so after closing, a different
            // dialog opens.
            Open<P1.LiveAdjustments>("btnLiveAdjustments", "dlgLiveAdjustments");
        }

        [Fact]
        public void A8_ClosingTheFormClosesTheCard()
        {
            Start();
            // The same call answers 1 while the form is open and -1 once it has closed, so closing
            // the form must release the card.
            Assert.Equal(1, Ui.Camera(4, 500, 0, 0, 2));
            form.Close();
            Assert.Equal(-1, Ui.Camera(4, 500, 0, 0, 2));   // no card: a capture fails
        }
    }
}
