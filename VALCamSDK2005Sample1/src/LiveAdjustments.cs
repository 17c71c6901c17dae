/*
 * Adjusts live camera image settings and takes a still for saving or discarding. Every change
 * handler follows one path: copy the control's value into a static on Form1, then pass it to
 * VALCam_Control with the matching VC_ code. Those statics carry the settings to the next time the
 * dialog opens, and Load copies them back into the controls. CaptureStill fills the shared
 * CaptureConfiguration block, captures, freezes the display and draws the still on the main form.
 * Save and Discard are enabled only after a capture, and each one unfreezes the live view and
 * disables both again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using VC_INC_SDK_Lib;

namespace VALCam_SDK_2005_Sample_1
{
    /// <summary>
    /// Dialog that changes live exposure, red, blue and colour gain and white balance, and captures
    /// a still to save or discard. Each change is written to the shared values on Form1 and sent to
    /// the camera straight away.
    /// </summary>
    public class LiveAdjustments : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDownLiveBlue;
        private System.Windows.Forms.NumericUpDown numericUpDownLiveColor;
        private System.Windows.Forms.NumericUpDown numericUpDownLiveRed;
        private System.Windows.Forms.HScrollBar hScrollBarLiveBrightness;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnWhiteBalance;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnDefaultLiveColor;
        private System.Windows.Forms.Button btnLiveCapture;
        private System.Windows.Forms.Button btnSaveCapture;
        private System.Windows.Forms.Button btnDiscardCapture;

        public Form1 Form1Ptr;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Red and blue boxes span -25 to 25, since the last int of each Minimum's decimal bits has
        /// the sign bit set. Colour spans 0 to 120 and starts at 75. The exposure scroll bar
        /// reaches 15, because with LargeChange 1 its user maximum, Maximum minus LargeChange plus
        /// 1, is 15. Save and Discard start disabled.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LiveAdjustments));
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDownLiveBlue = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownLiveColor = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownLiveRed = new System.Windows.Forms.NumericUpDown();
            this.hScrollBarLiveBrightness = new System.Windows.Forms.HScrollBar();
            this.label4 = new System.Windows.Forms.Label();
            this.btnWhiteBalance = new System.Windows.Forms.Button();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnDefaultLiveColor = new System.Windows.Forms.Button();
            this.btnLiveCapture = new System.Windows.Forms.Button();
            this.btnSaveCapture = new System.Windows.Forms.Button();
            this.btnDiscardCapture = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLiveBlue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLiveColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLiveRed)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(221, 53);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "Live Color";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(121, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Live Blue";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Live Red";
            // 
            // numericUpDownLiveBlue
            // 
            this.numericUpDownLiveBlue.Location = new System.Drawing.Point(123, 69);
            this.numericUpDownLiveBlue.Maximum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.numericUpDownLiveBlue.Minimum = new decimal(new int[] {
            25,
            0,
            0,
            -2147483648});
            this.numericUpDownLiveBlue.Name = "numericUpDownLiveBlue";
            this.numericUpDownLiveBlue.Size = new System.Drawing.Size(48, 20);
            this.numericUpDownLiveBlue.TabIndex = 9;
            this.numericUpDownLiveBlue.ValueChanged += new System.EventHandler(this.numericUpDownLiveBlue_ValueChanged);
            // 
            // numericUpDownLiveColor
            // 
            this.numericUpDownLiveColor.Location = new System.Drawing.Point(224, 69);
            this.numericUpDownLiveColor.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.numericUpDownLiveColor.Name = "numericUpDownLiveColor";
            this.numericUpDownLiveColor.Size = new System.Drawing.Size(48, 20);
            this.numericUpDownLiveColor.TabIndex = 8;
            this.numericUpDownLiveColor.Value = new decimal(new int[] {
            75,
            0,
            0,
            0});
            this.numericUpDownLiveColor.ValueChanged += new System.EventHandler(this.numericUpDownLiveColor_ValueChanged);
            // 
            // numericUpDownLiveRed
            // 
            this.numericUpDownLiveRed.Location = new System.Drawing.Point(14, 69);
            this.numericUpDownLiveRed.Maximum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.numericUpDownLiveRed.Minimum = new decimal(new int[] {
            25,
            0,
            0,
            -2147483648});
            this.numericUpDownLiveRed.Name = "numericUpDownLiveRed";
            this.numericUpDownLiveRed.Size = new System.Drawing.Size(48, 20);
            this.numericUpDownLiveRed.TabIndex = 7;
            this.numericUpDownLiveRed.ValueChanged += new System.EventHandler(this.numericUpDownLiveRed_ValueChanged);
            // 
            // hScrollBarLiveBrightness
            // 
            this.hScrollBarLiveBrightness.LargeChange = 1;
            this.hScrollBarLiveBrightness.Location = new System.Drawing.Point(62, 25);
            this.hScrollBarLiveBrightness.Maximum = 15;
            this.hScrollBarLiveBrightness.Name = "hScrollBarLiveBrightness";
            this.hScrollBarLiveBrightness.Size = new System.Drawing.Size(157, 17);
            this.hScrollBarLiveBrightness.TabIndex = 13;
            this.hScrollBarLiveBrightness.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBarLiveBrightness_Scroll);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(107, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 13);
            this.label4.TabIndex = 14;
            this.label4.Text = "Live Exposure";
            // 
            // btnWhiteBalance
            // 
            this.btnWhiteBalance.Location = new System.Drawing.Point(96, 108);
            this.btnWhiteBalance.Name = "btnWhiteBalance";
            this.btnWhiteBalance.Size = new System.Drawing.Size(109, 23);
            this.btnWhiteBalance.TabIndex = 15;
            this.btnWhiteBalance.Text = "White Balance";
            this.btnWhiteBalance.UseVisualStyleBackColor = true;
            this.btnWhiteBalance.Click += new System.EventHandler(this.btnWhiteBalance_Click);
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(-3, 269);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(335, 91);
            this.richTextBox1.TabIndex = 16;
            this.richTextBox1.Text = resources.GetString("richTextBox1.Text");
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(108, 246);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(92, 20);
            this.label5.TabIndex = 17;
            this.label5.Text = "Instructions";
            // 
            // btnDefaultLiveColor
            // 
            this.btnDefaultLiveColor.Location = new System.Drawing.Point(96, 145);
            this.btnDefaultLiveColor.Name = "btnDefaultLiveColor";
            this.btnDefaultLiveColor.Size = new System.Drawing.Size(109, 23);
            this.btnDefaultLiveColor.TabIndex = 18;
            this.btnDefaultLiveColor.Text = "Default Color";
            this.btnDefaultLiveColor.UseVisualStyleBackColor = true;
            this.btnDefaultLiveColor.Click += new System.EventHandler(this.btnDefaultLiveColor_Click);
            // 
            // btnLiveCapture
            // 
            this.btnLiveCapture.Location = new System.Drawing.Point(96, 182);
            this.btnLiveCapture.Name = "btnLiveCapture";
            this.btnLiveCapture.Size = new System.Drawing.Size(109, 23);
            this.btnLiveCapture.TabIndex = 19;
            this.btnLiveCapture.Text = "Live Capture";
            this.btnLiveCapture.UseVisualStyleBackColor = true;
            this.btnLiveCapture.Click += new System.EventHandler(this.btnLiveCapture_Click);
            // 
            // btnSaveCapture
            // 
            this.btnSaveCapture.Enabled = false;
            this.btnSaveCapture.Location = new System.Drawing.Point(163, 220);
            this.btnSaveCapture.Name = "btnSaveCapture";
            this.btnSaveCapture.Size = new System.Drawing.Size(109, 23);
            this.btnSaveCapture.TabIndex = 20;
            this.btnSaveCapture.Text = "Save Capture";
            this.btnSaveCapture.UseVisualStyleBackColor = true;
            this.btnSaveCapture.Click += new System.EventHandler(this.btnSaveCapture_Click);
            // 
            // btnDiscardCapture
            // 
            this.btnDiscardCapture.Enabled = false;
            this.btnDiscardCapture.Location = new System.Drawing.Point(43, 220);
            this.btnDiscardCapture.Name = "btnDiscardCapture";
            this.btnDiscardCapture.Size = new System.Drawing.Size(109, 23);
            this.btnDiscardCapture.TabIndex = 21;
            this.btnDiscardCapture.Text = "Discard Capture";
            this.btnDiscardCapture.UseVisualStyleBackColor = true;
            this.btnDiscardCapture.Click += new System.EventHandler(this.btnDiscardCapture_Click);
            // 
            // LiveAdjustments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(333, 402);
            this.Controls.Add(this.btnDiscardCapture);
            this.Controls.Add(this.btnSaveCapture);
            this.Controls.Add(this.btnLiveCapture);
            this.Controls.Add(this.btnDefaultLiveColor);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.btnWhiteBalance);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.hScrollBarLiveBrightness);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numericUpDownLiveBlue);
            this.Controls.Add(this.numericUpDownLiveColor);
            this.Controls.Add(this.numericUpDownLiveRed);
            this.Name = "LiveAdjustments";
            this.Text = "LiveAdjustments";
            this.Load += new System.EventHandler(this.LiveAdjustments_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.LiveAdjustments_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLiveBlue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLiveColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLiveRed)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public LiveAdjustments()
        {
            InitializeComponent();
        }

        private void LiveAdjustments_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Cleared on close although this dialog never sets it in its constructor, so closing
            // it also clears a flag raised by another dialog.
            Form1.bDialogOpen = false; //flag to alert main form that this dialog is no longer active

        }

        private void hScrollBarLiveBrightness_Scroll(object sender, ScrollEventArgs e)
        {
            // e.NewValue is used because during Scroll the bar's Value has not yet taken the new
            // position.
            Form1.iLiveBrightnessLevel = e.NewValue;
            Form1.VALCam_Control(Form1.VC_SetLiveBrightness, Form1.iLiveBrightnessLevel, 0, 0, 0);

        }

        private void LiveAdjustments_Load(object sender, EventArgs e)
        {
            // Setting each control fires its change handler, so opening the dialog resends the
            // stored values to the camera. Red and blue accept only -25 to 25 and exposure 0 to
            // 15; a stored value outside these throws here.
            numericUpDownLiveBlue.Value = Form1.iBlueGain;
            // A NumericUpDown raises ValueChanged only when the value differs, so a stored gain of
            // 0 on a box already at 0 sends nothing to the camera.
            numericUpDownLiveRed.Value = Form1.iRedGain;
            numericUpDownLiveColor.Value = Form1.iColorGain;
            // Setting Value on a scroll bar raises ValueChanged, not Scroll, so this line moves
            // the thumb without calling the exposure handler.
            hScrollBarLiveBrightness.Value = Form1.iLiveBrightnessLevel;
        }

        private void numericUpDownLiveBlue_ValueChanged(object sender, EventArgs e)
        {
            // The boxes have no decimal places, so the cast keeps the whole value; for example -12
            // stays -12.
            Form1.iBlueGain = (int)numericUpDownLiveBlue.Value;
            Form1.VALCam_Control(Form1.VC_SetBlueLive, Form1.iBlueGain, 0, 0, 0);

        }

        private void numericUpDownLiveRed_ValueChanged(object sender, EventArgs e)
        {
            Form1.iRedGain = (int)numericUpDownLiveRed.Value;
            Form1.VALCam_Control(Form1.VC_SetRedLive, Form1.iRedGain, 0, 0, 0);
        }

        private void btnWhiteBalance_Click(object sender, EventArgs e)
        {
            // Auto white balance is sent, given 200 ms, then sent again after red and blue are
            // zeroed. Zeroing the boxes fires their handlers, which send gain 0 to the camera
            // between the two calls.
            Form1.VALCam_Control(Form1.VC_AutoWhite, 0, 0, 0, 0);
            System.Threading.Thread.Sleep(200);
            Form1.iRedGain = 0;
            Form1.iBlueGain = 0;
            // If both gains were already 0, neither box changes and no gain-0 call is sent between
            // the two white balance commands.
            numericUpDownLiveBlue.Value = Form1.iBlueGain;
            numericUpDownLiveRed.Value = Form1.iRedGain;
            Form1.VALCam_Control(Form1.VC_AutoWhite, 0, 0, 0, 0);
        }

        private void numericUpDownLiveColor_ValueChanged(object sender, EventArgs e)
        {
            Form1.iColorGain = (int)numericUpDownLiveColor.Value;
            Form1.VALCam_Control(Form1.VC_SetColorLive, Form1.iColorGain, 0, 0, 0);

        }

        private void btnDefaultLiveColor_Click(object sender, EventArgs e)
        {
            // Default colour gain is 72, while the designer starts the box at 75.
            Form1.iColorGain = 72;
            // Setting the box afterwards fires its handler, which sends 72 a second time unless
            // the box already showed 72.
            Form1.VALCam_Control(Form1.VC_SetColorLive, Form1.iColorGain, 0, 0, 0);
            numericUpDownLiveColor.Value = Form1.iColorGain;
        }

        private void btnLiveCapture_Click(object sender, EventArgs e)
        {
            // Flash is off; the still replaces the live view on the main form until Save or
            // Discard unfreezes it.
            CaptureStill(this.Form1Ptr, 0);
            btnSaveCapture.Enabled = true;	//button to save and discard image, only available while still image is displayed
            btnDiscardCapture.Enabled = true;		//button to save and discard image, only available while still image is displayed
        }

        /// <summary>
        /// Takes the still that Save Capture or Discard Capture releases; the flash dialogs call it
        /// with iFlashOn 1.
        /// </summary>
        internal static void CaptureStill(Form1 Form1Ptr, int iFlashOn)
        {
            // The capture is written to the same file the zoom dialog reads for face finding, so a
            // capture here changes what that measurement uses.
            Form1.CaptureConfiguration.Sharpness = 600;
            // Sharpness is fixed at 600 here, while capture type and compression come from Form1
            // statics and the flash flag comes from the caller.
            Form1.CaptureConfiguration.PreviewCapture = 1;  //jpg capture
            Form1.CaptureConfiguration.FileName = "c:\\ProgramData\\Test_Face.jpg";
            Form1.CaptureConfiguration.CaptureType = Form1.iCaptureType;
            Form1.CaptureConfiguration.JpgCompression = Form1.iJPGCompression;
            Form1.CaptureConfiguration.FlashOn = iFlashOn;

            // Capture runs before freeze, so the still exists by the time the display is held and
            // drawn.
            Form1.VALCam_Capture(ref Form1.CaptureConfiguration);
            // Freeze with 1 in the third argument holds the still; save and discard release it
            // with 1 in the second argument.
            Form1.VALCam_Control(Form1.VC_Freeze, 0, 1, 0, 0);  //freeze it
            // The still is drawn into the main form's window, so Form1Ptr must be set before
            // capturing.
            Form1.VALCam_Control(Form1.VC_DisplayCapture, (int)Form1Ptr.Handle, 0, 0, 0); //the playback handle is where you would display jpg/bmp image
        }

        private void btnSaveCapture_Click(object sender, EventArgs e)
        {
            // Saving happens while the still is still frozen, and only then does the live view
            // resume.
            Form1.VALCam_Control(Form1.VC_SaveCapturedImage, 0, 0, 0, 0);		//save image
            Form1.VALCam_Control(Form1.VC_Freeze, 1, 0, 0, 0);		//unfreeze live screen
            btnSaveCapture.Enabled = false;
            btnDiscardCapture.Enabled = false;
        }

        private void btnDiscardCapture_Click(object sender, EventArgs e)
        {
            Form1.VALCam_Control(Form1.VC_DiscardPreviewImage, 0, 0, 0, 0);	//discard image
            Form1.VALCam_Control(Form1.VC_Freeze, 1, 0, 0, 0);		//unfreeze live screen
            // Both buttons are disabled so another save or discard needs a new capture first.
            btnDiscardCapture.Enabled = false;
            btnSaveCapture.Enabled = false;

        }
    }
}
