/*
 * Lets the user pick a flash brightness level from 1 to 32 and take a test still with the flash.
 * Moving the scroll bar stores the level in Form1.iFlashIrisLevel and sends it to the camera at
 * once, so the next flash capture uses it. After a capture, Save or Discard ends it; both also
 * unfreeze the live view and turn themselves off again. Closing the dialog clears
 * Form1.bDialogOpen so the main form will open another dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VALCam_SDK_2005_Sample_1
{
    /// <summary>
    /// Dialog that sets the flash brightness level and takes a flash still to save or discard. Each
    /// change is written to Form1.iFlashIrisLevel and sent to the camera straight away.
    /// </summary>
    public class AdjustFlashBrightness : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.HScrollBar hScrollBarFlashBrightness;
        private System.Windows.Forms.TextBox txtFlashLevelValue;
        private System.Windows.Forms.Button btnFlashCapture;
        private System.Windows.Forms.Button btnSaveCapture;
        private System.Windows.Forms.Button btnDiscardCapture;

        /// <summary>
        /// Main form handed to LiveAdjustments.CaptureStill on a flash capture; the code that opens
        /// this dialog has to set it first.
        /// </summary>
        public Form1 Form1Ptr;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.hScrollBarFlashBrightness = new System.Windows.Forms.HScrollBar();
            this.txtFlashLevelValue = new System.Windows.Forms.TextBox();
            this.btnFlashCapture = new System.Windows.Forms.Button();
            this.btnSaveCapture = new System.Windows.Forms.Button();
            this.btnDiscardCapture = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(105, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Flash Brightness";
            // 
            // hScrollBarFlashBrightness
            // 
            this.hScrollBarFlashBrightness.LargeChange = 1;
            this.hScrollBarFlashBrightness.Location = new System.Drawing.Point(62, 25);
            this.hScrollBarFlashBrightness.Maximum = 32;
            this.hScrollBarFlashBrightness.Minimum = 1;
            this.hScrollBarFlashBrightness.Name = "hScrollBarFlashBrightness";
            this.hScrollBarFlashBrightness.Size = new System.Drawing.Size(157, 17);
            this.hScrollBarFlashBrightness.TabIndex = 1;
            this.hScrollBarFlashBrightness.Value = 1;
            this.hScrollBarFlashBrightness.ValueChanged += new System.EventHandler(this.hScrollBarFlashBrightness_ValueChanged);
            // 
            // txtFlashLevelValue
            // 
            this.txtFlashLevelValue.Location = new System.Drawing.Point(124, 50);
            this.txtFlashLevelValue.Name = "txtFlashLevelValue";
            this.txtFlashLevelValue.ReadOnly = true;
            this.txtFlashLevelValue.Size = new System.Drawing.Size(44, 20);
            this.txtFlashLevelValue.TabIndex = 2;
            // 
            // btnFlashCapture
            // 
            this.btnFlashCapture.Location = new System.Drawing.Point(96, 85);
            this.btnFlashCapture.Name = "btnFlashCapture";
            this.btnFlashCapture.Size = new System.Drawing.Size(109, 23);
            this.btnFlashCapture.TabIndex = 3;
            this.btnFlashCapture.Text = "Flash Capture";
            this.btnFlashCapture.UseVisualStyleBackColor = true;
            this.btnFlashCapture.Click += new System.EventHandler(this.btnFlashCapture_Click);
            // 
            // btnSaveCapture
            // 
            this.btnSaveCapture.Enabled = false;
            this.btnSaveCapture.Location = new System.Drawing.Point(163, 120);
            this.btnSaveCapture.Name = "btnSaveCapture";
            this.btnSaveCapture.Size = new System.Drawing.Size(109, 23);
            this.btnSaveCapture.TabIndex = 4;
            this.btnSaveCapture.Text = "Save Capture";
            this.btnSaveCapture.UseVisualStyleBackColor = true;
            this.btnSaveCapture.Click += new System.EventHandler(this.btnSaveCapture_Click);
            // 
            // btnDiscardCapture
            // 
            this.btnDiscardCapture.Enabled = false;
            this.btnDiscardCapture.Location = new System.Drawing.Point(43, 120);
            this.btnDiscardCapture.Name = "btnDiscardCapture";
            this.btnDiscardCapture.Size = new System.Drawing.Size(109, 23);
            this.btnDiscardCapture.TabIndex = 5;
            this.btnDiscardCapture.Text = "Discard Capture";
            this.btnDiscardCapture.UseVisualStyleBackColor = true;
            this.btnDiscardCapture.Click += new System.EventHandler(this.btnDiscardCapture_Click);
            // 
            // AdjustFlashBrightness
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(315, 160);
            this.Controls.Add(this.btnDiscardCapture);
            this.Controls.Add(this.btnSaveCapture);
            this.Controls.Add(this.btnFlashCapture);
            this.Controls.Add(this.txtFlashLevelValue);
            this.Controls.Add(this.hScrollBarFlashBrightness);
            this.Controls.Add(this.label1);
            this.Name = "AdjustFlashBrightness";
            this.Text = "AdjustFlashBrightness";
            this.Load += new System.EventHandler(this.AdjustFlashBrightness_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AdjustFlashBrightness_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public AdjustFlashBrightness()
        {
            InitializeComponent();
        }

        private void AdjustFlashBrightness_FormClosed(object sender, FormClosedEventArgs e)
        {
            Form1.bDialogOpen = false; //flag to alert main form that this dialog is no longer active
        }

        private void AdjustFlashBrightness_Load(object sender, EventArgs e)
        {
            // The scroll bar runs 1 to 32; setting it resends the stored level to the camera.
            hScrollBarFlashBrightness.Value = Form1.iFlashIrisLevel;
            // ValueChanged fires only when the value really changes, and the bar starts at 1, so a
            // stored level of 1 runs no handler and only this line fills the text box. A stored
            // level outside 1 to 32 makes the Value assignment above throw.
            txtFlashLevelValue.Text = Form1.iFlashIrisLevel.ToString();
        }

        private void hScrollBarFlashBrightness_ValueChanged(object sender, EventArgs e)
        {
            Form1.iFlashIrisLevel = hScrollBarFlashBrightness.Value;
            Form1.VALCam_Control(Form1.VC_SetFlashIrisLevel, Form1.iFlashIrisLevel, 0, 0, 0);
            txtFlashLevelValue.Text = Form1.iFlashIrisLevel.ToString();
        }

        private void btnFlashCapture_Click(object sender, EventArgs e)
        {
            LiveAdjustments.CaptureStill(this.Form1Ptr, 1);
            btnSaveCapture.Enabled = true;
            btnDiscardCapture.Enabled = true;
        }

        private void btnSaveCapture_Click(object sender, EventArgs e)
        {
            Form1.VALCam_Control(Form1.VC_SaveCapturedImage, 0, 0, 0, 0);		//save image
            Form1.VALCam_Control(Form1.VC_Freeze, 1, 0, 0, 0);		//unfreeze live screen
            btnSaveCapture.Enabled = false;
            btnDiscardCapture.Enabled = false;
        }

        private void btnDiscardCapture_Click(object sender, EventArgs e)
        {
            Form1.VALCam_Control(Form1.VC_DiscardPreviewImage, 0, 0, 0, 0);	//discard image
            Form1.VALCam_Control(Form1.VC_Freeze, 1, 0, 0, 0);		//unfreeze live screen
            btnSaveCapture.Enabled = false;
            btnDiscardCapture.Enabled = false;
        }
    }
}
