using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace WindowsApplication1
{
	/// <summary>
	/// Always-on-top test dialog with no control box.
	/// </summary>
	public class Dialog : System.Windows.Forms.Form
	{
		#region VALCAM SDK Constants

		//VALCams commands
		private const int  VC_InitSystem=0;             //Initialize Valcam USB
		private const int  VC_DisplayVideo=1;           //Blue screen or Live capture
		private const int  VC_Freeze=2;                 //Freeze video
		private const int  VC_NoVideoDisplay=3;         //Blu Screen
		private const int  VC_LiveCapture=4;            //display video
		private const int  VC_SetFlashIrisLevel=5;      //Set the iris level
		/// <summary>
		/// The library fixes these numbers, and they are not in order. Keep each value as it is
		/// rather than renumbering.
		/// </summary>
		private const int  VC_FastCapture=200;			//Switched from capture mode to preview mode without restarting, much faster
		private const int  VC_SendWindowHandle=6;       //Valcam will use this handle whenever there is a UserMessage
		private const int  VC_FlashCapture=7;			//Freeze video, does not send the video to screen, used for file capture
		private const int  VC_TiltUp=8;                 //Tilt up
		private const int  VC_TiltUpSlow=218;           //Tilt up slow
		private const int  VC_TiltUpFast=224;           //Tilt up Fast
		private const int  VC_TiltDown=9;               //Tilt Down
		private const int  VC_TiltDownSlow=219;         //Tilt down slow
		private const int  VC_TiltDownFast=225;         //Tilt down fast
		private const int  VC_PanLeft=10;               //Pan Left
		private const int  VC_PanLeftSlow=220;          //Pan left slow
		private const int  VC_PanLeftFast=226;          //Pan left fast
		private const int  VC_PanRight=11;              //Pan right
		private const int  VC_PanRightSlow=221;			//Pan right slow
		private const int  VC_PanRightFast=227;			//Pan right fast
		private const int  VC_ZoomIn=13;				//Zoom in
		private const int  VC_ZoomInSlow=222;			//Zoom in slow
		private const int  VC_ZoomInFast=228;			//Zoom in fast
		private const int  VC_ZoomOut=14;				//Zoom out
		private const int  VC_ZoomOutSlow=223;			//Zoom out Slow
		private const int  VC_ZoomOutFast=229;			//Zoom out fast
		private const int  VC_PanTiltStop=12;			//Stop PanTilt and save the status
		private const int  VC_ZoomStop=15;				//Stop Zoom and save the status
		private const int  VC_SaveIniFile=17;			//Save the ini.file
		private const int  VC_CloseCard=20;				//Close the camera
		private const int  VC_LiveIrisUp=42;			//While in live mode and the iris is set to auto, this will change it to manual at 0
		private const int  VC_LiveIrisDown=43;			//While in live mode and the iris is set to auto, this will change it to manual at maximum
		private const int  VC_ReturnLiveRed=31;			//Live red level in preview has been changed.
		private const int  VC_ReturnLiveBlue=32;		//Live blue level has been changed
		private const int  VC_ReturnLiveColor=33;		//Live color level  has bee changed
		private const int  VC_ReturnFlashRed=34;		//Flash red level has been changed
		private const int  VC_ReturnFlashBlue=35;		//Flash blue level has been changed
		private const int  VC_ReturnFlashColor=36;		//Flash color level has been changed
		private const int  VC_ReturnFlashIris=39;		//Iris#changed/auto
		private const int  VC_ReturnCaptureSharpness=130;         //Capture sharpness changed
		private const int  VC_ReturnFrameGrabberSharpness=131;    //Frame grabber sharpness changed
		private const int  VC_ReturnCroppingWidth =152;
		private const int  VC_ReturnCroppingHeight=153;
		private const int  VC_SetRedLive   = 110;		//set the live red level to the value set in the param1
		private const int  VC_SetBlueLive   = 111;		//set the live blue level to the value set in the param1
		private const int  VC_SetColorLive   = 112;
		private const int  VC_SetRedFlash   = 113;
		private const int  VC_SetBlueFlash   = 114;
		private const int  VC_SetColorFlash   = 115;
		private const int  VC_SetFrameGrabberSharpness =120;
		private const int  VC_SetPreviewDefaults =27;		//set the preview defaults red=84 blue=72 color=28 sharpness =55
		private const int  VC_SetFlashDefaults =28;
		private const int  VC_SetCropStart =156;
		private const int  VC_ReadZoomPosition =300;		//returns the zoom position
		private const int  VC_ReadPanPosition  =301;		//returns the pan position
		private const int  VC_ReadTiltPosition =302;		//returns the tilt position
		private const int  VC_SetZoomPosition   = 303;		//set the zoom position
		private const int  VC_SetPTZPosition   = 304;		//Move the PTZ to the position specified by the param1 and param2

        #endregion

		/// <summary>
		/// Every command goes through this one entry point. Msg takes one of the VC_ codes above,
		/// and Param1 to Param4 are its arguments. The DLL is found on the first call, not when the
		/// form loads; if it is missing, that call throws DllNotFoundException.
		/// </summary>
		[DllImport("USB_SDK.Dll", EntryPoint="VALCam_Control")]
		public static extern int VALCam_Control(int Msg, int Param1, int Param2, int Param3, int Param4) ;



		/// <summary>
		/// May stay null; Dispose checks for that before disposing it.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Dialog()
		{
			InitializeComponent();
			
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// When disposing is false the call comes from the finalizer, where other managed
			// objects may already be finalized, so components is only touched when it is true.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Must run in both cases so the form's window handle is released.
			base.Dispose(disposing);
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(504, 445);
			this.ControlBox = false;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Dialog";
			this.Text = "Dialog";
			this.TopMost = true;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Dialog_Closing);
			this.Load += new System.EventHandler(this.Dialog_Load);
			this.DoubleClick += new System.EventHandler(this.Dialog_DoubleClick);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Dialog_MouseUp);

		}
		#endregion

		private void button1_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void Dialog_Load(object sender, System.EventArgs e)
		{
		
		}

		private void Dialog_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
            // Sent from Closing, so the camera stops showing video before the form is gone. All
            // four parameters are zero, and the return value is not checked. e.Cancel is left
            // unset, so the close always goes ahead.
            VALCam_Control(VC_NoVideoDisplay, 0, 0, 0, 0);
        }

        private void Dialog_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
       
           
        }

        private void Dialog_DoubleClick(object sender, System.EventArgs e)
        {
            
            // Modal, so the UI thread waits here until the message is dismissed.
            MessageBox.Show("It WORKS");
            
        }
	}
}
