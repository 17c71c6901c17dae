/*
 * Sends camera commands to a native DLL, mostly through the single message-style entry point
 * VALCam_Control, and shows the camera's live video in this form. On load it checks and
 * initializes the system and copies the device's current settings into static fields. It then sets
 * the crop window and starts live video sized to that window. A double click inside the video,
 * detected as two mouse-ups within the timer interval, becomes a pan/tilt move relative to the
 * image center. The Adjust buttons open one adjustment dialog at a time, guarded by the shared
 * static bDialogOpen flag, and closing the form stops video and closes the card.
 */
using System.Drawing;
using System;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
using System.Windows.Forms;  

namespace VALCam_SDK_2005_Sample_1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Msg selects the operation from the VC_ codes below, and the four ints are its arguments.
        /// The int result is read as a status or as a returned value depending on the message; for
        /// example, a negative result from VC_DisplayVideo is treated as failure here.
        /// </summary>
        [DllImport("USB_SDK.Dll")]
        public static extern int VALCam_Control(int Msg, int Param1, int Param2, int Param3, int Param4);
        /// <summary>
        /// Message codes passed as the Msg argument of VALCam_Control. They are public static
        /// fields rather than const, so any class can read them through Form1.
        /// </summary>
        public static int  VC_InitSystem                    = 0;
        public static int  VC_DisplayVideo                  = 1;
        public static int  VC_Freeze                        = 2;
        public static int  VC_NoVideoDisplay                = 3;
        public static int  VC_LiveCapture                   = 4;
        public static int  VC_SetFlashIrisLevel             = 5;
        public static int  VC_FastCapture                   = 200;
        public static int  VC_SendWindowHandle              = 6;
        public static int  VC_FlashCapture                  = 7;
        public static int  VC_ScaleCapturedImage            = 18;
        public static int  VC_TiltUp                        = 8;
        public static int  VC_TiltUpSlow                    = 218;
        public static int  VC_TiltUpFast                    = 224;
        public static int  VC_TiltDown                      = 9;
        public static int  VC_TiltDownSlow                  = 219;
        public static int  VC_TiltDownFast                  = 225;
        public static int  VC_PanLeft                       = 10;
        public static int  VC_PanLeftSlow                   = 220;
        public static int  VC_PanLeftFast                   = 226;
        public static int  VC_PanRight                      = 11;
        public static int  VC_PanRightSlow                  = 221;
        public static int  VC_PanRightFast                  = 227;
        public static int  VC_ZoomIn                        = 13;
        public static int  VC_ZoomInSlow                    = 222;
        public static int  VC_ZoomInFast                    = 228;
        public static int  VC_ZoomOut                       = 14;
        public static int  VC_ZoomOutSlow                   = 223;
        public static int  VC_ZoomOutFast                   = 229;
        public static int  VC_ZoomArray                     = 230;
        public static int  VC_PanTiltStop                   = 12;
        public static int  VC_ZoomStop                      = 15;
        public static int  VC_SaveIniFile                   = 17;
        public static int  VC_CloseCard                     = 20;
        public static int  VC_LiveIrisUp                    = 42;
        public static int  VC_LiveIrisDown                  = 43; 
        public static int  VC_SetLiveBrightness             = 132;
        public static int  VC_ReturnLiveBrightness          = 133;
        public static int  VC_ReturnLiveRed                 = 31;
        public static int  VC_ReturnLiveBlue                = 32;
        public static int  VC_ReturnLiveColor               = 33; 
        public static int  VC_ReturnFlashRed                = 34; 
        public static int  VC_ReturnFlashBlue               = 35; 
        public static int  VC_ReturnFlashColor              = 36; 
        public static int  VC_ReturnFlashIris               = 39; 
        public static int  VC_ReturnCaptureSharpness        = 130; 
        public static int  VC_ReturnFrameGrabberSharpness   = 131; 
        public static int  VC_ReturnCroppingWidth           = 152;
        public static int  VC_ReturnCroppingHeight          = 153; 
        public static int  VC_ReturnFlashColorCorrectionType= 157; 
        public static int  VC_ReturnAutoWhite               = 134; 
        public static int  VC_ReturnRedPaint                = 135; 
        public static int  VC_ReturnBluePaint               = 136; 
        public static int  VC_ReturnZoomArray               = 158; 
        public static int  VC_ReturnExposureComp            = 159; 
        public static int  VC_ReturnDistance                = 167; 
        public static int  VC_ReturnDistanceAccurate        = 168; 
        public static int  VC_ReturnZoomPixelIncrement      = 169;
        public static int  VC_SetRedLive                    = 110; 
        public static int  VC_SetBlueLive                   = 111; 
        public static int  VC_SetColorLive                  = 112; 
        public static int  VC_SetRedFlash                   = 113; 
        public static int  VC_SetBlueFlash                  = 114; 
        public static int  VC_SetColorFlash                 = 115; 
        public static int  VC_AutoWhite                     = 118; 
        public static int  VC_SetFlashColorCorrectionType   = 119; 
        public static int  VC_SetFrameGrabberSharpness      = 120; 
        public static int  VC_SetPreviewDefaults            = 27;  
        public static int  VC_SetFlashDefaults              = 28;  
        public static int  VC_SetCropParameters             = 156; 
        public static int  VC_ReadZoomPosition              = 300; 
        public static int  VC_ReadPanPosition               = 301; 
        public static int  VC_ReadTiltPosition              = 302; 
        public static int  VC_SetZoomPosition               = 303; 
        public static int  VC_SetPanTiltCenter              = 305;
        public static int  VC_SetPTZPosition                = 304; 
        public static int  VC_RotateLiveDisplay             = 250;
        public static int  VC_MessageDrainHnd               = 21;
        public static int  VC_DisplayCapture                = 22;
        public static int  VC_SaveCapturedImage             = 23;
        public static int  VC_ColorCorrectImage             = 24;
        public static int  VC_DiscardPreviewImage           = 25;
        /// <summary>
        /// These five fields are settings, not message codes. iXCenterOffset and iYCenterOffset
        /// shift the image center used when a click becomes a pan/tilt move, and iRotatePosition
        /// picks the formula in Form1_MouseUp.
        /// </summary>
        public static int  iCaptureType                     = 5;
        public static int  iJPGCompression                  = 25;
        public static int  iXCenterOffset                   = 0;
        public static int  iYCenterOffset                   = 0;
        public static int  iRotatePosition                  = 0;
        /// <summary>
        /// Queried first in Form1_Load, before VC_InitSystem is sent.
        /// </summary>
        public static int  VC_VerifySystemInitialized       = 600;

        /// <summary>
        /// Ordinal values follow declaration order, from DIB = 0 to JPG = 4.
        /// </summary>
        public enum eCaptureType
        {
            DIB,
            DDB,
            CLIP_BOARD,
            BMP,
            JPG
        };

        public static string iFileName = "c:\\Program Data\\Test_Face.jpg"; 
        /// <summary>
        /// Double-click state: 0 means no click is pending, and 1 means a first mouse-up arrived
        /// and timer1 is running. timer1_Tick or a completed double click returns it to 0.
        /// </summary>
        public static int  MouseClick                       = 0;
        public bool m_AZ;
        public bool m_AFI;
        public bool m_FC;
        public bool m_LA;
        /// <summary>
        /// One flag shared by all four Adjust buttons: each sets it true before opening its dialog,
        /// and while it is true every Adjust button shows a message instead.
        /// </summary>
        public static bool bAdjustDialogOpen                = false;
        public static bool bAdjustZoomDialogOpen            = false;
        public static bool bDialogOpen                      = false;

        /// <summary>
        /// Passed by ref to VALCam_FaceFinder. With no StructLayout attribute, a C# struct is laid
        /// out sequentially, so the field order and types here are the layout the native side reads
        /// and writes.
        /// </summary>
        public struct structFaceFinder
        {
            public float    FacePositionX;
            public float    FacePositionY;
            public float    EyeDistance;
            public int      Glasses;
            public int      EyesOpen;
            public int      MouthClosed;
            public float    FaceWidth;
            public float    FaceHeight;
            public int      ImageWidth;
            public int      ImageHeight;
            private float   FaceConfidence;
            private float   Eye1Confidence;
            private float   Eye2Confidence;
            public int      FaceFound;
            public int      AutoCenter;
            public int      OffsetX;
            public int      OffsetY;
            public string   FileName;
            public int      SampleFromStream;
        }

        /// <summary>
        /// Passed by ref to VALCam_Capture, so reordering or retyping fields changes the marshaled
        /// layout.
        /// </summary>
        public struct structCaptureConfiguration
        { 
            public int     Sharpness;
            public int     PreviewCapture;
            public string  FileName;
            public int     CaptureType;
            public int     JpgCompression;
            public int     FlashOn;
        }

        /// <summary>
        /// Filled in by VALCam_ReadReturnParameters as 18 ints in declaration order.
        /// ReadCurrentParameters copies them into the static working fields.
        /// </summary>
        public struct structReturnValues
        {  
            public int     ReturnLiveRed;
            public int     ReturnLiveBlue;
            public int     ReturnLiveColor;
            public int     ReturnFlashRed;
            public int     ReturnFlashBlue;
            public int     ReturnFlashColor;
            public int     ReturnFlashIris;
            public int     ReturnSharpness;
            public int     ReturnFGSharpness;
            public int     ReturnAutoWhite;
            public int     ReturnRedPaint;
            public int     ReturnBluePaint;
            public int     ReturnCropStartX;
            public int     ReturnCropStartY;
            public int     ReturnCaptureCropHeight;
            public int     ReturnFlashCorrection;
            public int     ReturnZoomArray;
            public int     ReturnLiveIrisLevel;
        }
        
        /// <summary>
        /// Static instances reachable from anywhere through Form1. Because they are structs passed
        /// by ref, the native calls write directly into these fields.
        /// </summary>
        public static structFaceFinder    FaceParameters  = new structFaceFinder();
        public static structFaceFinder    FaceParameters1 = new structFaceFinder();
        public static structCaptureConfiguration CaptureConfiguration = new structCaptureConfiguration();
        public static structReturnValues  ReturnValues    = new structReturnValues() ;  
        /// <summary>
        /// Holds only the results that callers choose to store. Several VALCam_Control calls
        /// discard their result and leave this value unchanged.
        /// </summary>
        public static int ErrorLevel                      = 0;

        /// <summary>
        /// Display size passed to VC_DisplayVideo. iHSize and iVSize, declared below, are the crop
        /// size; Form1_Load sets both pairs to the same values.
        /// </summary>
        public static int iHScale,  iVScale;
        public static int iColorGain, iRedGain, iBlueGain, iAutoWhite;
        public static int iFlashColorGain, iFlashRedGain, iFlashBlueGain, iFlashIrisLevel;
        public static int FGSharpness, iCaptureSharpness, iVSize, iHSize;
        public static int iXCropStart, iYCropStart, iZoomArray, iPTZSpeed, iPreview, iFlash, iLiveBrightnessLevel;
        public static int iFlashCorrectionType, iRedColorCorrect, iBlueColorCorrect;
    
        public static bool     bPreview = false;
        public static bool     bFlash = false;  
    
        /// <summary>
        /// Only the height is read, to center the form vertically when an Adjust dialog opens.
        /// </summary>
        public static int  iScreenXResolution = 0;
        public static int  iScreenYResolution = 0;

        /// <summary>
        /// This form's window handle as an int. It is 0 until the end of Form1_Load sets it.
        /// </summary>
        public static int HANDLE;   
  
        public Form1()
        {
            InitializeComponent();
        }

        [DllImport("USB_SDK.Dll")]
        public static extern void VALCam_FaceFinder(ref structFaceFinder Test);

        [DllImport("USB_SDK.Dll", CharSet = CharSet.Auto)]
        public static extern int VALCam_Capture(ref structCaptureConfiguration CaptureStruct);

        [DllImport("USB_SDK.Dll")]
        public static extern int VALCam_ReadReturnParameters(ref structReturnValues ReturnValues);
        
        /// <summary>
        /// Win32 calls that free a global memory handle and a GDI object, both declared with int
        /// handles.
        /// </summary>
        [DllImport("kernel32.dll")]
		public static extern int GlobalFree(int hMem);

        [DllImport("Gdi32.dll")]
	    public static extern bool DeleteObject(int hBitmap);  

        [DllImport("User32")]
        public static extern int GetSystemMetrics(int Index);    
         
        /// <summary>
        /// Startup order: status check, VC_InitSystem with this window, reading current settings,
        /// restoring the zoom array, setting the crop window, then starting video with the same
        /// size as the crop.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // A result of -2 is reported as not initialized, 5 as camera found, and any other
            // value as no camera. The load continues whatever the answer.
            ErrorLevel = VALCam_Control(VC_VerifySystemInitialized, 0,0,0,0);
            switch (ErrorLevel)
            {
                case -2: 
                {
                    MessageBox.Show("System Not Initialized");
                    break;
                }
                case 5: 
                {
                    MessageBox.Show("System Initialized and Camera Found");
                    break;
                }
                default:
                {
                    MessageBox.Show("System Initialized and Camera NOT Found");
                    break;
                }
            }

            // GetSystemMetrics indexes 0 and 1 return the primary screen's width and height in
            // pixels.
            iScreenXResolution = GetSystemMetrics(0);
            iScreenYResolution = GetSystemMetrics(1); 

            // The handle passes this form's window to the DLL as an int. Any result below 1,
            // including 0, counts as failure; the card is then closed, Close ends the form, and
            // return skips the rest of setup.
            ErrorLevel = VALCam_Control(VC_InitSystem, Handle.ToInt32(),0,0,0);
            if ( ErrorLevel < 1 )
            {
                MessageBox.Show("Error in VC_InitSystem Call, Quit APP and fix problem");
                VALCam_Control(VC_CloseCard,0,0,0,0);
                Close();  
                return;
            }  
            
            // Reached only after VC_InitSystem succeeds. It fills the static gain, sharpness,
            // brightness and zoom values from the device.
            ReadCurrentParameters();
            
            // Sends back the zoom array value that ReadCurrentParameters just fetched with
            // VC_ReturnZoomArray.
            VALCam_Control(VC_ZoomArray, iZoomArray, 0,0,0);

            // Fixed crop origin of (3, 4) and crop size of 625 x 468 pixels.
            iPreview    = 1;                    
            iXCropStart = 3;                
            iYCropStart = 4;
            iHSize      = 625;                  
            iVSize      = 468;                   
           

            // In this example, the user Capture size and the display size are the same, 
            // however this need not be the case, SDK scales the Video Display

            iHScale     = iHSize;
            iVScale     = iVSize;

            // Setup crop parameters
            ErrorLevel = VALCam_Control(VC_SetCropParameters,   iXCropStart,    iYCropStart,    iHSize,     iVSize);

            // The form is 150 pixels wider than the video, to fit the adjustments panel, and 60
            // pixels taller. With 625 x 468 that gives 775 x 528, replacing the designer size.
            Width       = iHScale   + 150; 
            Height      = iVScale   + 60;  

            VALCam_Control(VC_MessageDrainHnd, Handle.ToInt32(), 0, 0, 0);
            // Video is drawn at (0, 0) at the display size. Only a negative result counts as
            // failure here, unlike the below-1 test for VC_InitSystem, and no return follows, so
            // HANDLE and the panel position are still set.
            ErrorLevel = VALCam_Control(VC_DisplayVideo, 0,0,   iHScale,    iVScale);
            if ( ErrorLevel < 0 )
            {
                MessageBox.Show("Error Displaying Live Video = " + ErrorLevel.ToString() );
                VALCam_Control(VC_CloseCard, 0,0,0,0);                
            }
                 
            // Set whether or not video started. After it, the adjustments group box moves to 5
            // pixels right of the video, replacing the designer's x of 1145.
            HANDLE = Handle.ToInt32(); 
            
            //Reposition Adjustments Group Box
            groupBox1.Location = new System.Drawing.Point(iHSize+5, 10);          
        }

        /// <summary>
        /// Reads every setting in one VALCam_ReadReturnParameters call, then copies the fields into
        /// the static working values. The zoom array comes from a separate VC_ReturnZoomArray
        /// message rather than from ReturnValues.ReturnZoomArray.
        /// </summary>
        private void ReadCurrentParameters()
        {        
            VALCam_ReadReturnParameters(ref ReturnValues);

            iColorGain                = ReturnValues.ReturnLiveColor;
            iRedGain                  = ReturnValues.ReturnLiveRed;
            iBlueGain                 = ReturnValues.ReturnLiveBlue;
            iAutoWhite                = ReturnValues.ReturnAutoWhite;
            
            iFlashColorGain           = ReturnValues.ReturnFlashColor;
            iFlashRedGain             = ReturnValues.ReturnFlashRed;
            iFlashBlueGain            = ReturnValues.ReturnFlashBlue;
            iFlashIrisLevel           = ReturnValues.ReturnFlashIris;
            FGSharpness               = ReturnValues.ReturnFGSharpness;
            iCaptureSharpness         = ReturnValues.ReturnSharpness; 

            iFlashCorrectionType      = ReturnValues.ReturnFlashCorrection;
            // Clamps the flash correction type to 0 or 1: a reported 3 becomes 1, and -2 becomes
            // 0.
            if ( iFlashCorrectionType > 1 )           iFlashCorrectionType = 1;
            if ( iFlashCorrectionType < 0 )           iFlashCorrectionType = 0;
            // The live brightness level is taken from the ReturnLiveIrisLevel field.
            iLiveBrightnessLevel      = ReturnValues.ReturnLiveIrisLevel;
            iRedColorCorrect          = ReturnValues.ReturnRedPaint;
            iBlueColorCorrect         = ReturnValues.ReturnBluePaint;
            iZoomArray                = VALCam_Control(VC_ReturnZoomArray, 0, 0, 0, 0);      
        }
        
        /// <summary>
        /// Stops the video display before closing the card. This close passes the window handle,
        /// whereas the error paths in Form1_Load pass 0.
        /// </summary>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {          
            VALCam_Control(VC_NoVideoDisplay, 0,0,0,0);
            VALCam_Control(VC_CloseCard, Handle.ToInt32(), 0,0,0);       
        }

        /// <summary>
        /// Clicks at or beyond iHSize or iVSize, such as over the adjustments panel, are ignored.
        /// The first mouse-up sets MouseClick to 1 and starts timer1 (250 ms). A second mouse-up
        /// while the timer still runs counts as a double click; otherwise timer1_Tick clears the
        /// state and the next click starts over.
        /// </summary>
        private void Form1_MouseUp(object sender, MouseEventArgs e)
        {
            if(e.X < iHSize)
                if(e.Y < iVSize)
                {
                    if(MouseClick == 0)
                    {
                        MouseClick = 1;
                        timer1.Enabled = true;         
                    }
                    else if((MouseClick == 1)&& (timer1.Enabled == true))
                    {
                        timer1.Enabled = false;
                        MouseClick = 0;
                        // Maps form coordinates to capture pixels; with iHScale equal to iHSize
                        // the factor is 1.0. This one factor, taken from the widths, scales both x
                        // and y.
                        double fScaleOffset =   (double)iHSize / iHScale;
                        int x               =   (int)(fScaleOffset * e.X);
                        int y               =   (int)(fScaleOffset * e.Y);

                        // Only 0, 90 and 270 send a move. For any other iRotatePosition value,
                        // including 180, the double click just resets the state.
                        switch (iRotatePosition)
                        {
                            case 0: 
                            {  
                                // Pan is the click's horizontal offset from the center, positive
                                // to the left, and tilt is the vertical offset, positive below
                                // center. With 625 x 468 and zero offsets, a click at (100, 300)
                                // gives pan 312 - 100 = 212 and tilt 300 - 234 = 66.
                                VALCam_Control(VC_SetPTZPosition, (iHSize / 2 + iXCenterOffset) - x, (y - iVSize / 2), 0, 0);  
                                break;
                            }
                            case 90:
                            {
                                // At 90 the axes swap: pan comes from the negated vertical offset
                                // and tilt from the horizontal offset. The same click at (100,
                                // 300) gives pan -(300 - 234) = -66 and tilt 212.
                                VALCam_Control(VC_SetPTZPosition, -(y - (iVSize / 2 - iYCenterOffset)), (iHSize / 2 + iXCenterOffset - x), 0,0);        
                                break;     
                            }
                            case 270:
                            {
                                // At 270 both swapped values change sign relative to 90. The click
                                // at (100, 300) gives pan 66 and tilt -212.
                                VALCam_Control(VC_SetPTZPosition, (y - (iVSize / 2 - iYCenterOffset)), -((iHSize / 2 + iXCenterOffset) - x), 0,0);   
                            
                                            
                                break;     
                            }
                        }
                    }


                }        
        }
        /// <summary>
        /// Fires 250 ms after a first click that had no second click. Disabling the timer first
        /// makes it fire only once.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            MouseClick = 0;
        }
        private void btnDefaultColorCorrect_Click(object sender, EventArgs e)
        {
           
        }

        private void txtFacePositionY_TextChanged(object sender, EventArgs e)
        {

        }

        private void lblFacePositionY_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows the zoom dialog modelessly, so this form still takes clicks while it is open. The
        /// form moves to x 5, centered vertically on the screen; for a 1080-pixel screen and a
        /// 528-pixel form, y is 540 - 264 = 276. The dialog gets this form through Form1Ptr, and
        /// after Show it is placed against the form's right edge.
        /// </summary>
        private void btnAdjustZoom_Click(object sender, EventArgs e)
        {
            if (bDialogOpen == false)
            {
                bDialogOpen = true;
                Location = new Point(5, (iScreenYResolution / 2) - (this.Height / 2));
                dlgAdjustZoom = new AdjustZoom();
                dlgAdjustZoom.Form1Ptr = this;                
                dlgAdjustZoom.Show();
                dlgAdjustZoom.Location = new Point(Location.X + this.Width, Location.Y);
            }
            else
                MessageBox.Show("Close Open Dialog Box");
        }

        /// <summary>
        /// Same flow as btnAdjustZoom_Click, for the flash brightness dialog.
        /// </summary>
        private void btnAdjustFlashLevel_Click(object sender, EventArgs e)
        {
            if (bDialogOpen == false)
            {
                bDialogOpen = true;
                Location = new Point(5, (iScreenYResolution / 2) - (this.Height / 2));
                dlgAdjustFlashBrightness = new AdjustFlashBrightness();
                dlgAdjustFlashBrightness.Form1Ptr = this;                
                dlgAdjustFlashBrightness.Show();
                dlgAdjustFlashBrightness.Location = new Point(Location.X + this.Width, Location.Y);
            }
            else
                MessageBox.Show("Close Open Dialog Box");
        }

        /// <summary>
        /// Same flow as btnAdjustZoom_Click, for the flash color dialog.
        /// </summary>
        private void btnAdjustFlashColor_Click(object sender, EventArgs e)
        {
            if (bDialogOpen == false)
            {
                bDialogOpen = true;
                Location = new Point(5, (iScreenYResolution / 2) - (this.Height / 2));
                dlgAdjustFlashColor = new AdjustFlashColor();
                dlgAdjustFlashColor.Form1Ptr = this;                
                dlgAdjustFlashColor.Show();
                dlgAdjustFlashColor.Location = new Point(Location.X + this.Width, Location.Y);
            }
            else
                MessageBox.Show("Close Open Dialog Box");
        }

        /// <summary>
        /// Same flow as btnAdjustZoom_Click, for the live adjustments dialog.
        /// </summary>
        private void btnLiveAdjustments_Click(object sender, EventArgs e)
        {
            if (bDialogOpen == false)
            {
                bDialogOpen = true;
                Location = new Point(5, (iScreenYResolution / 2) - (this.Height / 2));
                dlgLiveAdjustments = new LiveAdjustments();
                dlgLiveAdjustments.Form1Ptr = this;                
                dlgLiveAdjustments.Show();
                dlgLiveAdjustments.Location = new Point(Location.X + this.Width, Location.Y);
            }
            else
                MessageBox.Show("Close Open Dialog Box");
        }

        private void btnCapture_Click(object sender, EventArgs e)
        {
 
        }
   
    }
}
