/*
 * A Windows Forms test panel that drives a USB camera SDK through one native entry point,
 * VALCam_Control, which takes an integer message code and four integer parameters. Init System
 * creates a separate video window, starts the device against that window's handle, loads the
 * device's settings into the controls and starts live video with a fixed crop and scale. Pan, tilt
 * and zoom buttons start a motion on MouseDown and stop it on MouseUp, and the CameraMotion field
 * allows only one motion at a time. The red, blue and colour controls are shared by live and flash
 * mode, and bFlashOn decides which SDK messages they send. A capture returns a handle or an error
 * code in ImageHandle, and the preview, save and discard paths then release it with GlobalFree or
 * DeleteObject according to iCaptureType. These paths share the crop, scale and OriginalSize
 * fields, so IncreaseScreenSize must run before anything restores the form to OriginalSize.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace WindowsApplication1
{
    /// <summary>
    /// Summary description for Form1.
    /// </summary>
    public class Form1 : System.Windows.Forms.Form
    {
        // Message ID's used in the VALCam_Control function
        const int VC_InitSystem = 0;
        /// <summary>
        /// In this file Param1 and Param2 give the x and y position and Param3 and Param4 give the
        /// displayed width and height, as the handlers pass iHPos, iVPos, iHScale and iVScale.
        /// </summary>
        const int VC_DisplayVideo = 1;
        /// <summary>
        /// One message with several roles that depend on its parameters: the Freeze button sends
        /// Param1 0 or 1, and Turn off Video and the preview path send Param2 1.
        /// </summary>
        const int VC_Freeze = 2;
        /// <summary>
        /// Sent before VC_CloseCard both when the form closes and when Close System is pressed, so
        /// the video stops before the card is released.
        /// </summary>
        const int VC_NoVideoDisplay = 3;
        /// <summary>
        /// Param1 is the capture sharpness, Param2 is 1 to keep the image for preview or 0 to
        /// deliver it at once, and Param4 is the eCaptureType value. The result is an image handle
        /// or an error code.
        /// </summary>
        const int VC_LiveCapture = 4;
        /// <summary>
        /// Param1 is the flash level, which runs from 1 to 32 as set by the buttons and the slider.
        /// </summary>
        const int VC_SetFlashIrisLevel = 5;
        const int VC_FastCapture = 200;
        /// <summary>
        /// Resent to the SDK after every rotation change, before the crop and display calls.
        /// </summary>
        const int VC_SendWindowHandle = 6;
        /// <summary>
        /// Takes the same parameters as VC_LiveCapture and is chosen instead of it when bFlashOn is
        /// true.
        /// </summary>
        const int VC_FlashCapture = 7;
        /// <summary>
        /// Param1 and Param2 are the output width and height of the next capture, and 0 for both
        /// leaves the image at its raw size.
        /// </summary>
        const int VC_ScaleCapturedImage = 18;

        //Pan & Tilt 
        const int VC_TiltUp = 8;
        /// <summary>
        /// Each motion has a medium code plus slow and fast variants. The MouseDown handlers choose
        /// among them by iPTZSpeed, where 0 is slow, 1 is medium and 2 is fast.
        /// </summary>
        const int VC_TiltUpSlow = 218;
        const int VC_TiltUpFast = 224;
        const int VC_TiltDown = 9;
        const int VC_TiltDownSlow = 219;
        const int VC_TiltDownFast = 225;
        const int VC_PanLeft = 10;
        const int VC_PanLeftSlow = 220;
        const int VC_PanLeftFast = 226;
        const int VC_PanRight = 11;
        const int VC_PanRightSlow = 221;
        const int VC_PanRightFast = 227;
        const int VC_ZoomIn = 13;
        const int VC_ZoomInSlow = 222;
        const int VC_ZoomInFast = 228;
        const int VC_ZoomOut = 14;
        const int VC_ZoomOutSlow = 223;
        const int VC_ZoomOutFast = 229;
        /// <summary>
        /// A single stop that the four pan and tilt MouseUp handlers share. Zoom uses its own stop
        /// code below.
        /// </summary>
        const int VC_PanTiltStop = 12;
        const int VC_ZoomStop = 15;

        const int VC_SaveIniFile = 17;
        /// <summary>
        /// Param1 carries the form's handle when the form closes or Close System is pressed, and 0
        /// after a failed init.
        /// </summary>
        const int VC_CloseCard = 20;
        /// <summary>
        /// Each of these steps the live iris by one. The handlers then read the new level back with
        /// VC_ReturnLiveBrightness and move the brightness slider to it.
        /// </summary>
        const int VC_LiveIrisUp = 42;
        const int VC_LiveIrisDown = 43;
        /// <summary>
        /// Param1 is the new live brightness in 0..15, taken straight from the scroll bar.
        /// </summary>
        const int VC_SetLiveBrightness = 132;

        /// <summary>
        /// Returns the live brightness as the call's result. The value is assigned to a 0..15
        /// scroll bar, so a result outside that range throws.
        /// </summary>
        const int VC_ReturnLiveBrightness = 133;

        /// <summary>
        /// The Return codes are sent with zero parameters, and the value they report is
        /// VALCam_Control's return value.
        /// </summary>
        const int VC_ReturnLiveRed = 31;
        const int VC_ReturnLiveBlue = 32;
        const int VC_ReturnLiveColor = 33;
        const int VC_ReturnFlashRed = 34;
        const int VC_ReturnFlashBlue = 35;
        const int VC_ReturnFlashColor = 36;
        const int VC_ReturnFlashIris = 39;
        const int VC_ReturnCaptureSharpness = 130;
        const int VC_ReturnFrameGrabberSharpness = 131;
        const int VC_ReturnCroppingWidth = 152;
        const int VC_ReturnCroppingHeight = 153;
        const int VC_ReturnFlashColorCorrectionType = 157;

        /// <summary>
        /// A result of 1 makes ReadCurrentParameters send VC_AutoWhite again.
        /// </summary>
        const int VC_ReturnAutoWhite = 134;

        /// <summary>
        /// These report the colour correction on the captured image. The vertical paint bars show
        /// each one negated.
        /// </summary>
        const int VC_ReturnRedPaint = 135;
        const int VC_ReturnBluePaint = 136;

        /// <summary>
        /// Each Set code takes its new value in Param1 and ignores the other three parameters.
        /// </summary>
        const int VC_SetRedLive = 110;
        const int VC_SetBlueLive = 111;
        const int VC_SetColorLive = 112;
        const int VC_SetRedFlash = 113;
        const int VC_SetBlueFlash = 114;
        const int VC_SetColorFlash = 115;
        const int VC_AutoWhite = 118;
        /// <summary>
        /// Param1 is 0 for off and 1 for on, taken from the Fluorescent Correct radio buttons.
        /// </summary>
        const int VC_SetFlashColorCorrectionType = 119;
        const int VC_SetFrameGrabberSharpness = 120;
        /// <summary>
        /// Restore the stored defaults for live or flash mode. The caller follows them with
        /// ReadCurrentParameters so the controls show the new values.
        /// </summary>
        const int VC_SetPreviewDefaults = 27;
        const int VC_SetFlashDefaults = 28;
        /// <summary>
        /// Param1 and Param2 are the crop origin, and Param3 and Param4 are the cropped width and
        /// height.
        /// </summary>
        const int VC_SetCropParameters = 156;

        /// <summary>
        /// Each of these returns a position as the call's result. The zoom position is shown on a
        /// scroll bar whose range is 0..16550.
        /// </summary>
        const int VC_ReadZoomPosition = 300;
        const int VC_ReadPanPosition = 301;
        const int VC_ReadTiltPosition = 302;
        const int VC_SetZoomPosition = 303;
	    /// <summary>
	    /// Param1 is the pan target and Param2 the tilt target, taken from the X and Y Pixels
	    /// fields.
	    /// </summary>
	    const int VC_SetPTZPosition = 304;
	    const int VC_SetPanTiltCenter = 305;
        const int VC_CameraInMotion = 306;

        /// <summary>
        /// Param1 is the rotation in degrees, and this file sends only 0, 90 or 270.
        /// </summary>
        const int VC_RotateLiveDisplay = 250;
        /// <summary>
        /// Param1 is the window that receives SDK messages. Init passes the video window, not the
        /// form.
        /// </summary>
        const int VC_MessageDrainHnd = 21;
        /// <summary>
        /// Param1 is the target window and Param2 the x offset. This file passes the form's handle
        /// and OriginalSize.Width, so the image lands in the area IncreaseScreenSize adds.
        /// </summary>
        const int VC_DisplayCapture = 22;
        /// <summary>
        /// Returns a handle for DIB and DDB, or a status for the other types, checked in
        /// btnSaveImage_Click.
        /// </summary>
        const int VC_SaveCapturedImage = 23;
        /// <summary>
        /// Param1 is the red correction and Param2 the blue one. Both are sent on every change.
        /// </summary>
        const int VC_ColorCorrectImage = 24;
        const int VC_DiscardPreviewImage = 25;

        // Defined Variables
        int iHSize, iVSize, iHPos, iVPos, iCorrection;
        /// <summary>
        /// Holds an eCaptureType value as an int. The values 0 and 1 make the capture return a
        /// handle, and 2 and up make it return a status.
        /// </summary>
        int iCaptureType;
        /// <summary>
        /// Holds the last label set by SetFlashIrisString, and keeps it when the level falls
        /// outside 1..32.
        /// </summary>
        string strFlashIris;
        /// <summary>
        /// Live sharpness level in 0..4, the range of numericUpDownLiveSharpness.
        /// </summary>
        int FGSharpness = 3;
        /// <summary>
        /// Sent as Param1 of each capture. Its starting value lies inside the 200..999 range of its
        /// control.
        /// </summary>
        int CaptureSharpness = 500;

        IntPtr hDIB;

        /// <summary>
        /// Created by Init System when ShowImage is false and closed by Close System. The rotation,
        /// preview and save paths all use it, so they need a prior Init.
        /// </summary>
        Dialog DisplayVideoWindow;
        /// <summary>
        /// Recorded by IncreaseScreenSize just before the form widens. The Don't Save, Save and
        /// Clear DDB paths shrink the form back to it.
        /// </summary>
        Size OriginalSize;
        /// <summary>
        /// Decides whether the shared gain and iris controls send the live or the flash messages.
        /// The flash radio handlers set it.
        /// </summary>
        bool bFlashOn = false;
        /// <summary>
        /// True while the picture is frozen. It lets one button both freeze and unfreeze.
        /// </summary>
        bool bFrozen = false;
        /// <summary>
        /// Stored live and flash gains. Switching flash mode copies one set back into the shared
        /// controls, so each mode keeps its own values.
        /// </summary>
        int iRedGain = 0;
        int iBlueGain = 0;
        int iColorGain = 69;
        int iFlashRedGain = 0;
        int iFlashBlueGain = 0;
        int iFlashColorGain = 69;
        /// <summary>
        /// Starting crop origin. Init System and the rotation handlers replace it with values
        /// parsed from the text boxes.
        /// </summary>
        int iXCropStart = 5;
        int iYCropStart = 5;
        /// <summary>
        /// Displayed video width and height. They stay 0 until Init System parses them, and Show
        /// Video and the save paths reuse them.
        /// </summary>
        int iHScale = 0;
        int iVScale = 0;
        /// <summary>
        /// Output size for the next capture. 0 by 0 means raw pixels.
        /// </summary>
        int iCapturedScaleWidth = 0;
        int iCapturedScaleHeight = 0;
        /// <summary>
        /// Starts at 1 to match the Med radio button, which the designer checks.
        /// </summary>
        int iPTZSpeed = 1;
        /// <summary>
        /// True while DisplayVideoWindow exists. Init creates the window only when this is false.
        /// </summary>
        bool ShowImage = false;
        int CountImages = 0;
        /// <summary>
        /// Set by the rotation handlers. btnDisplayVideo_Click reads it to choose the 0-degree or
        /// the rotated size limits.
        /// </summary>
        int RotationValue = 0;
        /// <summary>
        /// Flash level in 1..32. The flash buttons, the slider and ReadCurrentParameters all write
        /// it.
        /// </summary>
        int FlashIrisLevel = 15;
        int FlashFluorscentCorrection = 0;
        /// <summary>
        /// Set with each label in SetFlashIrisString, stepping from 1 for the nearest levels up to
        /// 8 for levels 29 to 32.
        /// </summary>
        int FlashDistanceCompensation = 4;
        /// <summary>
        /// Result of VC_InitSystem. Any value below 1 stops Init.
        /// </summary>
        int ErrorLevel=0;
        /// <summary>
        /// Stored as an int because VALCam_Control returns int. It holds either a DIB or DDB handle
        /// to free later, or a status for the other capture types.
        /// </summary>
        int ImageHandle = 0;

        /// <summary>
        /// None means no button-driven motion is running. Each MouseDown returns early unless
        /// CameraMotion is None, and each MouseUp sets it back to None.
        /// </summary>
        enum eCameraMotion { None, ZoomIn, ZoomOut, TiltUp, TiltDown, PanLeft, PanRight };
        eCameraMotion CameraMotion = eCameraMotion.None;


        /// <summary>
        /// The numeric order matters: these values go to the SDK as Param4 of the capture, and the
        /// code treats values below 2 as handle-returning types.
        /// </summary>
        enum eCaptureType { DIB, DDB, CLIPBOARD ,BMP, JPG};
	
        /// <summary>
        /// These controls are created and laid out in InitializeComponent. btnClear, btnSaveImage
        /// and btnClearDDB start hidden and are sized and placed at run time next to the captured
        /// image.
        /// </summary>
        private System.Windows.Forms.GroupBox LivAdjustments;
        private System.Windows.Forms.Button button13;
        /// <summary>
        /// Shows the distance label from SetFlashIrisString, the raw flash level, or "NA" in live
        /// mode.
        /// </summary>
        public System.Windows.Forms.TextBox FlashIris_textbox;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox txtHorzSize;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtVertPos;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtHorzPos;
        private System.Windows.Forms.Button IrisDown;
        private System.Windows.Forms.Button IrisUp;
        private System.Windows.Forms.Label lblColor;
        private System.Windows.Forms.NumericUpDown ColorUpDown;
        private System.Windows.Forms.Label lblBlue;
        private System.Windows.Forms.NumericUpDown BlueUpDown;
        private System.Windows.Forms.Label lblRed;
        private System.Windows.Forms.NumericUpDown RedUpDown;
        private System.Windows.Forms.Button btnFreeze;
        private System.Windows.Forms.Button btnTurnOffVideo;
        private System.Windows.Forms.Button btnInitSystem;
        private System.Windows.Forms.Button btnDisplayVideo;
        private System.Windows.Forms.TextBox txtVertSize;
        private System.Windows.Forms.RadioButton radioButtonFast;
        private System.Windows.Forms.RadioButton radioButtonPTZMed;
        private System.Windows.Forms.RadioButton radioButtonPTZSlow;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RadioButton radioButtonCaptureTypeDIB;
        private System.Windows.Forms.RadioButton radioButtonCaptureTypeClipBoard;
        private System.Windows.Forms.RadioButton radioButtonCaptureTypeJPG;
        private System.Windows.Forms.RadioButton radioButtonCaptureTypeBMP;
        private System.Windows.Forms.RadioButton radioButtonCaptureTypeDDB;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtXCrop;
        private System.Windows.Forms.TextBox txtYCrop;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtVScale;
        private System.Windows.Forms.TextBox txtHScale;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btnZoomOut;
        private System.Windows.Forms.Button btnZoomIn;
        private System.Windows.Forms.Button btnCloseCard;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.RadioButton radioButtonRotate0;
        private System.Windows.Forms.RadioButton radioButtonRotate90;
        private System.Windows.Forms.RadioButton radioButtonRotate270;
        /// <summary>
        /// Starts at 10 by 10 pixels. DisplayDDBOnScreen resizes it to iHScale by iVScale to show a
        /// saved DDB.
        /// </summary>
        private PictureBox pictureBox1;
        private GroupBox groupBox7;
        private GroupBox groupBox8;
        private GroupBox groupBox9;
        private GroupBox groupBox10;
        private NumericUpDown numericUpDownCaptureSharpness;
        private Label label5;
        private Label label14;
        private NumericUpDown numericUpDownLiveSharpness;
        private GroupBox groupBox11;
        private Button btnPreviewDefaults;
        private System.Windows.Forms.Button btnShowVideo;
        private System.Windows.Forms.Button btnAutoWhite;
        private GroupBox groupBox2;
        private RadioButton radioRawPixels;
        private RadioButton radioScalePixels;
        private Label label8;
        private Label label15;
        private TextBox txtCapturedScaleHeight;
        private TextBox txtCapturedScaleWidth;
        private Button btnTiltUp;
        private Button btnTiltDown;
        private Button btnPanRight;
        private Button btnPanLeft;
        private Button btnHome;
        private MainMenu mainMenu1;
        private GroupBox groupBox3;
        private Button btnPositionCamera;
        private Label label16;
        private Label label6;
        private Label label13;
        private TextBox txtZoomPos;
        private Button btnReadZoom;
        private Button btnSetZoomPos;
        private NumericUpDown numericUpDownXPixels;
        private NumericUpDown numericUpDownYPixels;
        private GroupBox groupBox12;
        private RadioButton radioButtonCorrectionOff;
        private RadioButton radioButtonCorrectionOn;
        private Button btnCapture;
        /// <summary>
        /// Range 0..15 with LargeChange 1, so each click moves one brightness level.
        /// </summary>
        private HScrollBar hScrollBarSetLiveBrightness;
        private Label Brightness;
        private Button button1;
        /// <summary>
        /// Range 0..16550 with a step of 200 for both SmallChange and LargeChange.
        /// </summary>
        private HScrollBar hScrollBarZoom;
        private Label label17;
        /// <summary>
        /// Range -50..50 and disabled until a preview exists. The red bar is set up the same way.
        /// </summary>
        private VScrollBar vScrollBarBluePaint;
        private VScrollBar vScrollBarRedPaint;
        private GroupBox groupBox13;
        private Label label18;
        private Label label19;
        private TextBox textBoxRedColorCorrection;
        private TextBox textBoxBlueColorCorrection;
        /// <summary>
        /// Range 0..32 with LargeChange 1, so each click moves one flash level.
        /// </summary>
        private HScrollBar hScrollBarFlashLevel;
        private GroupBox groupBox14;
        private Button btnSaveImage;
        private Button buttonDefaultColorCorrection;
        private Button btnClearDDB;
        private RadioButton radioPreviewOn;
        private RadioButton radioPreviewOff;
        private Panel panel1;
        private RadioButton radioButtonFlashOff;
        private RadioButton radioButtonFlashOn;
        private Label label7;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Every device operation goes through this entry point. The result is a status, a value
        /// that was read, or an image handle, depending on Msg.
        /// </summary>
        [DllImport("USB_SDK.Dll")]
        public static extern int VALCam_Control(int Msg, int Param1, int Param2, int Param3, int Param4);

        /// <summary>
        /// Releases the global memory block behind a DIB capture. It takes the int form of the
        /// handle because ImageHandle is stored as an int.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern int GlobalFree(int hMem);

        /// <summary>
        /// Deletes the GDI bitmap behind a DDB capture once it is no longer shown.
        /// </summary>
        [DllImport("Gdi32.dll")]
        public static extern bool DeleteObject(int hBitmap);
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {   
            if(disposing && components != null)
            {   
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnInitSystem = new System.Windows.Forms.Button();
            this.btnDisplayVideo = new System.Windows.Forms.Button();
            this.btnFreeze = new System.Windows.Forms.Button();
            this.LivAdjustments = new System.Windows.Forms.GroupBox();
            this.btnAutoWhite = new System.Windows.Forms.Button();
            this.lblColor = new System.Windows.Forms.Label();
            this.ColorUpDown = new System.Windows.Forms.NumericUpDown();
            this.lblBlue = new System.Windows.Forms.Label();
            this.BlueUpDown = new System.Windows.Forms.NumericUpDown();
            this.lblRed = new System.Windows.Forms.Label();
            this.RedUpDown = new System.Windows.Forms.NumericUpDown();
            this.btnPreviewDefaults = new System.Windows.Forms.Button();
            this.IrisDown = new System.Windows.Forms.Button();
            this.IrisUp = new System.Windows.Forms.Button();
            this.FlashIris_textbox = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btnTurnOffVideo = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtVScale = new System.Windows.Forms.TextBox();
            this.txtHScale = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtYCrop = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtXCrop = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtVertSize = new System.Windows.Forms.TextBox();
            this.txtHorzSize = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtVertPos = new System.Windows.Forms.TextBox();
            this.txtHorzPos = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.radioButtonFast = new System.Windows.Forms.RadioButton();
            this.radioButtonPTZMed = new System.Windows.Forms.RadioButton();
            this.radioButtonPTZSlow = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.radioButtonCaptureTypeBMP = new System.Windows.Forms.RadioButton();
            this.radioButtonCaptureTypeJPG = new System.Windows.Forms.RadioButton();
            this.radioButtonCaptureTypeClipBoard = new System.Windows.Forms.RadioButton();
            this.radioButtonCaptureTypeDIB = new System.Windows.Forms.RadioButton();
            this.radioButtonCaptureTypeDDB = new System.Windows.Forms.RadioButton();
            this.btnCloseCard = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btnZoomOut = new System.Windows.Forms.Button();
            this.btnZoomIn = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.radioButtonRotate270 = new System.Windows.Forms.RadioButton();
            this.radioButtonRotate90 = new System.Windows.Forms.RadioButton();
            this.radioButtonRotate0 = new System.Windows.Forms.RadioButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.btnShowVideo = new System.Windows.Forms.Button();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.hScrollBarFlashLevel = new System.Windows.Forms.HScrollBar();
            this.hScrollBarSetLiveBrightness = new System.Windows.Forms.HScrollBar();
            this.Brightness = new System.Windows.Forms.Label();
            this.btnCapture = new System.Windows.Forms.Button();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.hScrollBarZoom = new System.Windows.Forms.HScrollBar();
            this.btnHome = new System.Windows.Forms.Button();
            this.btnPanLeft = new System.Windows.Forms.Button();
            this.btnPanRight = new System.Windows.Forms.Button();
            this.btnTiltDown = new System.Windows.Forms.Button();
            this.btnTiltUp = new System.Windows.Forms.Button();
            this.numericUpDownCaptureSharpness = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.numericUpDownLiveSharpness = new System.Windows.Forms.NumericUpDown();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtCapturedScaleHeight = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtCapturedScaleWidth = new System.Windows.Forms.TextBox();
            this.radioScalePixels = new System.Windows.Forms.RadioButton();
            this.radioRawPixels = new System.Windows.Forms.RadioButton();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.numericUpDownYPixels = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownXPixels = new System.Windows.Forms.NumericUpDown();
            this.btnPositionCamera = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtZoomPos = new System.Windows.Forms.TextBox();
            this.btnReadZoom = new System.Windows.Forms.Button();
            this.btnSetZoomPos = new System.Windows.Forms.Button();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.radioButtonCorrectionOn = new System.Windows.Forms.RadioButton();
            this.radioButtonCorrectionOff = new System.Windows.Forms.RadioButton();
            this.button1 = new System.Windows.Forms.Button();
            this.vScrollBarBluePaint = new System.Windows.Forms.VScrollBar();
            this.vScrollBarRedPaint = new System.Windows.Forms.VScrollBar();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.buttonDefaultColorCorrection = new System.Windows.Forms.Button();
            this.textBoxBlueColorCorrection = new System.Windows.Forms.TextBox();
            this.textBoxRedColorCorrection = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.radioPreviewOff = new System.Windows.Forms.RadioButton();
            this.radioPreviewOn = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButtonFlashOn = new System.Windows.Forms.RadioButton();
            this.radioButtonFlashOff = new System.Windows.Forms.RadioButton();
            this.btnSaveImage = new System.Windows.Forms.Button();
            this.btnClearDDB = new System.Windows.Forms.Button();
            this.LivAdjustments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ColorUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BlueUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RedUpDown)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCaptureSharpness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLiveSharpness)).BeginInit();
            this.groupBox11.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownYPixels)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownXPixels)).BeginInit();
            this.groupBox12.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnInitSystem
            // 
            this.btnInitSystem.Location = new System.Drawing.Point(8, 16);
            this.btnInitSystem.Name = "btnInitSystem";
            this.btnInitSystem.Size = new System.Drawing.Size(88, 18);
            this.btnInitSystem.TabIndex = 0;
            this.btnInitSystem.Text = "Init System";
            this.btnInitSystem.Click += new System.EventHandler(this.btnInitSystem_Click);
            // 
            // btnDisplayVideo
            // 
            this.btnDisplayVideo.Enabled = false;
            this.btnDisplayVideo.Location = new System.Drawing.Point(8, 224);
            this.btnDisplayVideo.Name = "btnDisplayVideo";
            this.btnDisplayVideo.Size = new System.Drawing.Size(104, 23);
            this.btnDisplayVideo.TabIndex = 1;
            this.btnDisplayVideo.Text = "Display Video";
            this.btnDisplayVideo.Click += new System.EventHandler(this.btnDisplayVideo_Click);
            // 
            // btnFreeze
            // 
            this.btnFreeze.Enabled = false;
            this.btnFreeze.Location = new System.Drawing.Point(8, 64);
            this.btnFreeze.Name = "btnFreeze";
            this.btnFreeze.Size = new System.Drawing.Size(88, 18);
            this.btnFreeze.TabIndex = 2;
            this.btnFreeze.Text = "Freeze";
            this.btnFreeze.Click += new System.EventHandler(this.btnFreeze_Click);
            // 
            // LivAdjustments
            // 
            this.LivAdjustments.Controls.Add(this.btnAutoWhite);
            this.LivAdjustments.Controls.Add(this.lblColor);
            this.LivAdjustments.Controls.Add(this.ColorUpDown);
            this.LivAdjustments.Controls.Add(this.lblBlue);
            this.LivAdjustments.Controls.Add(this.BlueUpDown);
            this.LivAdjustments.Controls.Add(this.lblRed);
            this.LivAdjustments.Controls.Add(this.RedUpDown);
            this.LivAdjustments.Controls.Add(this.btnPreviewDefaults);
            this.LivAdjustments.Location = new System.Drawing.Point(184, 112);
            this.LivAdjustments.Name = "LivAdjustments";
            this.LivAdjustments.Size = new System.Drawing.Size(128, 176);
            this.LivAdjustments.TabIndex = 19;
            this.LivAdjustments.TabStop = false;
            this.LivAdjustments.Text = "Color Adjustments";
            // 
            // btnAutoWhite
            // 
            this.btnAutoWhite.Location = new System.Drawing.Point(16, 96);
            this.btnAutoWhite.Name = "btnAutoWhite";
            this.btnAutoWhite.Size = new System.Drawing.Size(88, 18);
            this.btnAutoWhite.TabIndex = 31;
            this.btnAutoWhite.Text = "Auto White";
            this.btnAutoWhite.Click += new System.EventHandler(this.btnAutoWhite_Click);
            // 
            // lblColor
            // 
            this.lblColor.Location = new System.Drawing.Point(8, 64);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(64, 16);
            this.lblColor.TabIndex = 24;
            this.lblColor.Text = "Live Color";
            // 
            // ColorUpDown
            // 
            this.ColorUpDown.Location = new System.Drawing.Point(72, 64);
            this.ColorUpDown.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.ColorUpDown.Minimum = new decimal(new int[] {
            25,
            0,
            0,
            -2147483648});
            this.ColorUpDown.Name = "ColorUpDown";
            this.ColorUpDown.ReadOnly = true;
            this.ColorUpDown.Size = new System.Drawing.Size(40, 20);
            this.ColorUpDown.TabIndex = 23;
            this.ColorUpDown.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.ColorUpDown.ValueChanged += new System.EventHandler(this.LiveColorUpDown_ValueChanged);
            // 
            // lblBlue
            // 
            this.lblBlue.Location = new System.Drawing.Point(8, 40);
            this.lblBlue.Name = "lblBlue";
            this.lblBlue.Size = new System.Drawing.Size(64, 16);
            this.lblBlue.TabIndex = 22;
            this.lblBlue.Text = "Live Blue";
            // 
            // BlueUpDown
            // 
            this.BlueUpDown.Location = new System.Drawing.Point(72, 40);
            this.BlueUpDown.Maximum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.BlueUpDown.Minimum = new decimal(new int[] {
            25,
            0,
            0,
            -2147483648});
            this.BlueUpDown.Name = "BlueUpDown";
            this.BlueUpDown.ReadOnly = true;
            this.BlueUpDown.Size = new System.Drawing.Size(40, 20);
            this.BlueUpDown.TabIndex = 21;
            this.BlueUpDown.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.BlueUpDown.ValueChanged += new System.EventHandler(this.LiveBlueUpDown_ValueChanged);
            // 
            // lblRed
            // 
            this.lblRed.Location = new System.Drawing.Point(8, 16);
            this.lblRed.Name = "lblRed";
            this.lblRed.Size = new System.Drawing.Size(64, 16);
            this.lblRed.TabIndex = 20;
            this.lblRed.Text = "Live Red";
            // 
            // RedUpDown
            // 
            this.RedUpDown.Location = new System.Drawing.Point(72, 16);
            this.RedUpDown.Maximum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.RedUpDown.Minimum = new decimal(new int[] {
            25,
            0,
            0,
            -2147483648});
            this.RedUpDown.Name = "RedUpDown";
            this.RedUpDown.ReadOnly = true;
            this.RedUpDown.Size = new System.Drawing.Size(40, 20);
            this.RedUpDown.TabIndex = 19;
            this.RedUpDown.Value = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.RedUpDown.ValueChanged += new System.EventHandler(this.LiveRedUpDown_ValueChanged);
            // 
            // btnPreviewDefaults
            // 
            this.btnPreviewDefaults.Location = new System.Drawing.Point(16, 136);
            this.btnPreviewDefaults.Name = "btnPreviewDefaults";
            this.btnPreviewDefaults.Size = new System.Drawing.Size(91, 18);
            this.btnPreviewDefaults.TabIndex = 22;
            this.btnPreviewDefaults.Text = "Preview Defaults";
            this.btnPreviewDefaults.Click += new System.EventHandler(this.btnPreviewDefaults_Click);
            // 
            // IrisDown
            // 
            this.IrisDown.Location = new System.Drawing.Point(8, 56);
            this.IrisDown.Name = "IrisDown";
            this.IrisDown.Size = new System.Drawing.Size(88, 18);
            this.IrisDown.TabIndex = 26;
            this.IrisDown.Text = "Live Darker";
            this.IrisDown.Click += new System.EventHandler(this.IrisDown_Click);
            // 
            // IrisUp
            // 
            this.IrisUp.Location = new System.Drawing.Point(8, 24);
            this.IrisUp.Name = "IrisUp";
            this.IrisUp.Size = new System.Drawing.Size(88, 18);
            this.IrisUp.TabIndex = 25;
            this.IrisUp.Text = "Live Brighter";
            this.IrisUp.Click += new System.EventHandler(this.IrisUp_Click);
            // 
            // FlashIris_textbox
            // 
            this.FlashIris_textbox.Location = new System.Drawing.Point(24, 168);
            this.FlashIris_textbox.Name = "FlashIris_textbox";
            this.FlashIris_textbox.Size = new System.Drawing.Size(80, 20);
            this.FlashIris_textbox.TabIndex = 29;
            this.FlashIris_textbox.TabStop = false;
            this.FlashIris_textbox.Text = "Flash Iris Level";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(18, 122);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 11);
            this.label7.TabIndex = 30;
            this.label7.Text = "Flash Iris Level";
            // 
            // btnTurnOffVideo
            // 
            this.btnTurnOffVideo.Enabled = false;
            this.btnTurnOffVideo.Location = new System.Drawing.Point(8, 16);
            this.btnTurnOffVideo.Name = "btnTurnOffVideo";
            this.btnTurnOffVideo.Size = new System.Drawing.Size(88, 18);
            this.btnTurnOffVideo.TabIndex = 25;
            this.btnTurnOffVideo.Text = "Turn off Video";
            this.btnTurnOffVideo.Click += new System.EventHandler(this.btnTurnOffVideo_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(24, 624);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(16, 28);
            this.btnClear.TabIndex = 28;
            this.btnClear.Text = "Don\'t Save";
            this.btnClear.Visible = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.txtVScale);
            this.groupBox4.Controls.Add(this.txtHScale);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.txtYCrop);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.txtXCrop);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.txtVertSize);
            this.groupBox4.Controls.Add(this.txtHorzSize);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.txtVertPos);
            this.groupBox4.Controls.Add(this.txtHorzPos);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.btnDisplayVideo);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Location = new System.Drawing.Point(176, 376);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(128, 264);
            this.groupBox4.TabIndex = 29;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Display Video";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 188);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 16);
            this.label3.TabIndex = 40;
            this.label3.Text = "VScale";
            // 
            // txtVScale
            // 
            this.txtVScale.Location = new System.Drawing.Point(56, 188);
            this.txtVScale.Name = "txtVScale";
            this.txtVScale.Size = new System.Drawing.Size(48, 20);
            this.txtVScale.TabIndex = 41;
            this.txtVScale.TabStop = false;
            this.txtVScale.Text = "237";
            // 
            // txtHScale
            // 
            this.txtHScale.Location = new System.Drawing.Point(56, 165);
            this.txtHScale.Name = "txtHScale";
            this.txtHScale.Size = new System.Drawing.Size(48, 20);
            this.txtHScale.TabIndex = 38;
            this.txtHScale.TabStop = false;
            this.txtHScale.Text = "311";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(9, 165);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 16);
            this.label4.TabIndex = 39;
            this.label4.Text = "HScale";
            // 
            // txtYCrop
            // 
            this.txtYCrop.Location = new System.Drawing.Point(56, 91);
            this.txtYCrop.Name = "txtYCrop";
            this.txtYCrop.Size = new System.Drawing.Size(48, 20);
            this.txtYCrop.TabIndex = 37;
            this.txtYCrop.TabStop = false;
            this.txtYCrop.Text = "2";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 91);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 16);
            this.label2.TabIndex = 36;
            this.label2.Text = "YCrop";
            // 
            // txtXCrop
            // 
            this.txtXCrop.Location = new System.Drawing.Point(56, 67);
            this.txtXCrop.Name = "txtXCrop";
            this.txtXCrop.Size = new System.Drawing.Size(48, 20);
            this.txtXCrop.TabIndex = 35;
            this.txtXCrop.TabStop = false;
            this.txtXCrop.Text = "9";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 67);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 16);
            this.label1.TabIndex = 34;
            this.label1.Text = "XCrop";
            // 
            // txtVertSize
            // 
            this.txtVertSize.Location = new System.Drawing.Point(56, 41);
            this.txtVertSize.Name = "txtVertSize";
            this.txtVertSize.Size = new System.Drawing.Size(48, 20);
            this.txtVertSize.TabIndex = 3;
            this.txtVertSize.TabStop = false;
            this.txtVertSize.Text = "475";
            // 
            // txtHorzSize
            // 
            this.txtHorzSize.Location = new System.Drawing.Point(56, 16);
            this.txtHorzSize.Name = "txtHorzSize";
            this.txtHorzSize.Size = new System.Drawing.Size(48, 20);
            this.txtHorzSize.TabIndex = 0;
            this.txtHorzSize.TabStop = false;
            this.txtHorzSize.Text = "622";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(8, 141);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(40, 16);
            this.label11.TabIndex = 32;
            this.label11.Text = "V Pos";
            // 
            // txtVertPos
            // 
            this.txtVertPos.Location = new System.Drawing.Point(56, 141);
            this.txtVertPos.Name = "txtVertPos";
            this.txtVertPos.Size = new System.Drawing.Size(48, 20);
            this.txtVertPos.TabIndex = 33;
            this.txtVertPos.TabStop = false;
            this.txtVertPos.Text = "40";
            // 
            // txtHorzPos
            // 
            this.txtHorzPos.Location = new System.Drawing.Point(56, 115);
            this.txtHorzPos.Name = "txtHorzPos";
            this.txtHorzPos.Size = new System.Drawing.Size(48, 20);
            this.txtHorzPos.TabIndex = 30;
            this.txtHorzPos.TabStop = false;
            this.txtHorzPos.Text = "140";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(8, 115);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(40, 16);
            this.label12.TabIndex = 31;
            this.label12.Text = "H Pos";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 16);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(48, 16);
            this.label9.TabIndex = 1;
            this.label9.Text = "H Pixels";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(8, 41);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(48, 16);
            this.label10.TabIndex = 2;
            this.label10.Text = "V Pixels";
            // 
            // radioButtonFast
            // 
            this.radioButtonFast.Location = new System.Drawing.Point(89, 17);
            this.radioButtonFast.Name = "radioButtonFast";
            this.radioButtonFast.Size = new System.Drawing.Size(44, 16);
            this.radioButtonFast.TabIndex = 2;
            this.radioButtonFast.Text = "Fast";
            this.radioButtonFast.CheckedChanged += new System.EventHandler(this.radioButtonFast_CheckedChanged);
            // 
            // radioButtonPTZMed
            // 
            this.radioButtonPTZMed.Checked = true;
            this.radioButtonPTZMed.Location = new System.Drawing.Point(48, 17);
            this.radioButtonPTZMed.Name = "radioButtonPTZMed";
            this.radioButtonPTZMed.Size = new System.Drawing.Size(44, 16);
            this.radioButtonPTZMed.TabIndex = 1;
            this.radioButtonPTZMed.TabStop = true;
            this.radioButtonPTZMed.Text = "Med";
            this.radioButtonPTZMed.CheckedChanged += new System.EventHandler(this.radioButtonPTZMed_CheckedChanged);
            // 
            // radioButtonPTZSlow
            // 
            this.radioButtonPTZSlow.Location = new System.Drawing.Point(3, 17);
            this.radioButtonPTZSlow.Name = "radioButtonPTZSlow";
            this.radioButtonPTZSlow.Size = new System.Drawing.Size(47, 15);
            this.radioButtonPTZSlow.TabIndex = 0;
            this.radioButtonPTZSlow.Text = "Slow";
            this.radioButtonPTZSlow.CheckedChanged += new System.EventHandler(this.radioButtonPTZSlow_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButtonFast);
            this.groupBox1.Controls.Add(this.radioButtonPTZMed);
            this.groupBox1.Controls.Add(this.radioButtonPTZSlow);
            this.groupBox1.Location = new System.Drawing.Point(8, 200);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(142, 40);
            this.groupBox1.TabIndex = 31;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "PTZ Speed";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.radioButtonCaptureTypeBMP);
            this.groupBox5.Controls.Add(this.radioButtonCaptureTypeJPG);
            this.groupBox5.Controls.Add(this.radioButtonCaptureTypeClipBoard);
            this.groupBox5.Controls.Add(this.radioButtonCaptureTypeDIB);
            this.groupBox5.Controls.Add(this.radioButtonCaptureTypeDDB);
            this.groupBox5.Location = new System.Drawing.Point(8, 224);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(96, 120);
            this.groupBox5.TabIndex = 32;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Capture Type";
            // 
            // radioButtonCaptureTypeBMP
            // 
            this.radioButtonCaptureTypeBMP.Location = new System.Drawing.Point(8, 80);
            this.radioButtonCaptureTypeBMP.Name = "radioButtonCaptureTypeBMP";
            this.radioButtonCaptureTypeBMP.Size = new System.Drawing.Size(48, 24);
            this.radioButtonCaptureTypeBMP.TabIndex = 4;
            this.radioButtonCaptureTypeBMP.Text = "BMP";
            this.radioButtonCaptureTypeBMP.CheckedChanged += new System.EventHandler(this.radioButtonCaptureTypeBMP_CheckedChanged);
            // 
            // radioButtonCaptureTypeJPG
            // 
            this.radioButtonCaptureTypeJPG.Location = new System.Drawing.Point(8, 64);
            this.radioButtonCaptureTypeJPG.Name = "radioButtonCaptureTypeJPG";
            this.radioButtonCaptureTypeJPG.Size = new System.Drawing.Size(48, 24);
            this.radioButtonCaptureTypeJPG.TabIndex = 3;
            this.radioButtonCaptureTypeJPG.Text = "JPG";
            this.radioButtonCaptureTypeJPG.CheckedChanged += new System.EventHandler(this.radioButtonCaptureTypeJPG_CheckedChanged);
            // 
            // radioButtonCaptureTypeClipBoard
            // 
            this.radioButtonCaptureTypeClipBoard.Checked = true;
            this.radioButtonCaptureTypeClipBoard.Location = new System.Drawing.Point(8, 48);
            this.radioButtonCaptureTypeClipBoard.Name = "radioButtonCaptureTypeClipBoard";
            this.radioButtonCaptureTypeClipBoard.Size = new System.Drawing.Size(72, 24);
            this.radioButtonCaptureTypeClipBoard.TabIndex = 2;
            this.radioButtonCaptureTypeClipBoard.TabStop = true;
            this.radioButtonCaptureTypeClipBoard.Text = "Clipboard";
            this.radioButtonCaptureTypeClipBoard.CheckedChanged += new System.EventHandler(this.radioButtonCaptureTypeClipBoard_CheckedChanged);
            // 
            // radioButtonCaptureTypeDIB
            // 
            this.radioButtonCaptureTypeDIB.Location = new System.Drawing.Point(8, 32);
            this.radioButtonCaptureTypeDIB.Name = "radioButtonCaptureTypeDIB";
            this.radioButtonCaptureTypeDIB.Size = new System.Drawing.Size(48, 24);
            this.radioButtonCaptureTypeDIB.TabIndex = 1;
            this.radioButtonCaptureTypeDIB.Text = "DIB";
            this.radioButtonCaptureTypeDIB.CheckedChanged += new System.EventHandler(this.radioButtonCaptureTypeDIB_CheckedChanged);
            // 
            // radioButtonCaptureTypeDDB
            // 
            this.radioButtonCaptureTypeDDB.Location = new System.Drawing.Point(8, 16);
            this.radioButtonCaptureTypeDDB.Name = "radioButtonCaptureTypeDDB";
            this.radioButtonCaptureTypeDDB.Size = new System.Drawing.Size(88, 24);
            this.radioButtonCaptureTypeDDB.TabIndex = 0;
            this.radioButtonCaptureTypeDDB.Text = ".NET (DDB)";
            this.radioButtonCaptureTypeDDB.CheckedChanged += new System.EventHandler(this.radioButtonCaptureDDB_CheckedChanged);
            // 
            // btnCloseCard
            // 
            this.btnCloseCard.Enabled = false;
            this.btnCloseCard.Location = new System.Drawing.Point(8, 56);
            this.btnCloseCard.Name = "btnCloseCard";
            this.btnCloseCard.Size = new System.Drawing.Size(88, 18);
            this.btnCloseCard.TabIndex = 26;
            this.btnCloseCard.Text = "Close System";
            this.btnCloseCard.Click += new System.EventHandler(this.btnCloseCard_Click);
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.Enabled = false;
            this.btnZoomOut.Location = new System.Drawing.Point(80, 16);
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Size = new System.Drawing.Size(64, 17);
            this.btnZoomOut.TabIndex = 39;
            this.btnZoomOut.Text = "Zoom Out";
            this.btnZoomOut.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnZoom_MouseUp);
            this.btnZoomOut.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnZoomOut_MouseDown);
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.Enabled = false;
            this.btnZoomIn.Location = new System.Drawing.Point(10, 16);
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Size = new System.Drawing.Size(65, 17);
            this.btnZoomIn.TabIndex = 38;
            this.btnZoomIn.Text = "Zoom In";
            this.btnZoomIn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnZoom_MouseUp);
            this.btnZoomIn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnZoomIn_MouseDown);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.radioButtonRotate270);
            this.groupBox6.Controls.Add(this.radioButtonRotate90);
            this.groupBox6.Controls.Add(this.radioButtonRotate0);
            this.groupBox6.Enabled = false;
            this.groupBox6.Location = new System.Drawing.Point(8, 560);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(160, 48);
            this.groupBox6.TabIndex = 41;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Video Rotation";
            // 
            // radioButtonRotate270
            // 
            this.radioButtonRotate270.Location = new System.Drawing.Point(104, 16);
            this.radioButtonRotate270.Name = "radioButtonRotate270";
            this.radioButtonRotate270.Size = new System.Drawing.Size(48, 24);
            this.radioButtonRotate270.TabIndex = 2;
            this.radioButtonRotate270.Text = "270";
            this.radioButtonRotate270.CheckedChanged += new System.EventHandler(this.radioButtonRotate270_CheckedChanged);
            // 
            // radioButtonRotate90
            // 
            this.radioButtonRotate90.Location = new System.Drawing.Point(64, 16);
            this.radioButtonRotate90.Name = "radioButtonRotate90";
            this.radioButtonRotate90.Size = new System.Drawing.Size(48, 24);
            this.radioButtonRotate90.TabIndex = 1;
            this.radioButtonRotate90.Text = "90";
            this.radioButtonRotate90.CheckedChanged += new System.EventHandler(this.radioButtonRotate90_CheckedChanged);
            // 
            // radioButtonRotate0
            // 
            this.radioButtonRotate0.Checked = true;
            this.radioButtonRotate0.Location = new System.Drawing.Point(24, 16);
            this.radioButtonRotate0.Name = "radioButtonRotate0";
            this.radioButtonRotate0.Size = new System.Drawing.Size(32, 24);
            this.radioButtonRotate0.TabIndex = 0;
            this.radioButtonRotate0.TabStop = true;
            this.radioButtonRotate0.Text = "0";
            this.radioButtonRotate0.CheckedChanged += new System.EventHandler(this.radioButtonRotate0_CheckedChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(272, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(10, 10);
            this.pictureBox1.TabIndex = 42;
            this.pictureBox1.TabStop = false;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.btnCloseCard);
            this.groupBox7.Controls.Add(this.btnInitSystem);
            this.groupBox7.Location = new System.Drawing.Point(8, 8);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(104, 88);
            this.groupBox7.TabIndex = 47;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Init & Quit";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.btnTurnOffVideo);
            this.groupBox8.Controls.Add(this.btnShowVideo);
            this.groupBox8.Controls.Add(this.btnFreeze);
            this.groupBox8.Location = new System.Drawing.Point(176, 8);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(104, 96);
            this.groupBox8.TabIndex = 48;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Video Modes";
            // 
            // btnShowVideo
            // 
            this.btnShowVideo.Location = new System.Drawing.Point(8, 40);
            this.btnShowVideo.Name = "btnShowVideo";
            this.btnShowVideo.Size = new System.Drawing.Size(88, 18);
            this.btnShowVideo.TabIndex = 49;
            this.btnShowVideo.Text = "Show Video";
            this.btnShowVideo.Click += new System.EventHandler(this.btnShowVideo_Click);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.hScrollBarFlashLevel);
            this.groupBox9.Controls.Add(this.IrisUp);
            this.groupBox9.Controls.Add(this.IrisDown);
            this.groupBox9.Controls.Add(this.groupBox5);
            this.groupBox9.Controls.Add(this.FlashIris_textbox);
            this.groupBox9.Controls.Add(this.label7);
            this.groupBox9.Controls.Add(this.hScrollBarSetLiveBrightness);
            this.groupBox9.Controls.Add(this.Brightness);
            this.groupBox9.Location = new System.Drawing.Point(320, 16);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(120, 360);
            this.groupBox9.TabIndex = 49;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Capture & Brightness";
            // 
            // hScrollBarFlashLevel
            // 
            this.hScrollBarFlashLevel.LargeChange = 1;
            this.hScrollBarFlashLevel.Location = new System.Drawing.Point(0, 144);
            this.hScrollBarFlashLevel.Maximum = 32;
            this.hScrollBarFlashLevel.Name = "hScrollBarFlashLevel";
            this.hScrollBarFlashLevel.Size = new System.Drawing.Size(112, 16);
            this.hScrollBarFlashLevel.TabIndex = 61;
            this.hScrollBarFlashLevel.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBarFlashLevel_Scroll);
            // 
            // hScrollBarSetLiveBrightness
            // 
            this.hScrollBarSetLiveBrightness.LargeChange = 1;
            this.hScrollBarSetLiveBrightness.Location = new System.Drawing.Point(0, 96);
            this.hScrollBarSetLiveBrightness.Maximum = 15;
            this.hScrollBarSetLiveBrightness.Name = "hScrollBarSetLiveBrightness";
            this.hScrollBarSetLiveBrightness.Size = new System.Drawing.Size(112, 16);
            this.hScrollBarSetLiveBrightness.TabIndex = 59;
            this.hScrollBarSetLiveBrightness.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBarSetLiveBrightness_Scroll);
            // 
            // Brightness
            // 
            this.Brightness.Location = new System.Drawing.Point(24, 80);
            this.Brightness.Name = "Brightness";
            this.Brightness.Size = new System.Drawing.Size(72, 16);
            this.Brightness.TabIndex = 60;
            this.Brightness.Text = "Live Bright";
            // 
            // btnCapture
            // 
            this.btnCapture.Enabled = false;
            this.btnCapture.Location = new System.Drawing.Point(152, 16);
            this.btnCapture.Name = "btnCapture";
            this.btnCapture.Size = new System.Drawing.Size(184, 22);
            this.btnCapture.TabIndex = 27;
            this.btnCapture.Text = "Live Capture ";
            this.btnCapture.Click += new System.EventHandler(this.btnCapture_Click);
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.label17);
            this.groupBox10.Controls.Add(this.hScrollBarZoom);
            this.groupBox10.Controls.Add(this.btnHome);
            this.groupBox10.Controls.Add(this.btnPanLeft);
            this.groupBox10.Controls.Add(this.btnPanRight);
            this.groupBox10.Controls.Add(this.btnTiltDown);
            this.groupBox10.Controls.Add(this.btnTiltUp);
            this.groupBox10.Controls.Add(this.btnZoomIn);
            this.groupBox10.Controls.Add(this.btnZoomOut);
            this.groupBox10.Controls.Add(this.groupBox1);
            this.groupBox10.Location = new System.Drawing.Point(8, 104);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(160, 248);
            this.groupBox10.TabIndex = 50;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Manual Position";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(40, 48);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(80, 16);
            this.label17.TabIndex = 55;
            this.label17.Text = "Zoom Control";
            // 
            // hScrollBarZoom
            // 
            this.hScrollBarZoom.LargeChange = 200;
            this.hScrollBarZoom.Location = new System.Drawing.Point(16, 72);
            this.hScrollBarZoom.Maximum = 16550;
            this.hScrollBarZoom.Name = "hScrollBarZoom";
            this.hScrollBarZoom.Size = new System.Drawing.Size(128, 17);
            this.hScrollBarZoom.SmallChange = 200;
            this.hScrollBarZoom.TabIndex = 54;
            this.hScrollBarZoom.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBarZoom_Scroll);
            // 
            // btnHome
            // 
            this.btnHome.Location = new System.Drawing.Point(8, 176);
            this.btnHome.Name = "btnHome";
            this.btnHome.Size = new System.Drawing.Size(136, 16);
            this.btnHome.TabIndex = 53;
            this.btnHome.Text = "Home";
            this.btnHome.Click += new System.EventHandler(this.btnHome_Click);
            // 
            // btnPanLeft
            // 
            this.btnPanLeft.Location = new System.Drawing.Point(8, 152);
            this.btnPanLeft.Name = "btnPanLeft";
            this.btnPanLeft.Size = new System.Drawing.Size(65, 17);
            this.btnPanLeft.TabIndex = 52;
            this.btnPanLeft.Text = "Pan Left";
            this.btnPanLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnPanLeft_MouseUp);
            this.btnPanLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPanLeft_MouseDown);
            // 
            // btnPanRight
            // 
            this.btnPanRight.Location = new System.Drawing.Point(80, 152);
            this.btnPanRight.Name = "btnPanRight";
            this.btnPanRight.Size = new System.Drawing.Size(65, 17);
            this.btnPanRight.TabIndex = 51;
            this.btnPanRight.Text = "Pan Right";
            this.btnPanRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnPanRight_MouseUp);
            this.btnPanRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPanRight_MouseDown);
            // 
            // btnTiltDown
            // 
            this.btnTiltDown.Location = new System.Drawing.Point(80, 112);
            this.btnTiltDown.Name = "btnTiltDown";
            this.btnTiltDown.Size = new System.Drawing.Size(65, 17);
            this.btnTiltDown.TabIndex = 49;
            this.btnTiltDown.Text = "Tilt Dn";
            this.btnTiltDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnTiltDown_MouseUp);
            this.btnTiltDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTiltDown_MouseDown);
            // 
            // btnTiltUp
            // 
            this.btnTiltUp.Location = new System.Drawing.Point(10, 112);
            this.btnTiltUp.Name = "btnTiltUp";
            this.btnTiltUp.Size = new System.Drawing.Size(65, 17);
            this.btnTiltUp.TabIndex = 48;
            this.btnTiltUp.Text = "TiltUp";
            this.btnTiltUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnTiltUp_MouseUp);
            this.btnTiltUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTiltUp_MouseDown);
            // 
            // numericUpDownCaptureSharpness
            // 
            this.numericUpDownCaptureSharpness.Location = new System.Drawing.Point(32, 40);
            this.numericUpDownCaptureSharpness.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numericUpDownCaptureSharpness.Minimum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numericUpDownCaptureSharpness.Name = "numericUpDownCaptureSharpness";
            this.numericUpDownCaptureSharpness.ReadOnly = true;
            this.numericUpDownCaptureSharpness.Size = new System.Drawing.Size(48, 20);
            this.numericUpDownCaptureSharpness.TabIndex = 51;
            this.numericUpDownCaptureSharpness.TabStop = false;
            this.numericUpDownCaptureSharpness.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numericUpDownCaptureSharpness.ValueChanged += new System.EventHandler(this.numericUpDownCaptureSharpness_ValueChanged);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(104, 16);
            this.label5.TabIndex = 52;
            this.label5.Text = "Capture Sharpness";
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(13, 72);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(104, 16);
            this.label14.TabIndex = 53;
            this.label14.Text = "Live Sharpness";
            // 
            // numericUpDownLiveSharpness
            // 
            this.numericUpDownLiveSharpness.Location = new System.Drawing.Point(32, 88);
            this.numericUpDownLiveSharpness.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDownLiveSharpness.Name = "numericUpDownLiveSharpness";
            this.numericUpDownLiveSharpness.ReadOnly = true;
            this.numericUpDownLiveSharpness.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownLiveSharpness.TabIndex = 54;
            this.numericUpDownLiveSharpness.ValueChanged += new System.EventHandler(this.numericUpDownLiveSharpness_ValueChanged);
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.label5);
            this.groupBox11.Controls.Add(this.numericUpDownCaptureSharpness);
            this.groupBox11.Controls.Add(this.label14);
            this.groupBox11.Controls.Add(this.numericUpDownLiveSharpness);
            this.groupBox11.Location = new System.Drawing.Point(320, 400);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(120, 120);
            this.groupBox11.TabIndex = 55;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Sharpness";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtCapturedScaleHeight);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.txtCapturedScaleWidth);
            this.groupBox2.Controls.Add(this.radioScalePixels);
            this.groupBox2.Controls.Add(this.radioRawPixels);
            this.groupBox2.Location = new System.Drawing.Point(312, 536);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(128, 104);
            this.groupBox2.TabIndex = 56;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Captured Image Size";
            // 
            // txtCapturedScaleHeight
            // 
            this.txtCapturedScaleHeight.Enabled = false;
            this.txtCapturedScaleHeight.Location = new System.Drawing.Point(71, 76);
            this.txtCapturedScaleHeight.Name = "txtCapturedScaleHeight";
            this.txtCapturedScaleHeight.Size = new System.Drawing.Size(40, 20);
            this.txtCapturedScaleHeight.TabIndex = 5;
            this.txtCapturedScaleHeight.TabStop = false;
            this.txtCapturedScaleHeight.Text = "0";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(72, 60);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(37, 17);
            this.label15.TabIndex = 4;
            this.label15.Text = "Height";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(11, 58);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(33, 17);
            this.label8.TabIndex = 3;
            this.label8.Text = "Width";
            // 
            // txtCapturedScaleWidth
            // 
            this.txtCapturedScaleWidth.Enabled = false;
            this.txtCapturedScaleWidth.Location = new System.Drawing.Point(14, 74);
            this.txtCapturedScaleWidth.Name = "txtCapturedScaleWidth";
            this.txtCapturedScaleWidth.Size = new System.Drawing.Size(40, 20);
            this.txtCapturedScaleWidth.TabIndex = 2;
            this.txtCapturedScaleWidth.TabStop = false;
            this.txtCapturedScaleWidth.Text = "0";
            // 
            // radioScalePixels
            // 
            this.radioScalePixels.Location = new System.Drawing.Point(8, 40);
            this.radioScalePixels.Name = "radioScalePixels";
            this.radioScalePixels.Size = new System.Drawing.Size(80, 14);
            this.radioScalePixels.TabIndex = 1;
            this.radioScalePixels.Text = "Scale Pixels";
            this.radioScalePixels.CheckedChanged += new System.EventHandler(this.radioScalePixels_CheckedChanged);
            // 
            // radioRawPixels
            // 
            this.radioRawPixels.Checked = true;
            this.radioRawPixels.Location = new System.Drawing.Point(8, 19);
            this.radioRawPixels.Name = "radioRawPixels";
            this.radioRawPixels.Size = new System.Drawing.Size(80, 14);
            this.radioRawPixels.TabIndex = 0;
            this.radioRawPixels.TabStop = true;
            this.radioRawPixels.Text = "Raw Pixels";
            this.radioRawPixels.CheckedChanged += new System.EventHandler(this.radioRawPixels_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.numericUpDownYPixels);
            this.groupBox3.Controls.Add(this.numericUpDownXPixels);
            this.groupBox3.Controls.Add(this.btnPositionCamera);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.txtZoomPos);
            this.groupBox3.Controls.Add(this.btnReadZoom);
            this.groupBox3.Controls.Add(this.btnSetZoomPos);
            this.groupBox3.Location = new System.Drawing.Point(8, 368);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(160, 176);
            this.groupBox3.TabIndex = 57;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Auto Position";
            // 
            // numericUpDownYPixels
            // 
            this.numericUpDownYPixels.Location = new System.Drawing.Point(96, 112);
            this.numericUpDownYPixels.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.numericUpDownYPixels.Minimum = new decimal(new int[] {
            600,
            0,
            0,
            -2147483648});
            this.numericUpDownYPixels.Name = "numericUpDownYPixels";
            this.numericUpDownYPixels.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownYPixels.TabIndex = 69;
            // 
            // numericUpDownXPixels
            // 
            this.numericUpDownXPixels.Location = new System.Drawing.Point(24, 112);
            this.numericUpDownXPixels.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.numericUpDownXPixels.Minimum = new decimal(new int[] {
            600,
            0,
            0,
            -2147483648});
            this.numericUpDownXPixels.Name = "numericUpDownXPixels";
            this.numericUpDownXPixels.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownXPixels.TabIndex = 68;
            // 
            // btnPositionCamera
            // 
            this.btnPositionCamera.Location = new System.Drawing.Point(16, 136);
            this.btnPositionCamera.Name = "btnPositionCamera";
            this.btnPositionCamera.Size = new System.Drawing.Size(136, 21);
            this.btnPositionCamera.TabIndex = 67;
            this.btnPositionCamera.Text = "Position Camera";
            this.btnPositionCamera.Click += new System.EventHandler(this.btnPositionCamera_Click);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(95, 93);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(45, 14);
            this.label16.TabIndex = 64;
            this.label16.Text = "Y Pixels";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(23, 93);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(45, 14);
            this.label6.TabIndex = 63;
            this.label6.Text = "X Pixels";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(38, 18);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(80, 16);
            this.label13.TabIndex = 62;
            this.label13.Text = "Zoom Position";
            // 
            // txtZoomPos
            // 
            this.txtZoomPos.Location = new System.Drawing.Point(43, 36);
            this.txtZoomPos.Name = "txtZoomPos";
            this.txtZoomPos.Size = new System.Drawing.Size(72, 20);
            this.txtZoomPos.TabIndex = 59;
            this.txtZoomPos.Text = "0";
            // 
            // btnReadZoom
            // 
            this.btnReadZoom.Location = new System.Drawing.Point(5, 64);
            this.btnReadZoom.Name = "btnReadZoom";
            this.btnReadZoom.Size = new System.Drawing.Size(71, 19);
            this.btnReadZoom.TabIndex = 60;
            this.btnReadZoom.Text = "Read Zoom";
            this.btnReadZoom.Click += new System.EventHandler(this.btnReadZoom_Click);
            // 
            // btnSetZoomPos
            // 
            this.btnSetZoomPos.Location = new System.Drawing.Point(88, 64);
            this.btnSetZoomPos.Name = "btnSetZoomPos";
            this.btnSetZoomPos.Size = new System.Drawing.Size(64, 19);
            this.btnSetZoomPos.TabIndex = 61;
            this.btnSetZoomPos.Text = "Set Zoom";
            this.btnSetZoomPos.Click += new System.EventHandler(this.btnSetZoomPos_Click);
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.radioButtonCorrectionOn);
            this.groupBox12.Controls.Add(this.radioButtonCorrectionOff);
            this.groupBox12.Location = new System.Drawing.Point(176, 312);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(136, 48);
            this.groupBox12.TabIndex = 58;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Fluorescent  Correct ";
            // 
            // radioButtonCorrectionOn
            // 
            this.radioButtonCorrectionOn.Location = new System.Drawing.Point(80, 24);
            this.radioButtonCorrectionOn.Name = "radioButtonCorrectionOn";
            this.radioButtonCorrectionOn.Size = new System.Drawing.Size(40, 16);
            this.radioButtonCorrectionOn.TabIndex = 1;
            this.radioButtonCorrectionOn.Text = "On";
            this.radioButtonCorrectionOn.CheckedChanged += new System.EventHandler(this.radioButtonCorrectionOn_CheckedChanged);
            // 
            // radioButtonCorrectionOff
            // 
            this.radioButtonCorrectionOff.Checked = true;
            this.radioButtonCorrectionOff.Location = new System.Drawing.Point(24, 24);
            this.radioButtonCorrectionOff.Name = "radioButtonCorrectionOff";
            this.radioButtonCorrectionOff.Size = new System.Drawing.Size(40, 16);
            this.radioButtonCorrectionOff.TabIndex = 0;
            this.radioButtonCorrectionOff.TabStop = true;
            this.radioButtonCorrectionOff.Text = "Off";
            this.radioButtonCorrectionOff.CheckedChanged += new System.EventHandler(this.radioButtonCorrectionOff_CheckedChanged);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(136, 48);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(8, 8);
            this.button1.TabIndex = 61;
            this.button1.Text = "button1";
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.btnShowVideo_Click);
            // 
            // vScrollBarBluePaint
            // 
            this.vScrollBarBluePaint.Enabled = false;
            this.vScrollBarBluePaint.LargeChange = 1;
            this.vScrollBarBluePaint.Location = new System.Drawing.Point(24, 328);
            this.vScrollBarBluePaint.Maximum = 50;
            this.vScrollBarBluePaint.Minimum = -50;
            this.vScrollBarBluePaint.Name = "vScrollBarBluePaint";
            this.vScrollBarBluePaint.Size = new System.Drawing.Size(17, 208);
            this.vScrollBarBluePaint.TabIndex = 62;
            this.vScrollBarBluePaint.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBarBluePaint_Scroll);
            // 
            // vScrollBarRedPaint
            // 
            this.vScrollBarRedPaint.Enabled = false;
            this.vScrollBarRedPaint.LargeChange = 1;
            this.vScrollBarRedPaint.Location = new System.Drawing.Point(24, 56);
            this.vScrollBarRedPaint.Maximum = 50;
            this.vScrollBarRedPaint.Minimum = -50;
            this.vScrollBarRedPaint.Name = "vScrollBarRedPaint";
            this.vScrollBarRedPaint.Size = new System.Drawing.Size(17, 208);
            this.vScrollBarRedPaint.TabIndex = 0;
            this.vScrollBarRedPaint.Value = -50;
            this.vScrollBarRedPaint.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBarRedPaint_Scroll);
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.buttonDefaultColorCorrection);
            this.groupBox13.Controls.Add(this.textBoxBlueColorCorrection);
            this.groupBox13.Controls.Add(this.textBoxRedColorCorrection);
            this.groupBox13.Controls.Add(this.label19);
            this.groupBox13.Controls.Add(this.label18);
            this.groupBox13.Controls.Add(this.vScrollBarRedPaint);
            this.groupBox13.Controls.Add(this.vScrollBarBluePaint);
            this.groupBox13.Location = new System.Drawing.Point(456, 24);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(88, 608);
            this.groupBox13.TabIndex = 0;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Color Adjust";
            // 
            // buttonDefaultColorCorrection
            // 
            this.buttonDefaultColorCorrection.Location = new System.Drawing.Point(8, 576);
            this.buttonDefaultColorCorrection.Name = "buttonDefaultColorCorrection";
            this.buttonDefaultColorCorrection.TabIndex = 68;
            this.buttonDefaultColorCorrection.Text = "Default";
            this.buttonDefaultColorCorrection.Click += new System.EventHandler(this.buttonDefaultColorCorrection_Click);
            // 
            // textBoxBlueColorCorrection
            // 
            this.textBoxBlueColorCorrection.Location = new System.Drawing.Point(16, 544);
            this.textBoxBlueColorCorrection.Name = "textBoxBlueColorCorrection";
            this.textBoxBlueColorCorrection.Size = new System.Drawing.Size(32, 20);
            this.textBoxBlueColorCorrection.TabIndex = 67;
            this.textBoxBlueColorCorrection.Text = "0";
            // 
            // textBoxRedColorCorrection
            // 
            this.textBoxRedColorCorrection.Location = new System.Drawing.Point(16, 272);
            this.textBoxRedColorCorrection.Name = "textBoxRedColorCorrection";
            this.textBoxRedColorCorrection.Size = new System.Drawing.Size(32, 20);
            this.textBoxRedColorCorrection.TabIndex = 66;
            this.textBoxRedColorCorrection.Text = "0";
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(16, 32);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(32, 16);
            this.label19.TabIndex = 2;
            this.label19.Text = "Red";
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(16, 304);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(32, 16);
            this.label18.TabIndex = 64;
            this.label18.Text = "Blue";
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.radioPreviewOff);
            this.groupBox14.Controls.Add(this.radioPreviewOn);
            this.groupBox14.Controls.Add(this.btnCapture);
            this.groupBox14.Controls.Add(this.panel1);
            this.groupBox14.Location = new System.Drawing.Point(48, 640);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(464, 64);
            this.groupBox14.TabIndex = 65;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "Capture";
            // 
            // radioPreviewOff
            // 
            this.radioPreviewOff.Location = new System.Drawing.Point(360, 32);
            this.radioPreviewOff.Name = "radioPreviewOff";
            this.radioPreviewOff.Size = new System.Drawing.Size(88, 16);
            this.radioPreviewOff.TabIndex = 1;
            this.radioPreviewOff.Text = "Preview Off";
            // 
            // radioPreviewOn
            // 
            this.radioPreviewOn.Checked = true;
            this.radioPreviewOn.Location = new System.Drawing.Point(360, 16);
            this.radioPreviewOn.Name = "radioPreviewOn";
            this.radioPreviewOn.Size = new System.Drawing.Size(88, 16);
            this.radioPreviewOn.TabIndex = 0;
            this.radioPreviewOn.TabStop = true;
            this.radioPreviewOn.Text = "Preview On";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioButtonFlashOn);
            this.panel1.Controls.Add(this.radioButtonFlashOff);
            this.panel1.Location = new System.Drawing.Point(8, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(104, 40);
            this.panel1.TabIndex = 33;
            // 
            // radioButtonFlashOn
            // 
            this.radioButtonFlashOn.Location = new System.Drawing.Point(8, 0);
            this.radioButtonFlashOn.Name = "radioButtonFlashOn";
            this.radioButtonFlashOn.Size = new System.Drawing.Size(72, 16);
            this.radioButtonFlashOn.TabIndex = 34;
            this.radioButtonFlashOn.Text = "Flash On";
            this.radioButtonFlashOn.CheckedChanged += new System.EventHandler(this.radioButtonFlashOn_CheckedChanged);
            // 
            // radioButtonFlashOff
            // 
            this.radioButtonFlashOff.Checked = true;
            this.radioButtonFlashOff.Location = new System.Drawing.Point(8, 16);
            this.radioButtonFlashOff.Name = "radioButtonFlashOff";
            this.radioButtonFlashOff.Size = new System.Drawing.Size(72, 16);
            this.radioButtonFlashOff.TabIndex = 33;
            this.radioButtonFlashOff.TabStop = true;
            this.radioButtonFlashOff.Text = "Flash Off";
            this.radioButtonFlashOff.CheckedChanged += new System.EventHandler(this.radioButtonFlashOff_CheckedChanged);
            // 
            // btnSaveImage
            // 
            this.btnSaveImage.Location = new System.Drawing.Point(16, 688);
            this.btnSaveImage.Name = "btnSaveImage";
            this.btnSaveImage.Size = new System.Drawing.Size(8, 28);
            this.btnSaveImage.TabIndex = 66;
            this.btnSaveImage.Text = "Save Image";
            this.btnSaveImage.Visible = false;
            this.btnSaveImage.Click += new System.EventHandler(this.btnSaveImage_Click);
            // 
            // btnClearDDB
            // 
            this.btnClearDDB.Location = new System.Drawing.Point(96, 616);
            this.btnClearDDB.Name = "btnClearDDB";
            this.btnClearDDB.Size = new System.Drawing.Size(16, 23);
            this.btnClearDDB.TabIndex = 67;
            this.btnClearDDB.Text = "Clear DDB";
            this.btnClearDDB.Visible = false;
            this.btnClearDDB.Click += new System.EventHandler(this.btnClearDDB_Click);
            // 
            // Form1
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(552, 718);
            this.Controls.Add(this.btnClearDDB);
            this.Controls.Add(this.btnSaveImage);
            this.Controls.Add(this.groupBox14);
            this.Controls.Add(this.groupBox13);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox12);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox11);
            this.Controls.Add(this.groupBox10);
            this.Controls.Add(this.groupBox9);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.LivAdjustments);
            this.Menu = this.mainMenu1;
            this.Name = "Form1";
            this.Text = "Camera .NET SDK Tester";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Closed += new System.EventHandler(this.Form1_Closed);
            this.LivAdjustments.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ColorUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BlueUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RedUpDown)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCaptureSharpness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLiveSharpness)).EndInit();
            this.groupBox11.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownYPixels)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownXPixels)).EndInit();
            this.groupBox12.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            this.groupBox14.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread, for the clipboard
        /// capture type and the common dialogs.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Application.Run returns only after the form closes, so Form1_Closed, which stops
            // video and closes the card, runs before Main ends.
            Application.Run(new Form1());
        }


        /// <summary>
        /// Enables the controls that need an initialised device. Call it only after VC_InitSystem
        /// has succeeded.
        /// </summary>
        private void EnableButtons()
        {
            btnFreeze.Enabled = true;
            btnCloseCard.Enabled = true;
            btnZoomIn.Enabled = true;
            btnZoomOut.Enabled = true;
            btnCapture.Enabled = true;
            btnTurnOffVideo.Enabled = true;
            btnDisplayVideo.Enabled = true;
            // The designer leaves the rotation group disabled because its handlers use
            // DisplayVideoWindow, which exists only after Init. Close System disables it again.
            groupBox6.Enabled = true;
        }
        /// <summary>
        /// Starts the device, loads its current settings into the controls and starts live video in
        /// a separate window. The video window is created only once per ShowImage cycle, so a
        /// second Init reuses the same window handle.
        /// </summary>
        private void btnInitSystem_Click(object sender, System.EventArgs e)
        {
            if(ShowImage == false)
            {
                DisplayVideoWindow = new Dialog();
                ShowImage = true;
            }
            // The SDK sends video to, and drains messages into, this window handle. The window
            // must exist before this call.
            ErrorLevel = VALCam_Control(VC_InitSystem,(int)DisplayVideoWindow.Handle,0,0,0); 
            // Any result below 1 counts as a failed start. The card is closed so that a later Init
            // begins from a clean state.
            if(ErrorLevel < 1)
            {
                // EnableButtons is never reached on this path, so the device buttons stay disabled
                // until an Init succeeds.
                MessageBox.Show("Failure in Device Initializaton, Reconnect USB Cable");
                VALCam_Control(VC_CloseCard,0,0,0,0);
				return;
            }
            // Registers the video window as the target for SDK messages. This must come after a
            // successful init.
            VALCam_Control(VC_MessageDrainHnd,(int)DisplayVideoWindow.Handle,0,0,0);
            
            // Loads the device's stored colour, sharpness and brightness values before the
            // defaults below override the crop and scale.
            ReadCurrentParameters();
            
            // The lens position is read once here, so the slider and text box start where the lens
            // actually is.
            int ZPos = VALCam_Control(VC_ReadZoomPosition,0,0,0,0);
            // Assigning a ScrollBar value outside 0..16550 throws, so this relies on the device
            // reporting a zoom within that range.
            hScrollBarZoom.Value = ZPos;
            txtZoomPos.Text= ZPos.ToString();

            // Capture type and the radio button are set together so that iCaptureType matches what
            // the user sees.
            iCaptureType = (int) eCaptureType.CLIPBOARD;
            // Setting Checked fires the clipboard radio's handler, which stores the same value in
            // iCaptureType again.
            radioButtonCaptureTypeClipBoard.Checked = true;

            // The labels follow the Flash Off radio, because an Init can start in either mode.
            if(radioButtonFlashOff.Checked == true)
            {

                lblRed.Text = "Live Red";
                lblBlue.Text = "Live Blue";
                lblColor.Text = "Live Color";
                IrisUp.Text = "Live Iris Up";
                IrisDown.Text = "Live Iris Down";
				btnCapture.Text = "Live Capture";
                LivAdjustments.Text = "Live Adjustments";
            }
            else
            {
                lblRed.Text = "Flash Red";
                lblBlue.Text = "Flash Blue";
                lblColor.Text = "Flash Color";
                IrisUp.Text = "Flash Intensity Up";
                IrisDown.Text = "Flash Intensity Down";
                btnCapture.Text = "Flash Capture";
                LivAdjustments.Text = "Flash Adjustments";
            }


            // These are the default unrotated crop and scale values. The same numbers appear in
            // the 0-degree rotation handler and must stay in step with it.
            txtHorzPos.Text = "0";
            txtVertPos.Text = "0";
            txtHorzSize.Text = "625";
            txtVertSize.Text = "477";
            txtXCrop.Text = "4";
            txtYCrop.Text = "3";
            txtHScale.Text = "625";
            txtVScale.Text = "477";
            iCapturedScaleWidth=0;
            iCapturedScaleHeight=0;


            // The values are parsed back from the text boxes so that the fields and the displayed
            // values cannot differ.
            iHSize = System.Convert.ToInt32(txtHorzSize.Text);
            iVSize = System.Convert.ToInt32(txtVertSize.Text);
            iHPos = System.Convert.ToInt32(txtHorzPos.Text);
            iVPos = System.Convert.ToInt32(txtVertPos.Text);
            iXCropStart = System.Convert.ToInt32(txtXCrop.Text);
            iYCropStart = System.Convert.ToInt32(txtYCrop.Text);
            iHScale = System.Convert.ToInt32(txtHScale.Text);
            iVScale = System.Convert.ToInt32(txtVScale.Text);

            // FlashIrisLevel was just read from the device in ReadCurrentParameters. The slider's
            // range is 0..32, and a value outside it throws here.
            hScrollBarFlashLevel.Value = FlashIrisLevel;
            // Forces rotation to 0 so that RotationValue and the device agree after a re-init.
            VALCam_Control(VC_RotateLiveDisplay,0,0,0,0);
            RotationValue = 0;

            // Cropping must be set before VC_DisplayVideo, which uses the current crop.
            VALCam_Control(VC_SetCropParameters,iXCropStart,iYCropStart,iHSize,iVSize);
            

            // The client area is made exactly iHScale by iVScale, the size passed to
            // VC_DisplayVideo below, so the video fills the window.
            DisplayVideoWindow.ClientSize = new Size(iHScale, iVScale);
            // Places the video window just to the right of this form, with a 2-pixel gap.
            DisplayVideoWindow.Location = new Point(( this.Location.X + this.Size.Width+2) , this.Location.Y);

            // CaptureSharpness came from the device. The control's range is 200..999, so a value
            // outside it throws, and an in-range change fires ValueChanged, which stores the same
            // value again.
            numericUpDownCaptureSharpness.Value=CaptureSharpness;

            // The last two arguments are the displayed width and height, so they match the
            // window's client size set above.
            VALCam_Control(VC_DisplayVideo, 0, 0, iHScale, iVScale);
            // The window is shown only after the crop and display calls, so it appears with video
            // already set up.
            DisplayVideoWindow.Show();

            EnableButtons();
            // Here the caption follows bFlashOn, while the block above followed the radio button.
            // The flash radio handlers keep the two in agreement.
            if(bFlashOn == false)
            {
                btnCapture.Text = "Live Capture";
            }
            else
            {
                btnCapture.Text = "Flash Capture";
            }

        }
        /// <summary>
        /// Applies the crop, size and scale typed by the user. Convert.ToInt32 throws
        /// FormatException on a non-numeric or empty field.
        /// </summary>
        private void btnDisplayVideo_Click(object sender, System.EventArgs e)
        {
            iHSize = System.Convert.ToInt32(txtHorzSize.Text);
            iVSize = System.Convert.ToInt32(txtVertSize.Text);
            iHPos = System.Convert.ToInt32(txtHorzPos.Text);
            iVPos = System.Convert.ToInt32(txtVertPos.Text);
            iXCropStart = System.Convert.ToInt32(txtXCrop.Text);
            iYCropStart = System.Convert.ToInt32(txtYCrop.Text);
            iHScale = System.Convert.ToInt32(txtHScale.Text);
            iVScale = System.Convert.ToInt32(txtVScale.Text);
            // Limits depend on orientation. At 0 degrees the source is at most 640x480. When
            // rotated the axes swap, so the limits become 576 and 768. Out-of-range values snap to
            // fixed sizes, for example an HSize of 700 becomes 629, not 640.
            if(RotationValue == 0)
            {

                if(iHSize > 640)
                {
                    iHSize = 629;
                }
                if(iHSize < 100)
                {
                    iHSize = 100;
                }
                if(iVSize > 480)
                {
                    iVSize = 474;
                }
                if(iVSize < 100)
                {
                    iVSize = 100;
                }
            }
            else
            {
                if(iHSize > 576)
                {
                    iHSize = 474;
                }
                if(iHSize < 100)
                {
                    iHSize = 100;
                }
                if(iVSize > 768)
                {
                    iVSize = 629;
                }
                if(iVSize < 100)
                {
                    iVSize = 100;
                }
            }
            // This is an integer-division ratio check. For example, 625/477 and 311/237 both give
            // 1, so they pass. It only warns: the values are still sent. A zero VScale or VSize
            // throws DivideByZeroException here.
            if((iHScale/iVScale) != (iHSize/iVSize))
                MessageBox.Show("Invalid Scaling or Cropping values");
            // Crop comes first, and then display places the cropped picture at iHPos, iVPos at the
            // requested scale.
            VALCam_Control(VC_SetCropParameters,iXCropStart,iYCropStart,iHSize,iVSize);
            VALCam_Control(VC_DisplayVideo,iHPos,iVPos,iHScale,iVScale);
        }
        /// <summary>
        /// Video output is stopped before the card is closed.
        /// </summary>
        private void Form1_Closed(object sender, System.EventArgs e)
        {
            VALCam_Control(VC_NoVideoDisplay,0,0,0,0);
            VALCam_Control(VC_CloseCard,(int)Handle,0,0,0);
        }

        /// <summary>
        /// VC_Freeze with Param1 0 freezes the picture and with 1 resumes it. bFrozen tracks the
        /// state so that one button toggles.
        /// </summary>
        private void btnFreeze_Click(object sender, System.EventArgs e)
        {
            if (bFrozen == false)
            {
                VALCam_Control(VC_Freeze, 0, 0, 0, 0);
                btnFreeze.Text = "UnFreeze";
                bFrozen = true;
            }
            else
            {
                VALCam_Control(VC_Freeze, 1, 0, 0, 0);
                btnFreeze.Text = "Freeze";
                bFrozen = false;
            }
        }

        /// <summary>
        /// Only one motion may run at a time. A press while CameraMotion is not None is ignored
        /// until the matching MouseUp resets it.
        /// </summary>
        private void btnZoomIn_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (CameraMotion != eCameraMotion.None)
            {
                return;
            }
            // iPTZSpeed 0, 1 and 2 map to the slow, medium and fast variants. Any other value
            // falls back to medium.
            switch (iPTZSpeed)
            {

                case(0): // Slow Speed
                    VALCam_Control(VC_ZoomInSlow,0,0,0,0);
                    break;
                case(1): // Medium speed
                    VALCam_Control(VC_ZoomIn,0,0,0,0);
                    break;
                case(2): // Fast speed
                    VALCam_Control(VC_ZoomInFast,0,0,0,0);
                    break;
                default:
                    VALCam_Control(VC_ZoomIn,0,0,0,0);
                    break;
            }
            // The motion is recorded after the command, so btnZoom_MouseUp clears it when the
            // button is released.
            CameraMotion = eCameraMotion.ZoomIn;
        }

        /// <summary>
        /// This handler is shared by Zoom In and Zoom Out. After stopping, it reads back the real
        /// zoom position so the slider and text box follow the lens.
        /// </summary>
        private void btnZoom_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Stop comes before the read, so the position read is the one the lens stopped at.
            VALCam_Control(VC_ZoomStop,0,0,0,0);
            int ZPos = VALCam_Control(VC_ReadZoomPosition,0,0,0,0);
            // The zoom slider's range is 0..16550, and a reading outside it throws here.
            hScrollBarZoom.Value = ZPos;
            txtZoomPos.Text= ZPos.ToString();
            CameraMotion = eCameraMotion.None;
        }

        /// <summary>
        /// Works like btnZoomIn_MouseDown with the zoom-out codes, and shares btnZoom_MouseUp to
        /// stop.
        /// </summary>
        private void btnZoomOut_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (CameraMotion != eCameraMotion.None)
            {
                return;
            }
            switch (iPTZSpeed)
            {
                case(0): // Slow Speed
                    VALCam_Control(VC_ZoomOutSlow,0,0,0,0);
                    break;
                case(1): // Medium speed
                    VALCam_Control(VC_ZoomOut,0,0,0,0);
                    break;
                case(2): // Fast speed
                    VALCam_Control(VC_ZoomOutFast,0,0,0,0);
                    break;
                default:
                    VALCam_Control(VC_ZoomOut,0,0,0,0);
                    break;
            }
            CameraMotion = eCameraMotion.ZoomOut;
        }

        /// <summary>
        /// One set of controls edits either the live or the flash gains, depending on bFlashOn. The
        /// matching field is updated so that switching modes can restore it.
        /// </summary>
        private void LiveRedUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            if (bFlashOn == false)
            {
                iRedGain = (int)RedUpDown.Value;
                VALCam_Control(VC_SetRedLive, (int)RedUpDown.Value, 0, 0, 0);
            }
            else
            {
                iFlashRedGain = (int)RedUpDown.Value;
                VALCam_Control(VC_SetRedFlash, (int)RedUpDown.Value, 0, 0, 0);
            }
        }

        /// <summary>
        /// Routes blue the same way red is routed: the live or flash field and message are chosen
        /// by bFlashOn.
        /// </summary>
        private void LiveBlueUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            if (bFlashOn == false)
            {
                iBlueGain = (int)BlueUpDown.Value;
                VALCam_Control(VC_SetBlueLive, (int)BlueUpDown.Value, 0, 0, 0);
            }
            else
            {
                iFlashBlueGain = (int)BlueUpDown.Value;
                VALCam_Control(VC_SetBlueFlash, (int)BlueUpDown.Value, 0, 0, 0);
            }
        }

        /// <summary>
        /// Routes the colour gain the same way, storing it in iColorGain or iFlashColorGain.
        /// </summary>
        private void LiveColorUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            if (bFlashOn == false)
            {
                iColorGain = (int)ColorUpDown.Value;
                VALCam_Control(VC_SetColorLive, (int)ColorUpDown.Value, 0, 0, 0);
            }
            else
            {
                iFlashColorGain = (int)ColorUpDown.Value;
                VALCam_Control(VC_SetColorFlash, (int)ColorUpDown.Value, 0, 0, 0);
            }
        }
        /// <summary>
        /// Maps flash level 1..32 to a distance label and a FlashDistanceCompensation step. A level
        /// outside 1..32 leaves both the previous string and the compensation unchanged.
        /// </summary>
        private void SetFlashIrisString()
        {
            // For example, level 14 gives "14 2.5 feet" with compensation 4, and level 8 is the
            // first level with compensation 2.
            switch (FlashIrisLevel)
            {
                case 1:
                    strFlashIris = "1  <3 inches";
                    FlashDistanceCompensation = 1;
                    break;
                case 2:
                    strFlashIris = "2 4 inches";
                    FlashDistanceCompensation = 1;
                    break;
                case 3:
                    strFlashIris = "3 5 inches";
                    FlashDistanceCompensation = 1;
                    break;
                case 4:
                    strFlashIris = "4 6 inches";
                    FlashDistanceCompensation = 1;
                    break;
                case 5:
                    strFlashIris = "5 6.5 inches";
                    FlashDistanceCompensation = 1;
                    break;
                case 6:
                    strFlashIris = "6  8 inches";
                    FlashDistanceCompensation = 1;
                    break;
                case 7:
                    strFlashIris = "7  1 foot";
                    FlashDistanceCompensation = 1;
                    break;
                case 8:
                    strFlashIris = "8 1.2 feet";
                    FlashDistanceCompensation = 2;
                    break;
                case 9:
                    strFlashIris = "9 1.3 feet";
                    FlashDistanceCompensation = 2;
                    break;
                case 10:
                    strFlashIris = "10 1.5 feet";
                    FlashDistanceCompensation = 2;
                    break;
                case 11:
                    strFlashIris = "11 1.6 feet";
                    FlashDistanceCompensation = 3;
                    break;
                case 12:
                    strFlashIris = "12 1.8 feet";
                    FlashDistanceCompensation = 3;
                    break;
                case 13:
                    strFlashIris = "13 2 feet";
                    FlashDistanceCompensation = 3;
                    break;
                case 14:
                    strFlashIris = "14 2.5 feet";
                    FlashDistanceCompensation = 4;
                    break;
                case 15:
                    strFlashIris = "15 3 feet";
                    FlashDistanceCompensation = 4;
                    break;
                case 16:
                    strFlashIris = "16 3.5 feet";
                    FlashDistanceCompensation = 4;
                    break;
                case 17:
                    strFlashIris = "17 4 feet";
                    FlashDistanceCompensation = 4;
                    break;
                case 18:
                    strFlashIris = "18 5 feet";
                    FlashDistanceCompensation = 5;
                    break;
                case 19:
                    strFlashIris = "19 5.5 feet";
                    FlashDistanceCompensation = 5;
                    break;
                case 20:
                    strFlashIris = "20 6 feet";
                    FlashDistanceCompensation = 5;
                    break;
                case 21:
                    strFlashIris = "21 7 feet";
                    FlashDistanceCompensation = 6;
                    break;
                case 22:
                    strFlashIris = "22 8 feet";
                    FlashDistanceCompensation = 6;
                    break;
                case 23:
                    strFlashIris = "23 9 feet";
                    FlashDistanceCompensation = 6;
                    break;
                case 24:
                    strFlashIris = "24 10 feet";
                    FlashDistanceCompensation = 6;
                    break;
                case 25:
                    strFlashIris = "25 11 feet";
                    FlashDistanceCompensation = 7;
                    break;
                case 26:
                    strFlashIris = "26 11.5 feet";
                    FlashDistanceCompensation = 7;
                    break;
                case 27:
                    strFlashIris = "27 12 feet";
                    FlashDistanceCompensation = 7;
                    break;
                case 28:
                    strFlashIris = "28 12.5 feet";
                    FlashDistanceCompensation = 7;
                    break;
                case 29:
                    strFlashIris = "29 13 feet";
                    FlashDistanceCompensation = 8;
                    break;
                case 30:
                    strFlashIris = "30 14-15 feet";
                    FlashDistanceCompensation = 8;
                    break;
                case 31:
                    strFlashIris = "31 16-17 feet";
                    FlashDistanceCompensation = 8;
                    break;
                case 32:
                    strFlashIris = "32 18-20 feet";
                    FlashDistanceCompensation = 8;
                    break;
            }
            // Writes whatever label is current, so an out-of-range level shows the previous label
            // again.
            FlashIris_textbox.Text = strFlashIris;
        }

        /// <summary>
        /// In live mode the device adjusts the iris itself, and the slider is resynced from the
        /// brightness it reports. In flash mode the level is kept here.
        /// </summary>
        private void IrisUp_Click(object sender, System.EventArgs e)
        {
            if(bFlashOn==false)
            {
                VALCam_Control(VC_LiveIrisUp,0,0,0,0);
                // The slider is set from the device's reported level and not stepped here. A value
                // outside 0..15 throws.
                hScrollBarSetLiveBrightness.Value = VALCam_Control(VC_ReturnLiveBrightness,0,0,0,0);
            }
            else
            {
                // For example, at 31 the increment gives 32, which is set back to 31, so repeated
                // presses stay at 31.
                FlashIrisLevel++;
                // The flash level is capped at 31 by this button, although the slider allows 32.
                if(FlashIrisLevel > 31 )
                {
                    FlashIrisLevel = 31;
                }
                hScrollBarFlashLevel.Value = FlashIrisLevel;
                VALCam_Control(VC_SetFlashIrisLevel,FlashIrisLevel,0,0,0);
                SetFlashIrisString();
            }   
        }

        private void IrisDown_Click(object sender, System.EventArgs e)
        {
            if(bFlashOn == false)
            {	
                VALCam_Control(VC_LiveIrisDown,0,0,0,0);
                hScrollBarSetLiveBrightness.Value = VALCam_Control(VC_ReturnLiveBrightness,0,0,0,0);
            }
            else
            {
                // For example, at 2 the decrement gives 1, which passes through unchanged, and at
                // 1 it gives 0, which is raised back to 1.
                FlashIrisLevel--;
                // Level 1 is the floor. The decrement cannot go below it.
                if(FlashIrisLevel <= 1 )
                {
                    FlashIrisLevel = 1;
                }

                // The slider, the device and the label are all updated with the same clamped
                // level.
                hScrollBarFlashLevel.Value = FlashIrisLevel;
                VALCam_Control(VC_SetFlashIrisLevel,FlashIrisLevel,0,0,0);		
                SetFlashIrisString();
            }
        }

        /// <summary>
        /// Pulls every adjustable setting from the device. Each gain is clamped (colour 0..120, red
        /// and blue -25..25) before it reaches a NumericUpDown, because assigning a value outside
        /// the control's Minimum..Maximum throws. Only the current mode's values are shown, and
        /// both sets are stored.
        /// </summary>
        private void ReadCurrentParameters()
        {
            iColorGain = VALCam_Control(VC_ReturnLiveColor,0,0,0,0);
            if(iColorGain < 0)
            {
                iColorGain = 0;
            }
            if(iColorGain > 120)
            {
                iColorGain = 120;
            }
            // Writing Value fires LiveColorUpDown_ValueChanged when the value changes, and that
            // handler sends it back with VC_SetColorLive. A clamped value therefore reaches the
            // device too. For example, a reading of 130 is sent back as 120.
            if(radioButtonFlashOff.Checked)
            {
                ColorUpDown.Value = iColorGain;
            }
     
            iRedGain = VALCam_Control(VC_ReturnLiveRed,0,0,0,0);
            if(iRedGain < -25)
            {
                iRedGain = -25;
            }
            if(iRedGain > 25)
            {
                iRedGain = 25;
            }
            if(radioButtonFlashOff.Checked)
            {
                RedUpDown.Value = iRedGain;
            }
            iBlueGain = VALCam_Control(VC_ReturnLiveBlue,0,0,0,0);
            if(iBlueGain < -25)
            {
                iBlueGain = -25;
            }
            if(iBlueGain > 25)
            {
                iBlueGain = 25;
            }
            if(radioButtonFlashOff.Checked)
            {
                BlueUpDown.Value = iBlueGain;
            }

			// Auto-white is re-applied when the device reports it is active.
			int iReturn = VALCam_Control(VC_ReturnAutoWhite,0,0,0,0);
			if (iReturn == 1)
			{
      			VALCam_Control(VC_AutoWhite,0,0,0,0);

			}
          
            iFlashColorGain = VALCam_Control(VC_ReturnFlashColor,0,0,0,0);
            if(iFlashColorGain < 0)
            {
                iFlashColorGain = 0;
            }
            if(iFlashColorGain > 120)
            {
                iFlashColorGain = 120;
            }
            if(radioButtonFlashOn.Checked)
            {
                ColorUpDown.Value = iFlashColorGain;
            }

            iFlashRedGain = VALCam_Control(VC_ReturnFlashRed,0,0,0,0);
            if(iFlashRedGain < -25)
            {
                iFlashRedGain = -25;
            }
            if(iFlashRedGain > 25)
            {
                iFlashRedGain = 25;
            }
            if(radioButtonFlashOn.Checked)
            {
                RedUpDown.Value = iFlashRedGain;
            }
            iFlashBlueGain = VALCam_Control(VC_ReturnFlashBlue,0,0,0,0);
            if(iFlashBlueGain < -25)
            {
                iFlashBlueGain = -25;
            }
            if(iFlashBlueGain > 25)
            {
                iFlashBlueGain = 25;
            }
            if(radioButtonFlashOn.Checked)
            {
                BlueUpDown.Value = iFlashBlueGain;
            }

            // The flash level is stored without clamping. Init later assigns it to the 0..32 flash
            // slider.
            FlashIrisLevel = VALCam_Control(VC_ReturnFlashIris,0,0,0,0);
            if(radioButtonFlashOn.Checked)
            {
            // In flash mode this shows the bare number. The distance label appears only after
            // SetFlashIrisString runs.
            FlashIris_textbox.Text = FlashIrisLevel.ToString();
            }
            else
            {
                FlashIris_textbox.Text = "NA";
            }
            FGSharpness = VALCam_Control(VC_ReturnFrameGrabberSharpness,0,0,0,0);
            // The control's range is 0..4, so a reading outside it throws. An in-range change
            // fires ValueChanged, which sends the level back with VC_SetFrameGrabberSharpness.
            numericUpDownLiveSharpness.Value = FGSharpness;

            CaptureSharpness = VALCam_Control(VC_ReturnCaptureSharpness,0,0,0,0);
            // The control's range is 200..999, and a reading outside it throws.
            numericUpDownCaptureSharpness.Value = CaptureSharpness;

            // Only 1 means correction is on. Any other value shows as off.
            int FlashFluorescentCorrection =  VALCam_Control(VC_ReturnFlashColorCorrectionType,0,0,0,0);
            switch (FlashFluorescentCorrection)
            {
                case 0:
                    radioButtonCorrectionOff.Checked = true;
                    break;
                case 1:
                    radioButtonCorrectionOn.Checked = true;
                    break;
                default:
                    radioButtonCorrectionOff.Checked = true;
                    break;
            }

            // Assigning a value outside 0..15 to this ScrollBar throws.
            hScrollBarSetLiveBrightness.Value = VALCam_Control(VC_ReturnLiveBrightness, 0, 0, 0, 0);

            // The paint bars are vertical, with their minimum at the top. Negating the value makes
            // dragging up give a positive correction. The text box shows the device value itself.
            int RedPaint = VALCam_Control(VC_ReturnRedPaint, 0, 0, 0, 0);
            // For example, a device value of 10 puts the bar at -10, above the middle, and the
            // text box shows 10. The bar's range is -50..50.
            vScrollBarRedPaint.Value = -RedPaint;
            textBoxRedColorCorrection.Text = RedPaint.ToString();

            int BluePaint = VALCam_Control(VC_ReturnBluePaint, 0, 0, 0, 0);
            vScrollBarBluePaint.Value = -BluePaint;
            textBoxBlueColorCorrection.Text = BluePaint.ToString();

        }

        /// <summary>
        /// These five handlers each set one fixed live sharpness level and send it at once: 2, 0,
        /// 1, 3 and 4 respectively.
        /// </summary>
        private void radioButton3_CheckedChanged(object sender, System.EventArgs e)
        {
            FGSharpness = 2;
            VALCam_Control(VC_SetFrameGrabberSharpness,FGSharpness,0,0,0);
        }

        private void radioButton1_CheckedChanged(object sender, System.EventArgs e)
        {
            FGSharpness = 0;
            VALCam_Control(VC_SetFrameGrabberSharpness,FGSharpness,0,0,0);
        }

        private void radioButton2_CheckedChanged(object sender, System.EventArgs e)
        {
            FGSharpness = 1;
            VALCam_Control(VC_SetFrameGrabberSharpness,FGSharpness,0,0,0);
        }

        private void radioButton4_CheckedChanged(object sender, System.EventArgs e)
        {
            FGSharpness = 3;
            VALCam_Control(VC_SetFrameGrabberSharpness,FGSharpness,0,0,0);
        }

        private void radioButton5_CheckedChanged(object sender, System.EventArgs e)
        {
            FGSharpness = 4;
            VALCam_Control(VC_SetFrameGrabberSharpness,FGSharpness,0,0,0);

        }
        /// <summary>
        /// Restores the device defaults for the current mode, then rereads them so the controls
        /// reflect the reset.
        /// </summary>
        private void btnPreviewDefaults_Click(object sender, System.EventArgs e)
        {
            if (radioButtonFlashOn.Checked == false)
            {
                VALCam_Control(VC_SetPreviewDefaults, 0, 0, 0, 0);
            }
            else
            {
                VALCam_Control(VC_SetFlashDefaults, 0, 0, 0, 0);
            }
            ReadCurrentParameters();
        }

        /// <summary>
        /// VC_Freeze with Param2 set to 1 turns the video output off.
        /// </summary>
        private void btnTurnOffVideo_Click(object sender, System.EventArgs e)
        {
            VALCam_Control(VC_Freeze,0,1,0,0);
        }

        private void CloseCard_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Hides live video, widens this form and shows the captured image to the right of the
        /// original client area, with the Don't Save and Save buttons under it. The paint bars are
        /// enabled only while a preview exists.
        /// </summary>
        private void DisplayPreviewCapture()
        {
            // Param2 1 turns the live output off, the same call that Turn off Video sends, before
            // the captured image is drawn.
            VALCam_Control(VC_Freeze,0,1,0,0);
            DisplayVideoWindow.Visible = false;

            // This must run before the button placement below, because that placement uses
            // OriginalSize.Width, which IncreaseScreenSize records.
            IncreaseScreenSize();

            // Each button is half the crop width, and the two sit side by side. The chained
            // assignment keeps their widths equal.
            btnClear.Location = new System.Drawing.Point(OriginalSize.Width, iVSize);
            btnClear.Width = iHSize/2;
            btnClear.Visible = true;
            btnClear.Enabled = true;
            btnSaveImage.Location = new System.Drawing.Point(OriginalSize.Width + iHSize/2, iVSize);
            btnSaveImage.Width = btnClear.Width = iHSize/2;
            btnSaveImage.Enabled = true;
            btnSaveImage.Visible = true;

            // Capture stays disabled until Don't Save or Save re-enables it, so ImageHandle keeps
            // referring to this preview.
            btnCapture.Enabled = false;
            vScrollBarRedPaint.Enabled = true;
            vScrollBarBluePaint.Enabled = true;

            if (radioPreviewOn.Checked == true)
            {
                // Draws the capture into this form at x = OriginalSize.Width, which is the area
                // added by IncreaseScreenSize.
                int iCapture = VALCam_Control(VC_DisplayCapture, (int)(this.Handle), OriginalSize.Width, 0, 0);
                // A result below 1 shows a message, but the widened form and the Don't Save and
                // Save buttons stay in place.
                if (iCapture < 1)
                {
                    MessageBox.Show("Error # " + iCapture + " in VC_LiveCapture command");
                }

            }

        }


        /// <summary>
        /// Takes one shot with the current scale, sharpness, flash mode and capture type. iType 1
        /// keeps the image for preview and colour correction. iType 0 delivers it at once.
        /// </summary>
        private void btnCapture_Click(object sender, System.EventArgs e)
        {
            // The text boxes are read even in raw mode. There they hold 0, which
            // radioRawPixels_CheckedChanged wrote.
            iCapturedScaleWidth = System.Convert.ToInt32(txtCapturedScaleWidth.Text);
            iCapturedScaleHeight = System.Convert.ToInt32(txtCapturedScaleHeight.Text);

            // A width and height of 0 mean raw pixels, with no scaling of the capture.
            VALCam_Control(VC_ScaleCapturedImage, iCapturedScaleWidth, iCapturedScaleHeight, 0, 0);
            int iType;
            // Preview On gives 1, so the image is kept for colour correction. Preview Off gives 0,
            // so the image is delivered at once.
            if(radioPreviewOn.Checked)
            {
                iType = 1;
            }
            else
            {
                iType = 0;
            }
            if(bFlashOn == false)
            {
                // For example, with sharpness 500, preview on and the clipboard type, this sends
                // (500, 1, 0, 2).
                ImageHandle = VALCam_Control(VC_LiveCapture, CaptureSharpness,iType, 0, iCaptureType);      
            }
            else
            {
                ImageHandle = VALCam_Control(VC_FlashCapture, CaptureSharpness,iType, 0, iCaptureType);
            }
            // For DIB (0) and DDB (1) the result is a handle, so only 0 means failure. For
            // clipboard, BMP and JPG any result below 1 is an error code.
            if ((ImageHandle < 1 && iCaptureType >= 2 )|| (ImageHandle == 0 && iCaptureType < 2))
            {
                MessageBox.Show("Error # " + ImageHandle + " in VC_LiveCapture command");
            }
            else
            {
                // A preview keeps ImageHandle alive for Save or Don't Save. Without a preview the
                // handle is released at once below.
                if(iType == 1)
                {
                    DisplayPreviewCapture();
                }
                else
                {
                    // Without preview nothing else uses the handle, so it is released here:
                    // GlobalFree for a DIB memory block, DeleteObject for a DDB bitmap. Other
                    // types return no handle to free.
                    if(iCaptureType == (int)(eCaptureType.DIB))
                    {
                        GlobalFree(ImageHandle);
                    }
                    else
                    {
                       if(iCaptureType == (int)(eCaptureType.DDB))
                        {
                             DeleteObject(ImageHandle);
                        }
                    }
                }
            }
      
        }


        private void Size_Click(object sender, EventArgs e)
        {

        }

        private void Form1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Switching to live mode reloads the stored live gains into the shared controls. Setting
        /// these values fires ValueChanged, which resends them to the device with the live
        /// messages.
        /// </summary>
        private void radioButtonFlashOff_CheckedChanged(object sender, System.EventArgs e)
        {
 
            bFlashOn = false;
            lblRed.Text = "Live Red";
            lblBlue.Text = "Live Blue";
            lblColor.Text = "Live Color";
            IrisUp.Text = "Live Iris Up";
            IrisDown.Text = "Live Iris Down";
            btnCapture.Text = "Live Capture";
            // Each assignment fires the matching ValueChanged handler when the value changes.
            // bFlashOn is already false, so the live set messages are sent.
            RedUpDown.Value =iRedGain;
            BlueUpDown.Value =iBlueGain;
            ColorUpDown.Value = iColorGain ;
            LivAdjustments.Text = "Live Adjustments";
            btnPreviewDefaults.Text = "Live Defaults";
            FlashIris_textbox.Text = "NA";
            btnCapture.Text = "Live Capture";
        }

        /// <summary>
        /// Switching to flash mode loads the stored flash gains. bFlashOn is set first, so the
        /// ValueChanged handlers send the flash messages.
        /// </summary>
        private void radioButtonFlashOn_CheckedChanged(object sender, System.EventArgs e)
        {

            bFlashOn = true;
            lblRed.Text = "Flash Red";
            lblBlue.Text = "Flash Blue";
            lblColor.Text = "Flash Color";
            IrisUp.Text = "Flash Iris Up";
            IrisDown.Text = "Flash Iris Down";
            btnCapture.Text = "Flash Capture";
            LivAdjustments.Text ="Flash Adjustments";
            // bFlashOn was set above, so these assignments send the stored flash gains with the
            // flash set messages.
            RedUpDown.Value = iFlashRedGain;
            BlueUpDown.Value = iFlashBlueGain;
            ColorUpDown.Value = iFlashColorGain;
            btnPreviewDefaults.Text = "Flash Defaults";
            FlashIris_textbox.Text = Convert.ToString(FlashIrisLevel);
            // Overwrites the bare number written just above with the distance label for the
            // current level.
            SetFlashIrisString();
            btnCapture.Text = "Flash Capture";

        }

        /// <summary>
        /// The three speed handlers only store iPTZSpeed. It is used at the next pan, tilt or zoom
        /// press.
        /// </summary>
        private void radioButtonPTZSlow_CheckedChanged(object sender, System.EventArgs e)
        {
            iPTZSpeed = 0;
        }

        private void radioButtonPTZMed_CheckedChanged(object sender, System.EventArgs e)
        {
            iPTZSpeed = 1;
        }

        private void radioButtonFast_CheckedChanged(object sender, System.EventArgs e)
        {
            iPTZSpeed = 2;
        }

        /// <summary>
        /// The capture type handlers only store iCaptureType. It is read at the next capture and
        /// again when a handle is released or saved.
        /// </summary>
        private void radioButtonCaptureDDB_CheckedChanged(object sender, System.EventArgs e)
        {	
            iCaptureType = (int)eCaptureType.DDB;
        }

        private void radioButtonCaptureTypeDIB_CheckedChanged(object sender, System.EventArgs e)
        {
            iCaptureType = (int)eCaptureType.DIB;
        }

        private void radioButtonCaptureTypeClipBoard_CheckedChanged(object sender, System.EventArgs e)
        {
            iCaptureType = (int)eCaptureType.CLIPBOARD;
        }


        private void radioButtonCaptureTypeJPG_CheckedChanged(object sender, System.EventArgs e)
        {
            iCaptureType = (int)eCaptureType.JPG;
        }

        private void radioButtonCaptureTypeBMP_CheckedChanged(object sender, System.EventArgs e)
        {
            iCaptureType = (int)eCaptureType.BMP;
        }


        /// <summary>
        /// Discards the preview and restores live video. The handle is released according to
        /// capture type, as in the capture path, and the same crop and display values are resent
        /// because the preview replaced the video.
        /// </summary>
        private void btnClear_Click(object sender, System.EventArgs e)
        {

            // Discards the SDK's preview before the handle is freed and live video restarts.
            VALCam_Control(VC_DiscardPreviewImage,0,0,0,0);
            btnClear.Visible = false;
            btnSaveImage.Visible = false;
            // OriginalSize was recorded by IncreaseScreenSize before the form grew.
            this.Size = OriginalSize;
            btnCapture.Enabled = true;
            vScrollBarRedPaint.Enabled = false;
            vScrollBarBluePaint.Enabled = false;
            
            if(iCaptureType == (int)(eCaptureType.DIB))
            {
                GlobalFree(ImageHandle);
            }
            else
            {
                if(iCaptureType == (int)(eCaptureType.DDB))
                {
                    DeleteObject(ImageHandle);
                }
            }


            VALCam_Control(VC_SetCropParameters,iXCropStart,iYCropStart,iHSize,iVSize);
            VALCam_Control(VC_DisplayVideo,iHPos,iVPos,iHScale,iVScale);
            // The window hidden by DisplayPreviewCapture is shown again after display restarts.
            DisplayVideoWindow.Show();
        }

        /// <summary>
        /// Closes the device. ShowImage is reset so that the next Init creates a new video window,
        /// since this one is closed.
        /// </summary>
        private void btnCloseCard_Click(object sender, System.EventArgs e)
        {
            ShowImage = false;
            VALCam_Control(VC_NoVideoDisplay,0,0,0,0);
            // The SDK's video display is stopped first, then the window is closed, and only then
            // is the card closed.
            DisplayVideoWindow.Close();
            groupBox6.Enabled = false;
            VALCam_Control(VC_CloseCard,(int)Handle,0,0,0);
        }



        /// <summary>
        /// This handler and the 90 and 270 handlers hide the window, reset crop and scale for the
        /// orientation, then send rotation, window handle, crop and display in that order before
        /// resizing and showing it. At 0 degrees the size is 625x477, with scale equal to size.
        /// </summary>
        private void radioButtonRotate0_CheckedChanged(object sender, EventArgs e)
        {
            // The window stays hidden while the rotation, handle, crop and display calls run, and
            // is shown again once it is resized.
            DisplayVideoWindow.Visible = false;

            txtHorzPos.Text = "0";
            txtVertPos.Text = "0";
            txtHorzSize.Text = "625";
            txtVertSize.Text = "477";
            txtXCrop.Text = "4";
            txtYCrop.Text = "3";
            txtHScale.Text = "625";
            txtVScale.Text = "477";

            iHSize = 625;
            iVSize = 477;
            iHScale = iHSize;
            iVScale = iVSize;
            // These parse the text set just above, so the crop start is always 4 and 3 here.
            iXCropStart = System.Convert.ToInt32(txtXCrop.Text);
            iYCropStart = System.Convert.ToInt32(txtYCrop.Text);


            VALCam_Control(VC_RotateLiveDisplay,0,0,0,0);
            VALCam_Control(VC_SendWindowHandle,(int)DisplayVideoWindow.Handle,0,0,0);
            VALCam_Control(VC_SetCropParameters,iXCropStart,iYCropStart,iHSize,iVSize);
            VALCam_Control(VC_DisplayVideo, 0, 0, iHScale, iVScale);


            // The window is resized to the same scale sent to VC_DisplayVideo.
            DisplayVideoWindow.ClientSize = new Size(iHScale, iVScale);


            DisplayVideoWindow.Visible = true;
            // RotationValue is updated last. btnDisplayVideo_Click uses it to choose its size
            // limits.
            RotationValue = 0;

        }

        /// <summary>
        /// At 90 degrees width and height swap to 475x625. The crop start also changes, to 2,4.
        /// </summary>
        private void radioButtonRotate90_CheckedChanged(object sender, EventArgs e)
        {

            // Uses the same hide, reconfigure and show sequence as the 0-degree handler, with the
            // 90-degree values.
            DisplayVideoWindow.Visible = false;
            txtHorzPos.Text = "0";
            txtVertPos.Text = "0";
            txtHorzSize.Text = "475";
            txtVertSize.Text = "625";
            txtXCrop.Text = "2";
            txtYCrop.Text = "4";

            txtHScale.Text = "475";
            txtVScale.Text = "625";

            iXCropStart = System.Convert.ToInt32(txtXCrop.Text);
            iYCropStart = System.Convert.ToInt32(txtYCrop.Text);
            iHSize = System.Convert.ToInt32(txtHorzSize.Text);
            iVSize = System.Convert.ToInt32(txtVertSize.Text);
            iHScale = iHSize;
            iVScale = iVSize;
            // Places the Don't Save button below the video area, 1 pixel under its bottom edge.
            btnClear.Location = new System.Drawing.Point(iHPos, iVPos + iVSize + 1);

            VALCam_Control(VC_RotateLiveDisplay,90,0,0,0);
            // The window handle is resent after each rotation change.
            VALCam_Control(VC_SendWindowHandle,(int)DisplayVideoWindow.Handle,0,0,0);
            VALCam_Control(VC_SetCropParameters,iXCropStart,iYCropStart,iHSize,iVSize);
            VALCam_Control(VC_DisplayVideo, 0, 0, iHScale, iVScale);


            // These literals equal iHScale and iVScale as set above, 475 by 625.
            DisplayVideoWindow.ClientSize = new Size(475, 625);

            DisplayVideoWindow.Visible = true;
            RotationValue = 90;
        }

        /// <summary>
        /// At 270 degrees the size is 478x625 with a crop start of 2,11. This differs slightly from
        /// the 90-degree values.
        /// </summary>
        private void radioButtonRotate270_CheckedChanged(object sender, EventArgs e)
        {

            DisplayVideoWindow.Visible = false;
            txtHorzPos.Text = "0";
            txtVertPos.Text = "0";

            txtHorzSize.Text = "478";
            txtVertSize.Text = "625";
            txtXCrop.Text = "2";
            txtYCrop.Text = "11";
            txtHScale.Text = "478";
            txtVScale.Text = "625";
            // The crop and size are parsed from the text just written, giving a crop start of 2,11
            // and a size of 478 by 625.
            iXCropStart = System.Convert.ToInt32(txtXCrop.Text);
            iYCropStart = System.Convert.ToInt32(txtYCrop.Text);
            iHSize = System.Convert.ToInt32(txtHorzSize.Text);
            iVSize = System.Convert.ToInt32(txtVertSize.Text);
            iHScale = iHSize;
            iVScale = iVSize;
  
            VALCam_Control(VC_RotateLiveDisplay,270,0,0,0);
            VALCam_Control(VC_SendWindowHandle,(int)DisplayVideoWindow.Handle,0,0,0);
            VALCam_Control(VC_SetCropParameters,iXCropStart,iYCropStart,iHSize,iVSize);
            VALCam_Control(VC_DisplayVideo, 0, 0, iHScale, iVScale);


            DisplayVideoWindow.ClientSize = new Size(iHScale, iVScale);
            DisplayVideoWindow.Visible = true;
            RotationValue = 270;

        }

        /// <summary>
        /// Only reads the position. The zoom slider is not moved here.
        /// </summary>
        private void btnReadZoom_Click(object sender, EventArgs e)
        {

            txtZoomPos.Text = VALCam_Control(VC_ReadZoomPosition, 0, 0, 0, 0).ToString();
        }

        private void btnSetZoomPos_Click(object sender, EventArgs e)
        {
            // A non-numeric entry throws FormatException.
            VALCam_Control(VC_SetZoomPosition, System.Convert.ToInt32(txtZoomPos.Text), 0, 0, 0);
        }

        /// <summary>
        /// Capture sharpness is only stored. It is sent as Param1 of the next capture call.
        /// </summary>
        private void numericUpDownCaptureSharpness_ValueChanged(object sender, EventArgs e)
        {
            CaptureSharpness = (int)numericUpDownCaptureSharpness.Value;
        }

        /// <summary>
        /// Unlike capture sharpness, the live level is sent to the device at once.
        /// </summary>
        private void numericUpDownLiveSharpness_ValueChanged(object sender, EventArgs e)
        {
            FGSharpness = (int)numericUpDownLiveSharpness.Value;
            VALCam_Control(VC_SetFrameGrabberSharpness, FGSharpness, 0, 0, 0);
        }

        /// <summary>
        /// Clears the stored live red and blue gains before auto-white. The controls are zeroed
        /// only in live mode, because in flash mode they show the flash gains.
        /// </summary>
        private void btnAutoWhite_Click(object sender, EventArgs e)
        {
            iRedGain = 0;
            iBlueGain = 0;
            if (bFlashOn == false)
            {
                RedUpDown.Value = 0;
                BlueUpDown.Value = 0;
            }
            // The device is asked to white-balance after the stored gains are cleared.
            VALCam_Control(VC_AutoWhite, 0, 0, 0, 0);

        }

        /// <summary>
        /// Choosing raw pixels sends 0x0 to the device at once and locks the size fields, so a
        /// later capture cannot pick up stale dimensions.
        /// </summary>
        private void radioRawPixels_CheckedChanged(object sender, EventArgs e)
        {
            if (radioRawPixels.Checked == true)
            {
                iCapturedScaleWidth = 0;
                iCapturedScaleHeight = 0;
                VALCam_Control(VC_ScaleCapturedImage, iCapturedScaleWidth, iCapturedScaleHeight, 0, 0);
                txtCapturedScaleWidth.Text = iCapturedScaleWidth.ToString();
                txtCapturedScaleHeight.Text = iCapturedScaleHeight.ToString();
                txtCapturedScaleWidth.Enabled = false;
                txtCapturedScaleHeight.Enabled = false;


            }
        }

        /// <summary>
        /// Enables the size fields only. The typed values reach the device when btnCapture_Click
        /// sends VC_ScaleCapturedImage.
        /// </summary>
        private void radioScalePixels_CheckedChanged(object sender, EventArgs e)
        {
            if (radioScalePixels.Checked == true)
            {
                txtCapturedScaleWidth.Enabled = true;
                txtCapturedScaleHeight.Enabled = true;
            }
        }

        /// <summary>
        /// Works like the zoom MouseDown handlers, using the tilt-up codes and the same
        /// CameraMotion guard.
        /// </summary>
        private void btnTiltUp_MouseDown(object sender, MouseEventArgs e)
        {
            if (CameraMotion != eCameraMotion.None)
            {
                return;
            }
            switch (iPTZSpeed)
            {
                case (0): // Slow Speed
                    VALCam_Control(VC_TiltUpSlow, 0, 0, 0, 0);
                    break;
                case (1): // Medium speed
                    VALCam_Control(VC_TiltUp, 0, 0, 0, 0);
                    break;
                case (2): // Fast speed
                    VALCam_Control(VC_TiltUpFast, 0, 0, 0, 0);
                    break;
                default:
                    VALCam_Control(VC_TiltUp, 0, 0, 0, 0);
                    break;
            }
            CameraMotion = eCameraMotion.TiltUp;
        }

        /// <summary>
        /// Sends the shared pan and tilt stop and frees CameraMotion for the next press.
        /// </summary>
        private void btnTiltUp_MouseUp(object sender, MouseEventArgs e)
        {
            VALCam_Control(VC_PanTiltStop, 0, 0, 0, 0);
            CameraMotion = eCameraMotion.None;
        }

        /// <summary>
        /// Uses the same pattern with the tilt-down codes.
        /// </summary>
        private void btnTiltDown_MouseDown(object sender, MouseEventArgs e)
        {
            if (CameraMotion != eCameraMotion.None)
            {
                return;
            }
            switch (iPTZSpeed)
            {

                case (0): // Slow Speed
                    VALCam_Control(VC_TiltDownSlow, 0, 0, 0, 0);
                    break;
                case (1): // Medium speed
                    VALCam_Control(VC_TiltDown, 0, 0, 0, 0);
                    break;
                case (2): // Fast speed
                    VALCam_Control(VC_TiltDownFast, 0, 0, 0, 0);
                    break;
                default:
                    VALCam_Control(VC_TiltDown, 0, 0, 0, 0);
                    break;
            }
            CameraMotion = eCameraMotion.TiltDown;
        }

        private void btnTiltDown_MouseUp(object sender, MouseEventArgs e)
        {
            VALCam_Control(VC_PanTiltStop, 0, 0, 0, 0);
            CameraMotion = eCameraMotion.None;
        }

        /// <summary>
        /// Uses the same pattern with the pan-left codes.
        /// </summary>
        private void btnPanLeft_MouseDown(object sender, MouseEventArgs e)
        {
            if (CameraMotion != eCameraMotion.None)
            {
                return;
            }
            switch (iPTZSpeed)
            {
                case (0): // Slow Speed
                    VALCam_Control(VC_PanLeftSlow, 0, 0, 0, 0);
                    break;
                case (1): // Medium speed
                    VALCam_Control(VC_PanLeft, 0, 0, 0, 0);
                    break;
                case (2): // Fast speed
                    VALCam_Control(VC_PanLeftFast, 0, 0, 0, 0);
                    break;
                default:
                    VALCam_Control(VC_PanLeft, 0, 0, 0, 0);
                    break;
            }
            CameraMotion = eCameraMotion.PanLeft;
        }

        private void btnPanLeft_MouseUp(object sender, MouseEventArgs e)
        {
            VALCam_Control(VC_PanTiltStop, 0, 0, 0, 0);
            CameraMotion = eCameraMotion.None;
        }

        /// <summary>
        /// Uses the same pattern with the pan-right codes.
        /// </summary>
        private void btnPanRight_MouseDown(object sender, MouseEventArgs e)
        {
            if (CameraMotion != eCameraMotion.None)
            {
                return;
            }
            switch (iPTZSpeed)
            {

                case (0): // Slow Speed
                    VALCam_Control(VC_PanRightSlow, 0, 0, 0, 0);
                    break;
                case (1): // Medium speed
                    VALCam_Control(VC_PanRight, 0, 0, 0, 0);
                    break;
                case (2): // Fast speed
                    VALCam_Control(VC_PanRightFast, 0, 0, 0, 0);
                    break;
                default:
                    VALCam_Control(VC_PanRight, 0, 0, 0, 0);
                    break;
            }
            CameraMotion = eCameraMotion.PanRight;
        }

        private void btnPanRight_MouseUp(object sender, MouseEventArgs e)
        {
            VALCam_Control(VC_PanTiltStop, 0, 0, 0, 0);
            CameraMotion = eCameraMotion.None;
        }

        /// <summary>
        /// The pan and tilt targets come from the X and Y fields, each in -600..600.
        /// </summary>
        private void btnPositionCamera_Click(object sender, EventArgs e)
        {
            int PanPosition = (int)numericUpDownXPixels.Value;
            int TiltPosition = (int)numericUpDownYPixels.Value;
            // Sends the typed values as they are, with no scaling.
            VALCam_Control(VC_SetPTZPosition, PanPosition, TiltPosition, 0, 0);
        }

        /// <summary>
        /// Sends the pan and tilt centre command. The zoom is not changed.
        /// </summary>
        private void btnHome_Click(object sender, EventArgs e)
        {
            VALCam_Control(VC_SetPanTiltCenter, 0, 0, 0, 0);
        }

        /// <summary>
        /// The message goes out only when this radio becomes checked, so unchecking it sends
        /// nothing and only one correction message is sent per switch.
        /// </summary>
        private void radioButtonCorrectionOff_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonCorrectionOff.Checked == true)
            {
                VALCam_Control(VC_SetFlashColorCorrectionType, 0, 0, 0, 0);
            }
        }

        private void radioButtonCorrectionOn_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonCorrectionOn.Checked == true)
            {
                VALCam_Control(VC_SetFlashColorCorrectionType, 1, 0, 0, 0);
            }
        }

        /// <summary>
        /// Brightness is sent on every scroll step. LargeChange 1 makes each click one level in
        /// 0..15.
        /// </summary>
        private void hScrollBarSetLiveBrightness_Scroll(object sender, ScrollEventArgs e)
        {
            VALCam_Control(VC_SetLiveBrightness, e.NewValue, 0, 0, 0);
        }


        /// <summary>
        /// Restarts display at the origin with the current scale. The hidden button1 is wired to
        /// this handler too.
        /// </summary>
        private void btnShowVideo_Click(object sender, EventArgs e)
        {
            VALCam_Control(VC_DisplayVideo, 0, 0, iHScale, iVScale);        
        }

        /// <summary>
        /// The slider value is sent directly as the zoom target (VC_SetZoomPosition) in 0..16550, in
        /// steps of 200.
        /// </summary>
        private void hScrollBarZoom_Scroll(object sender, ScrollEventArgs e)
        {
            int ZPos = e.NewValue;
            VALCam_Control(VC_SetZoomPosition, ZPos, 0, 0, 0);
            // Keeps the text box in step with the slider, so Set Zoom sends the same value.
            // Dragging reaches at most 16351, because a scroll bar's user range ends at Maximum
            // minus LargeChange plus 1.
            txtZoomPos.Text = ZPos.ToString();
        }

        /// <summary>
        /// The slider can reach 0, which SetFlashIrisString has no case for. At 0 the device gets
        /// level 0 and the text box keeps the previous label.
        /// </summary>
        private void hScrollBarFlashLevel_Scroll(object sender, ScrollEventArgs e)
        {
            FlashIrisLevel = e.NewValue;
            VALCam_Control(VC_SetFlashIrisLevel, FlashIrisLevel, 0, 0, 0);
            SetFlashIrisString();
        }

        /// <summary>
        /// Runs the same steps as radioButtonFlashOff_CheckedChanged, without the final repeat of
        /// the Capture button text.
        /// </summary>
        private void radioButtonFlashOff_CheckedChanged_1(object sender, EventArgs e)
        {
            bFlashOn = false;
            lblRed.Text = "Live Red";
            lblBlue.Text = "Live Blue";
            lblColor.Text = "Live Color";
            IrisUp.Text = "Live Iris Up";
            IrisDown.Text = "Live Iris Down";
            btnCapture.Text = "Live Capture";
            RedUpDown.Value = iRedGain;
            BlueUpDown.Value = iBlueGain;
            ColorUpDown.Value = iColorGain;
            LivAdjustments.Text = "Live Adjustments";
            btnPreviewDefaults.Text = "Live Defaults";
            FlashIris_textbox.Text = "NA";
        }

        /// <summary>
        /// Runs the same steps as radioButtonFlashOn_CheckedChanged, but ends by writing the Flash
        /// Defaults caption again instead of the Capture button text.
        /// </summary>
        private void radioButtonFlashOn_CheckedChanged_1(object sender, EventArgs e)
        {
            bFlashOn = true;
            lblRed.Text = "Flash Red";
            lblBlue.Text = "Flash Blue";
            lblColor.Text = "Flash Color";
            IrisUp.Text = "Flash Iris Up";
            IrisDown.Text = "Flash Iris Down";
            btnCapture.Text = "Flash Capture";
            LivAdjustments.Text = "Flash Adjustments";
            RedUpDown.Value = iFlashRedGain;
            BlueUpDown.Value = iFlashBlueGain;
            ColorUpDown.Value = iFlashColorGain;
            btnPreviewDefaults.Text = "Flash Defaults";
            FlashIris_textbox.Text = Convert.ToString(FlashIrisLevel);
            SetFlashIrisString();
            btnPreviewDefaults.Text = "Flash Defaults";
        }



        /// <summary>
        /// Both corrections are sent each time, so moving one bar keeps the other's value. The
        /// preview is then redrawn into the widened area of the form.
        /// </summary>
        private void vScrollBarRedPaint_Scroll(object sender, ScrollEventArgs e)
        {
            // For example, dragging the red bar up to -20 gives a correction of +20.
            int RedPaint = -e.NewValue;
            int BluePaint = -vScrollBarBluePaint.Value;
            VALCam_Control(VC_ColorCorrectImage, RedPaint, BluePaint, 0, 0);
            textBoxRedColorCorrection.Text = RedPaint.ToString();
            // Redraws the corrected preview at the same offset DisplayPreviewCapture used.
            VALCam_Control(VC_DisplayCapture, (int)(this.Handle), OriginalSize.Width, 0, 0);
        }

        private void vScrollBarBluePaint_Scroll(object sender, ScrollEventArgs e)
        {
            // The blue value comes from the event, and the red value is read from its bar, so the
            // red correction is sent unchanged.
            int RedPaint;
            int BluePaint = -e.NewValue;
            RedPaint = -vScrollBarRedPaint.Value;

            VALCam_Control(VC_ColorCorrectImage, RedPaint, BluePaint, 0, 0);
            textBoxBlueColorCorrection.Text = BluePaint.ToString();
            VALCam_Control(VC_DisplayCapture, (int)(this.Handle), OriginalSize.Width, 0, 0);
        }

        /// <summary>
        /// Saves the corrected preview. For DIB and DDB, 0 means no handle. For the other types,
        /// any result below 1 is an error code. On error the preview stays open.
        /// </summary>
        private void btnSaveImage_Click(object sender, EventArgs e)
        {
            // The result replaces the preview's ImageHandle. It is the handle that later release
            // code uses.
            ImageHandle = VALCam_Control(VC_SaveCapturedImage, 0, 0, 0, 0);
            if (ImageHandle == 0)
            {
                if (iCaptureType == (int)(eCaptureType.DIB) || iCaptureType == (int)(eCaptureType.DDB))
                {
                    MessageBox.Show("Error in DIB or DDB Handle");
                    return;
                }
            }
            // For the clipboard, BMP and JPG types, a result below 1 is an error code.
            if (ImageHandle < 1 && iCaptureType >= 2)
            {
                MessageBox.Show("Error #" + ImageHandle + "in VC_SaveCapture");
                return;
            }

            // The correction controls are hidden once the save has succeeded.
            btnClear.Visible = false;
            btnSaveImage.Visible = false;
            vScrollBarRedPaint.Enabled = false;
            vScrollBarBluePaint.Enabled = false;

            // A DDB is shown in pictureBox1 and released later by Clear DDB. Other types return
            // straight to live video, and a DIB block is freed here.
            if (iCaptureType == (int)(eCaptureType.DDB))
            {
                DisplayDDBOnScreen();
            }
            else
            {
                // Restarts live video at the current position and scale before the window is shown
                // again.
                VALCam_Control(VC_DisplayVideo, iHPos, iVPos, iHScale, iVScale);
                DisplayVideoWindow.Show();
                this.Size = OriginalSize;

                btnCapture.Enabled = true;
                if (iCaptureType == (int)(eCaptureType.DIB))
                {
                    GlobalFree(ImageHandle);
                }
            }
        }

        /// <summary>
        /// Shows the saved bitmap beside the form. The form widens only when preview was off,
        /// because with preview on DisplayPreviewCapture already widened it. Capture stays disabled
        /// until Clear DDB.
        /// </summary>
        private void DisplayDDBOnScreen()
        {
            // A zero handle shows nothing, and the form is left as it is.
            if (ImageHandle != 0)
            {
                if (radioPreviewOn.Checked == false)
                {
                    IncreaseScreenSize();
                }

                // Converts the stored int back to the handle type that Image.FromHbitmap expects.
                IntPtr hDDB = (IntPtr)ImageHandle;
           
                pictureBox1.Location = new Point(OriginalSize.Width, 0);
                pictureBox1.Size = new Size(iHScale, iVScale);
                // Image.FromHbitmap makes a GDI+ copy of the bitmap. The original handle is still
                // deleted later in btnClearDDB_Click.
                pictureBox1.Image = System.Drawing.Image.FromHbitmap(hDDB);
                pictureBox1.Visible = true;
                // The Clear DDB button is as wide as the image and sits 2 pixels below it.
                btnClearDDB.Size = new Size(iHScale,20);
                btnClearDDB.Location = new System.Drawing.Point(OriginalSize.Width, iVScale+2);
                btnClearDDB.Visible = true;

                btnCapture.Enabled = false;

            }
        }
  
        /// <summary>
        /// Records the current size as OriginalSize, then widens the form by the crop width. The
        /// height grows to iVSize + 75 only when the image would not fit within 50 pixels of the
        /// current height. For example, with a form 718 high and iVSize 477, the height stays 718.
        /// </summary>
        private void IncreaseScreenSize()
        {
            int Height;

            // This form size is what the Don't Save, Save and Clear DDB paths restore.
            OriginalSize = this.Size;

         
            // For example, rotated to 90 degrees iVSize is 625. On a 600-high form, 625 is more
            // than 550, so the height becomes 700.
            if (iVSize > (OriginalSize.Height - 50))
            {
                 Height = iVSize + 75; 
            }
            else
            {
                Height = OriginalSize.Height;
            }

            // The width grows by the crop width. For example, a 560-wide form becomes 1185 wide
            // with iHSize 625.
            this.Size = new Size(this.Width + iHSize, Height);
        }

        /// <summary>
        /// Resets both paint bars and the device correction to 0, then redraws the preview.
        /// </summary>
        private void buttonDefaultColorCorrection_Click(object sender, EventArgs e)
        {
            // Assigning Value does not raise the Scroll event, so the device is sent the zero
            // correction explicitly below.
            vScrollBarRedPaint.Value = 0;
            vScrollBarBluePaint.Value = 0;
            // Both corrections go to 0 in one call. The redraw follows.
            VALCam_Control(VC_ColorCorrectImage, 0, 0, 0, 0);
            textBoxRedColorCorrection.Text = "0";
            textBoxBlueColorCorrection.Text = "0";
            VALCam_Control(VC_DisplayCapture, (int)(this.Handle), OriginalSize.Width, 0, 0);
        }

        /// <summary>
        /// Deletes the DDB shown in pictureBox1 and restores live video and the original form size.
        /// </summary>
        private void btnClearDDB_Click(object sender, EventArgs e)
        {
            btnClearDDB.Visible = false;
            pictureBox1.Visible = false;
            // The GDI+ copy is disposed first, and then the original bitmap handle is deleted.
            pictureBox1.Image.Dispose();
            DeleteObject(ImageHandle);
            // Restarts live video with the same position and scale as before the capture.
            VALCam_Control(VC_DisplayVideo, iHPos, iVPos, iHScale, iVScale);
            DisplayVideoWindow.Show();
            this.Size = OriginalSize;

            btnCapture.Enabled = true;

        }
    }
}
