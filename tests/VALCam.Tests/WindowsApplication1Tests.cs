/*
 * Drives a live Form1 from WindowsApplication1 through its buttons, radio buttons, scroll bars and
 * text boxes, and checks both what reaches the camera, as Ui.Camera reports it, and what the form
 * shows back. Each test gets a newly shown form, may prime camera values with Ui.Camera calls that
 * carry a value, usually clicks btnInitSystem, and then reads values back through Ui.Camera and
 * form members through C. Clicks go through Ui.Answering, so the messages raised during a click
 * can be compared with expected texts, and an empty list means the step raised no message. Dispose
 * calls Ui.CloseAll after each test.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using P2 = WindowsApplication1;

namespace VALCam.Tests
{
    /// <summary>Jobs B1..B14: WindowsApplication1, its Form1 and its video window.</summary>
    public class WindowsApplication1Tests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so every test gets its own form and
        /// nothing carries over between tests through this field.
        /// </summary>
        readonly P2.Form1 form = new P2.Form1();

        /// <summary>
        /// The form is shown, then Ui.Pump runs, before any test body, so the controls exist on a
        /// visible form when tests set values or click.
        /// </summary>
        public WindowsApplication1Tests()
        {
            form.Show();
            Ui.Pump(20);
        }

        /// <summary>
        /// xUnit calls Dispose after each test, so Ui.CloseAll runs even when an assertion has
        /// failed; B14 closes the form itself before this runs.
        /// </summary>
        public void Dispose()
        {
            Ui.CloseAll();
        }

        /// <summary>
        /// Looks up a form member by name through Ui.Get and returns it typed as T; names are plain
        /// strings, so nothing checks them until Ui.Get runs.
        /// </summary>
        T C<T>(string field)
        {
            return Ui.Get<T>(form, field);
        }

        /// <summary>
        /// Clicks a named button with PerformClick inside Ui.Answering and returns the message
        /// texts collected during the click.
        /// </summary>
        List<string> Click(string button)
        {
            return Ui.Answering(C<Button>(button).PerformClick);
        }

        /// <summary>
        /// Asserting an empty list makes any initialization message, such as the one in
        /// B1_InitSystemWithoutCameraSaysSo, fail the calling test at once.
        /// </summary>
        void Init()
        {
            Assert.Empty(Click("btnInitSystem"));
        }

        /// <summary>
        /// Setting Checked raises the radio button's CheckedChanged, which is how tests choose
        /// rotation, flash, speed, capture type and preview.
        /// </summary>
        void Check(string radio)
        {
            C<RadioButton>(radio).Checked = true;
        }

        /// <summary>
        /// Chooses a capture type and a preview mode by radio-button name, then clicks btnCapture
        /// and requires that no message appears; B9_CaptureErrorsAreShown clicks btnCapture itself
        /// because it expects messages.
        /// </summary>
        void Capture(string type, bool preview)
        {
            Check(type);
            Check(preview ? "radioPreviewOn" : "radioPreviewOff");
            Assert.Empty(Click("btnCapture"));
        }

        [Fact]
        public void B1_InitSystemLoadsTheCameraAndStartsVideo()
        {
            // Values are primed before Init so the read-back during initialization shows in the
            // controls: 7 lands in RedUpDown, and 4000 in the zoom bar and its text box.
            Ui.Camera(110, 7);
            Ui.Camera(303, 4000);
            Ui.Camera(156, 0, 0, 1, 1);
            Init();
            var video = C<P2.Dialog>("DisplayVideoWindow");
            Assert.True(video.Visible);
            Assert.Equal(477, video.ClientSize.Height);   // Mono scales the width by its font on first show
            Assert.Equal(new Point(form.Left + form.Width + 2, form.Top), video.Location);
            Assert.Equal(7m, C<NumericUpDown>("RedUpDown").Value);
            Assert.Equal(4000, C<HScrollBar>("hScrollBarZoom").Value);
            Assert.Equal("4000", C<TextBox>("txtZoomPos").Text);
            Assert.True(C<RadioButton>("radioButtonCaptureTypeClipBoard").Checked);
            // With no sizes typed, the pair read back after Init is 625 by 477, and 477 is also
            // the client height of the video window.
            Assert.Equal(new[] { 625, 477 }, new[] { Ui.Camera(152), Ui.Camera(153) });
            Assert.True(C<Button>("btnCapture").Enabled);
        }

        [Fact]
        public void B1_ReadCurrentParametersClampsTheGains()
        {
            Ui.Camera(110, 40);
            Ui.Camera(111, -40);
            Ui.Camera(112, -5);
            Init();
            // The primed values fall outside the control ranges and come back clamped: 40 gives 25
            // and -40 gives -25 for red and blue, and -5 gives 0 for colour.
            Assert.Equal(25m, C<NumericUpDown>("RedUpDown").Value);
            Assert.Equal(-25m, C<NumericUpDown>("BlueUpDown").Value);
            Assert.Equal(0m, C<NumericUpDown>("ColorUpDown").Value);
            // A second Init reads the parameters again, so the upper colour limit can be checked
            // in the same test: 130 comes back as 120.
            Ui.Camera(112, 130);
            Init();
            Assert.Equal(120m, C<NumericUpDown>("ColorUpDown").Value);
        }

        [Fact]
        public void B1_InitSystemWithoutCameraSaysSo()
        {
            // Ui.NoCamera(true) makes initialization fail, so the click returns exactly one
            // message and btnCapture stays disabled.
            Ui.NoCamera(true);
            Assert.Equal(new[] { "Failure in Device Initializaton, Reconnect USB Cable" }, Click("btnInitSystem"));
            Assert.False(C<Button>("btnCapture").Enabled);
            Assert.Equal(-1, Ui.Camera(4, 500, 0, 0, 2));   // no card
        }

        /// <summary>
        /// Writes all four boxes as text, so the values pass through the form's own reading of that
        /// text when btnDisplayVideo is clicked.
        /// </summary>
        void TypeSizes(int hSize, int vSize, int hScale, int vScale)
        {
            C<TextBox>("txtHorzSize").Text = hSize.ToString();
            C<TextBox>("txtVertSize").Text = vSize.ToString();
            C<TextBox>("txtHScale").Text = hScale.ToString();
            C<TextBox>("txtVScale").Text = vScale.ToString();
        }

        [Fact]
        public void B2_DisplayVideoAppliesTheTypedSizes()
        {
            Init();
            // 320 by 240 with scales 160 by 120 gives a ratio of 2 on both axes, so no message
            // appears and 320 by 240 is read back unchanged.
            TypeSizes(320, 240, 160, 120);
            Assert.Empty(Click("btnDisplayVideo"));
            Assert.Equal(new[] { 320, 240 }, new[] { Ui.Camera(152), Ui.Camera(153) });
        }

        [Theory]
        [InlineData("radioButtonRotate0", 700, 90, 629, 100)]
        [InlineData("radioButtonRotate0", 50, 500, 100, 474)]
        [InlineData("radioButtonRotate90", 600, 50, 474, 100)]
        [InlineData("radioButtonRotate90", 50, 800, 100, 629)]
        public void B2_DisplayVideoSnapsSizesByRotation(string rotation, int hSize, int vSize, int hSent, int vSent)
        {
            // At rotation 0, a horizontal 700 comes back as 629, a vertical 90 as 100 and a
            // vertical 500 as 474; at rotation 90 the limits swap axes, so 600 gives 474 and 800
            // gives 629. The click's messages are not checked here.
            Init();
            Check(rotation);
            TypeSizes(hSize, vSize, 100, 100);
            Click("btnDisplayVideo");
            Assert.Equal(new[] { hSent, vSent }, new[] { Ui.Camera(152), Ui.Camera(153) });
        }

        [Fact]
        public void B2_DisplayVideoWarnsWhenTheRatiosDiffer()
        {
            Init();
            // 622 / 311 is 2 while 200 / 237 is about 0.84, so the ratios differ and the warning
            // appears, yet 622 is still read back afterwards.
            TypeSizes(622, 200, 311, 237);
            Assert.Equal(new[] { "Invalid Scaling or Cropping values" }, Click("btnDisplayVideo"));
            Assert.Equal(622, Ui.Camera(152));
        }

        [Fact]
        public void B3_FreezeToggles()
        {
            Init();
            // Each click flips the button text between Freeze and UnFreeze, and after two clicks
            // it reads Freeze again.
            Click("btnFreeze");
            Assert.Equal("UnFreeze", C<Button>("btnFreeze").Text);
            Click("btnFreeze");
            Assert.Equal("Freeze", C<Button>("btnFreeze").Text);
            Assert.Empty(Click("btnTurnOffVideo"));
            Assert.Empty(Click("btnShowVideo"));
        }

        [Fact]
        public void B4_HeldButtonsMoveUntilReleased()
        {
            Init();
            // Zoom is set to 8000 after Init, so a zoom-in from that point can be seen rising
            // above it.
            Ui.Camera(303, 8000);
            Check("radioButtonFast");
            // Ui.Press holds the button and then releases it; the zoom read afterwards must match
            // the scroll bar and the text box, and further pumping must leave it unchanged, which
            // shows that motion stops on release.
            Ui.Press(C<Button>("btnZoomIn"));
            int zoom = Ui.Camera(300);
            Assert.True(zoom > 8000);
            Assert.Equal(zoom, C<HScrollBar>("hScrollBarZoom").Value);
            Assert.Equal(zoom.ToString(), C<TextBox>("txtZoomPos").Text);
            Ui.Pump(20);
            Assert.Equal(zoom, Ui.Camera(300));

            Check("radioButtonPTZSlow");
            // With slow speed selected, zooming out brings the value below the level the fast
            // zoom-in reached.
            Ui.Press(C<Button>("btnZoomOut"));
            Assert.True(Ui.Camera(300) < zoom);

            int pan = Ui.Camera(301), tilt = Ui.Camera(302);
            // Tilt-up is pressed while pan-left is still held; only the pan value changes, and
            // once both buttons are released, pumping leaves pan where it stopped.
            Ui.Press(C<Button>("btnPanLeft"), () => Ui.Press(C<Button>("btnTiltUp")));
            Assert.NotEqual(pan, Ui.Camera(301));
            Assert.Equal(tilt, Ui.Camera(302));   // one motion at a time
            pan = Ui.Camera(301);
            Ui.Pump(20);
            Assert.Equal(pan, Ui.Camera(301));
        }

        [Fact]
        public void B5_AutoPositionSetsZoomAndPanTilt()
        {
            Init();
            // Moving the zoom bar to 6000 sends 6000; btnReadZoom then shows 7000, the value
            // changed on the camera side, and btnSetZoomPos sends the typed 5000.
            Ui.Scroll(C<HScrollBar>("hScrollBarZoom"), 6000);
            Assert.Equal(6000, Ui.Camera(300));
            Ui.Camera(303, 7000);
            Click("btnReadZoom");
            Assert.Equal("7000", C<TextBox>("txtZoomPos").Text);
            C<TextBox>("txtZoomPos").Text = "5000";
            Click("btnSetZoomPos");
            Assert.Equal(5000, Ui.Camera(300));

            // btnHome runs before positioning, so the offsets of 100 and -50 are read back from
            // home, and a second btnHome returns both to 0.
            Click("btnHome");
            C<NumericUpDown>("numericUpDownXPixels").Value = 100;
            C<NumericUpDown>("numericUpDownYPixels").Value = -50;
            Click("btnPositionCamera");
            Assert.Equal(new[] { 100, -50 }, new[] { Ui.Camera(301), Ui.Camera(302) });
            Click("btnHome");
            Assert.Equal(new[] { 0, 0 }, new[] { Ui.Camera(301), Ui.Camera(302) });
        }

        [Fact]
        public void B6_LiveColourAndBrightnessReachTheCamera()
        {
            Init();
            // Each NumericUpDown change reaches the camera with no button click.
            C<NumericUpDown>("RedUpDown").Value = 5;
            C<NumericUpDown>("BlueUpDown").Value = -3;
            C<NumericUpDown>("ColorUpDown").Value = 40;
            Assert.Equal(new[] { 5, -3, 40 }, new[] { Ui.Camera(31), Ui.Camera(32), Ui.Camera(33) });
            // btnAutoWhite sets both gains to 0 and the third value to 1; btnPreviewDefaults then
            // sets 72 both on the camera and in ColorUpDown.
            Click("btnAutoWhite");
            Assert.Equal(new[] { 0, 0, 1 }, new[] { Ui.Camera(31), Ui.Camera(32), Ui.Camera(134) });
            Click("btnPreviewDefaults");
            Assert.Equal(72, Ui.Camera(33));
            Assert.Equal(72m, C<NumericUpDown>("ColorUpDown").Value);

            var bright = C<HScrollBar>("hScrollBarSetLiveBrightness");
            // IrisUp and IrisDown step the live brightness by one and move the bar with it, so 9
            // becomes 10 and then 9 again.
            Ui.Scroll(bright, 9);
            Assert.Equal(9, Ui.Camera(133));
            Click("IrisUp");
            Assert.Equal(10, Ui.Camera(133));
            Assert.Equal(10, bright.Value);
            Click("IrisDown");
            Assert.Equal(9, bright.Value);

            Check("radioButtonCorrectionOn");
            Assert.Equal(1, Ui.Camera(157));
            Check("radioButtonCorrectionOff");
            Assert.Equal(0, Ui.Camera(157));
            C<NumericUpDown>("numericUpDownLiveSharpness").Value = 2;
            Assert.Equal(2, Ui.Camera(131));
            // The capture sharpness of 700 is read back only after a JPG capture without preview.
            C<NumericUpDown>("numericUpDownCaptureSharpness").Value = 700;
            Capture("radioButtonCaptureTypeJPG", false);
            Assert.Equal(700, Ui.Camera(130));
        }

        [Fact]
        public void B6_FlashLevelShowsItsDistance()
        {
            Init();
            // With flash on, the flash bar and the iris buttons drive the flash level, and the
            // text box shows the level followed by a distance: 20 reads "20 6 feet" and 21 reads
            // "21 7 feet".
            Check("radioButtonFlashOn");
            var text = C<TextBox>("FlashIris_textbox");
            Ui.Scroll(C<HScrollBar>("hScrollBarFlashLevel"), 20);
            Assert.Equal(20, Ui.Camera(39));
            Assert.Equal("20 6 feet", text.Text);
            Click("IrisUp");
            Assert.Equal(21, Ui.Camera(39));
            Assert.Equal("21 7 feet", text.Text);
            Click("IrisDown");
            Assert.Equal(20, Ui.Camera(39));
            Assert.Equal("20 6 feet", text.Text);
        }

        [Fact]
        public void B6_FlashLevelLimitsAndLevelsOutsideTheTable()
        {
            Init();
            Check("radioButtonFlashOn");
            var level = C<HScrollBar>("hScrollBarFlashLevel");
            // From 31, IrisUp leaves the level at 31, and from 1, IrisDown leaves it at 1, so the
            // buttons stay within 1..31. Scrolling to 32 shows "32 18-20 feet", scrolling to 0
            // leaves that text in place, and level 1 reads "1  <3 inches" with two spaces.
            Ui.Scroll(level, 31);
            Click("IrisUp");
            Assert.Equal(31, Ui.Camera(39));
            Ui.Scroll(level, 32);
            Assert.Equal("32 18-20 feet", C<TextBox>("FlashIris_textbox").Text);
            Ui.Scroll(level, 0);
            Assert.Equal("32 18-20 feet", C<TextBox>("FlashIris_textbox").Text);
            Ui.Scroll(level, 1);
            Click("IrisDown");
            Assert.Equal(1, Ui.Camera(39));
            Assert.Equal("1  <3 inches", C<TextBox>("FlashIris_textbox").Text);
        }

        [Fact]
        public void B7_FlashOnAndOffSwapTheStoredGains()
        {
            // The flash red value is primed to -3 before Init, so it appears once flash is
            // switched on.
            Ui.Camera(113, -3);
            Init();
            var red = C<NumericUpDown>("RedUpDown");
            red.Value = 5;
            // Flash on relabels lblRed and btnCapture and swaps RedUpDown to the stored -3. The 8
            // typed next stays separate from the live 5 in the two read-backs, and flash off
            // restores 5 and shows NA.
            Check("radioButtonFlashOn");
            Assert.Equal("Flash Red", C<Label>("lblRed").Text);
            Assert.Equal("Flash Capture", C<Button>("btnCapture").Text);
            Assert.Equal(-3m, red.Value);
            red.Value = 8;
            Assert.Equal(new[] { 5, 8 }, new[] { Ui.Camera(31), Ui.Camera(34) });
            Check("radioButtonFlashOff");
            Assert.Equal("Live Red", C<Label>("lblRed").Text);
            Assert.Equal(5m, red.Value);
            Assert.Equal("NA", C<TextBox>("FlashIris_textbox").Text);
        }

        [Fact]
        public void B8_RotationResizesTheVideo()
        {
            Assert.False(C<RadioButton>("radioButtonRotate90").CanSelect);   // no video window before Init
            Init();
            var video = C<P2.Dialog>("DisplayVideoWindow");
            // Rotation 90 changes the pair to 475 by 625 and resizes the video client area to
            // match; 270 gives 478 by 625, and 0 returns to 625 by 477.
            Check("radioButtonRotate90");
            Assert.Equal(new[] { 475, 625 }, new[] { Ui.Camera(152), Ui.Camera(153) });
            Assert.Equal(new Size(475, 625), video.ClientSize);
            Check("radioButtonRotate270");
            Assert.Equal(new[] { 478, 625 }, new[] { Ui.Camera(152), Ui.Camera(153) });
            Check("radioButtonRotate0");
            Assert.Equal(new[] { 625, 477 }, new[] { Ui.Camera(152), Ui.Camera(153) });
            Assert.Equal(new Size(625, 477), video.ClientSize);
        }

        [Fact]
        public void B9_CaptureWithPreviewShowsTheStill()
        {
            Init();
            // The width is saved before capture, so the preview can be seen to widen the form by
            // exactly 625 while the video window hides and the save, clear and red paint controls
            // appear.
            int width = form.Width;
            Capture("radioButtonCaptureTypeJPG", true);
            Assert.Equal(1, Ui.Camera(22));   // the still is kept
            Assert.Equal(width + 625, form.Width);
            Assert.False(C<P2.Dialog>("DisplayVideoWindow").Visible);
            Assert.True(C<Button>("btnSaveImage").Visible);
            Assert.True(C<Button>("btnClear").Visible);
            Assert.True(C<VScrollBar>("vScrollBarRedPaint").Enabled);
        }

        [Fact]
        public void B9_CaptureWithoutPreviewReleasesTheHandle()
        {
            Init();
            Capture("radioButtonCaptureTypeDIB", false);
            // GlobalFree returning the same handle and DeleteObject returning false, as the Win32
            // calls of those names do when they fail, show that the form had already released each
            // handle.
            int dib = C<int>("ImageHandle");
            Assert.Equal(dib, P2.Form1.GlobalFree(dib));   // already released
            Capture("radioButtonCaptureTypeDDB", false);
            Assert.False(P2.Form1.DeleteObject(C<int>("ImageHandle")));
            Assert.Equal(-2, Ui.Camera(22));
        }

        [Fact]
        public void B9_CaptureErrorsAreShown()
        {
            Init();
            // With the card closed, a BMP capture reports error -1 and a DIB capture error 0, each
            // as the only message from btnCapture.
            Click("btnCloseCard");
            Check("radioButtonCaptureTypeBMP");
            Assert.Equal(new[] { "Error # -1 in VC_LiveCapture command" }, Click("btnCapture"));
            Check("radioButtonCaptureTypeDIB");
            Assert.Equal(new[] { "Error # 0 in VC_LiveCapture command" }, Click("btnCapture"));
        }

        [Fact]
        public void B10_PaintBarsCorrectThePreview()
        {
            Init();
            Capture("radioButtonCaptureTypeJPG", true);
            // The paint bars send their values negated: red at -10 sends 10 and blue at 20 sends
            // -20. The text boxes show the sent values, and the default button sends 0 for both.
            Ui.Scroll(C<VScrollBar>("vScrollBarRedPaint"), -10);
            Ui.Scroll(C<VScrollBar>("vScrollBarBluePaint"), 20);
            Assert.Equal(new[] { 10, -20 }, new[] { Ui.Camera(135), Ui.Camera(136) });
            Assert.Equal("10", C<TextBox>("textBoxRedColorCorrection").Text);
            Assert.Equal("-20", C<TextBox>("textBoxBlueColorCorrection").Text);
            Click("buttonDefaultColorCorrection");
            Assert.Equal(new[] { 0, 0 }, new[] { Ui.Camera(135), Ui.Camera(136) });
        }

        [Fact]
        public void B11_SavedDdbIsShownUntilCleared()
        {
            Init();
            int width = form.Width;
            // With pixel scaling at 320 by 240, the saved DDB appears in pictureBox1 at that size.
            // btnClearDDB hides it, releases the handle, restores the width saved before capture
            // and enables btnCapture again.
            Check("radioScalePixels");
            C<TextBox>("txtCapturedScaleWidth").Text = "320";
            C<TextBox>("txtCapturedScaleHeight").Text = "240";
            Capture("radioButtonCaptureTypeDDB", true);
            Assert.Empty(Click("btnSaveImage"));
            var picture = C<PictureBox>("pictureBox1");
            Assert.True(picture.Visible);
            Assert.Equal(new Size(320, 240), picture.Image.Size);
            int ddb = C<int>("ImageHandle");
            Click("btnClearDDB");
            Assert.False(picture.Visible);
            Assert.False(P2.Form1.DeleteObject(ddb));   // already released
            Assert.Equal(width, form.Width);
            Assert.True(C<Button>("btnCapture").Enabled);
        }

        [Fact]
        public void B11_DontSaveDiscardsAndReturnsToVideo()
        {
            Init();
            int width = form.Width;
            Capture("radioButtonCaptureTypeBMP", true);
            // Clearing a BMP still without saving returns the form to its width before capture and
            // shows the video window again.
            Click("btnClear");
            Assert.Equal(-2, Ui.Camera(22));
            Assert.Equal(width, form.Width);
            Assert.True(C<P2.Dialog>("DisplayVideoWindow").Visible);
        }

        [Theory]
        [InlineData("radioButtonCaptureTypeDIB", "Error in DIB or DDB Handle")]
        [InlineData("radioButtonCaptureTypeJPG", "Error #-2in VC_SaveCapture")]
        public void B11_SaveErrorsAreShown(string type, string error)
        {
            // Each case expects exactly one message, matched with its spacing as written, and
            // btnSaveImage stays visible after it.
            Init();
            Capture(type, true);
            Ui.Camera(20);   // the card goes away with the still
            Assert.Equal(new[] { error }, Click("btnSaveImage"));
            Assert.True(C<Button>("btnSaveImage").Visible);
        }

        [Fact]
        public void B12_CloseSystemClosesVideoAndCard()
        {
            Init();
            var video = C<P2.Dialog>("DisplayVideoWindow");
            // Closing disposes the video window and makes rotation unselectable, and the same
            // Ui.Camera call then returns -1. The next Init builds a new window, and that call
            // returns 1.
            Click("btnCloseCard");
            Assert.True(video.IsDisposed);
            Assert.False(C<RadioButton>("radioButtonRotate270").CanSelect);
            Assert.Equal(-1, Ui.Camera(4, 500, 0, 0, 2));
            Init();
            Assert.NotSame(video, C<P2.Dialog>("DisplayVideoWindow"));
            Assert.Equal(1, Ui.Camera(4, 500, 0, 0, 2));
        }

        [Fact]
        public void B13_VideoWindowAnswersDoubleClick()
        {
            Init();
            var video = C<P2.Dialog>("DisplayVideoWindow");
            // Ui.Call invokes the window's OnDoubleClick directly, and "It WORKS" is the only
            // message collected; closing the window afterwards disposes it.
            Assert.Equal(new[] { "It WORKS" }, Ui.Answering(() => Ui.Call(video, "OnDoubleClick", EventArgs.Empty)));
            video.Close();
            Assert.True(video.IsDisposed);
        }

        [Fact]
        public void B14_ClosingTheFormClosesTheCard()
        {
            Init();
            // Closing the form without clicking btnCloseCard gives the same -1 read that follows
            // btnCloseCard in B12.
            form.Close();
            Assert.Equal(-1, Ui.Camera(4, 500, 0, 0, 2));
        }
    }
}
