/*
 * Lets the user tune the flash red and blue gains (-25 to 25), the flash colour gain (0 to 120)
 * and a fluorescent correction on or off, then take a test still with the flash. Each control's
 * change handler writes its value to a static field on Form1 and sends it to the camera at once,
 * so the settings outlast the dialog and load back into it next time. Default Color asks the
 * camera to reset, then copies its reported values into the boxes, which sends them back out
 * through the same handlers. Closing the dialog clears Form1.bDialogOpen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VALCam_SDK_2005_Sample_1
{
    /// <summary>
    /// Dialog that changes the flash red, blue and colour gain and the fluorescent correction, and
    /// takes a flash still to save or discard. Each change is written to the shared values on Form1
    /// and sent to the camera straight away.
    /// </summary>
    public class AdjustFlashColor : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDownFlashBlue;
        private System.Windows.Forms.NumericUpDown numericUpDownFlashColor;
        private System.Windows.Forms.NumericUpDown numericUpDownFlashRed;
        private System.Windows.Forms.Button btnDefaultFlashColor;
        private System.Windows.Forms.CheckBox checkBoxFluorescent;
        private System.Windows.Forms.Button btnFlashCapture;
        private System.Windows.Forms.Button btnSaveCapture;
        private System.Windows.Forms.Button btnDiscardCapture;

        /// <summary>
        /// Main form passed to LiveAdjustments.CaptureStill; whoever opens the dialog must set it
        /// before a flash capture.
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

        /// <summary>
        /// The minimums built from {25, 0, 0, -2147483648} are -25, because the last int of a
        /// decimal's bits carries its sign in the top bit; the colour box keeps the default minimum
        /// of 0. Save and Discard start disabled until a capture is taken.
        /// </summary>
        private void InitializeComponent()
        {
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDownFlashBlue = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownFlashColor = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownFlashRed = new System.Windows.Forms.NumericUpDown();
            this.btnDefaultFlashColor = new System.Windows.Forms.Button();
            this.checkBoxFluorescent = new System.Windows.Forms.CheckBox();
            this.btnFlashCapture = new System.Windows.Forms.Button();
            this.btnSaveCapture = new System.Windows.Forms.Button();
            this.btnDiscardCapture = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFlashBlue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFlashColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFlashRed)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(221, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "Flash Color";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(121, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Flash Blue";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Flash Red";
            // 
            // numericUpDownFlashBlue
            // 
            this.numericUpDownFlashBlue.Location = new System.Drawing.Point(123, 29);
            this.numericUpDownFlashBlue.Maximum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.numericUpDownFlashBlue.Minimum = new decimal(new int[] {
            25,
            0,
            0,
            -2147483648});
            this.numericUpDownFlashBlue.Name = "numericUpDownFlashBlue";
            this.numericUpDownFlashBlue.Size = new System.Drawing.Size(48, 20);
            this.numericUpDownFlashBlue.TabIndex = 9;
            this.numericUpDownFlashBlue.ValueChanged += new System.EventHandler(this.numericUpDownFlashBlue_ValueChanged);
            // 
            // numericUpDownFlashColor
            // 
            this.numericUpDownFlashColor.Location = new System.Drawing.Point(224, 29);
            this.numericUpDownFlashColor.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.numericUpDownFlashColor.Name = "numericUpDownFlashColor";
            this.numericUpDownFlashColor.Size = new System.Drawing.Size(48, 20);
            this.numericUpDownFlashColor.TabIndex = 8;
            this.numericUpDownFlashColor.ValueChanged += new System.EventHandler(this.numericUpDownFlashColor_ValueChanged);
            // 
            // numericUpDownFlashRed
            // 
            this.numericUpDownFlashRed.Location = new System.Drawing.Point(14, 29);
            this.numericUpDownFlashRed.Maximum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.numericUpDownFlashRed.Minimum = new decimal(new int[] {
            25,
            0,
            0,
            -2147483648});
            this.numericUpDownFlashRed.Name = "numericUpDownFlashRed";
            this.numericUpDownFlashRed.Size = new System.Drawing.Size(48, 20);
            this.numericUpDownFlashRed.TabIndex = 7;
            this.numericUpDownFlashRed.ValueChanged += new System.EventHandler(this.numericUpDownFlashRed_ValueChanged);
            // 
            // btnDefaultFlashColor
            // 
            this.btnDefaultFlashColor.Location = new System.Drawing.Point(96, 65);
            this.btnDefaultFlashColor.Name = "btnDefaultFlashColor";
            this.btnDefaultFlashColor.Size = new System.Drawing.Size(109, 23);
            this.btnDefaultFlashColor.TabIndex = 13;
            this.btnDefaultFlashColor.Text = "Default Color";
            this.btnDefaultFlashColor.UseVisualStyleBackColor = true;
            this.btnDefaultFlashColor.Click += new System.EventHandler(this.btnDefaultFlashColor_Click);
            // 
            // checkBoxFluorescent
            // 
            this.checkBoxFluorescent.AutoSize = true;
            this.checkBoxFluorescent.Location = new System.Drawing.Point(88, 100);
            this.checkBoxFluorescent.Name = "checkBoxFluorescent";
            this.checkBoxFluorescent.Size = new System.Drawing.Size(134, 17);
            this.checkBoxFluorescent.TabIndex = 14;
            this.checkBoxFluorescent.Text = "Fluorescent Correction";
            this.checkBoxFluorescent.UseVisualStyleBackColor = true;
            this.checkBoxFluorescent.CheckedChanged += new System.EventHandler(this.checkBoxFluorescent_CheckedChanged);
            // 
            // btnFlashCapture
            // 
            this.btnFlashCapture.Location = new System.Drawing.Point(96, 130);
            this.btnFlashCapture.Name = "btnFlashCapture";
            this.btnFlashCapture.Size = new System.Drawing.Size(109, 23);
            this.btnFlashCapture.TabIndex = 15;
            this.btnFlashCapture.Text = "Flash Capture";
            this.btnFlashCapture.UseVisualStyleBackColor = true;
            this.btnFlashCapture.Click += new System.EventHandler(this.btnFlashCapture_Click);
            // 
            // btnSaveCapture
            // 
            this.btnSaveCapture.Enabled = false;
            this.btnSaveCapture.Location = new System.Drawing.Point(163, 165);
            this.btnSaveCapture.Name = "btnSaveCapture";
            this.btnSaveCapture.Size = new System.Drawing.Size(109, 23);
            this.btnSaveCapture.TabIndex = 16;
            this.btnSaveCapture.Text = "Save Capture";
            this.btnSaveCapture.UseVisualStyleBackColor = true;
            this.btnSaveCapture.Click += new System.EventHandler(this.btnSaveCapture_Click);
            // 
            // btnDiscardCapture
            // 
            this.btnDiscardCapture.Enabled = false;
            this.btnDiscardCapture.Location = new System.Drawing.Point(43, 165);
            this.btnDiscardCapture.Name = "btnDiscardCapture";
            this.btnDiscardCapture.Size = new System.Drawing.Size(109, 23);
            this.btnDiscardCapture.TabIndex = 17;
            this.btnDiscardCapture.Text = "Discard Capture";
            this.btnDiscardCapture.UseVisualStyleBackColor = true;
            this.btnDiscardCapture.Click += new System.EventHandler(this.btnDiscardCapture_Click);
            // 
            // AdjustFlashColor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(315, 205);
            this.Controls.Add(this.btnDiscardCapture);
            this.Controls.Add(this.btnSaveCapture);
            this.Controls.Add(this.btnFlashCapture);
            this.Controls.Add(this.checkBoxFluorescent);
            this.Controls.Add(this.btnDefaultFlashColor);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numericUpDownFlashBlue);
            this.Controls.Add(this.numericUpDownFlashColor);
            this.Controls.Add(this.numericUpDownFlashRed);
            this.Name = "AdjustFlashColor";
            this.Text = "AdjustFlashColor";
            this.Load += new System.EventHandler(this.AdjustFlashColor_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AdjustFlashColor_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFlashBlue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFlashColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFlashRed)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public AdjustFlashColor()
        {
            InitializeComponent();
        }

        private void AdjustFlashColor_FormClosed(object sender, FormClosedEventArgs e)
        {
            Form1.bDialogOpen = false; //flag to alert main form that this dialog is no longer active
        }

        private void AdjustFlashColor_Load(object sender, EventArgs e)
        {
            // Setting each control fires its change handler, so opening the dialog resends the
            // stored values to the camera. Red and blue accept only -25 to 25 and colour 0 to 120.
            numericUpDownFlashBlue.Value = Form1.iFlashBlueGain;
            numericUpDownFlashRed.Value = Form1.iFlashRedGain;
            numericUpDownFlashColor.Value = Form1.iFlashColorGain;
            // Every control starts at 0 or unchecked and raises its change event only on a real
            // change, so a stored 0 sends nothing on load. Any correction type other than 1 shows
            // unchecked and is likewise not resent.
            checkBoxFluorescent.Checked = (Form1.iFlashCorrectionType == 1);
        }

        private void numericUpDownFlashBlue_ValueChanged(object sender, EventArgs e)
        {
            Form1.iFlashBlueGain = (int)numericUpDownFlashBlue.Value;
            Form1.VALCam_Control(Form1.VC_SetBlueFlash, Form1.iFlashBlueGain, 0, 0, 0);
        }

        private void numericUpDownFlashRed_ValueChanged(object sender, EventArgs e)
        {
            Form1.iFlashRedGain = (int)numericUpDownFlashRed.Value;
            Form1.VALCam_Control(Form1.VC_SetRedFlash, Form1.iFlashRedGain, 0, 0, 0);
        }

        private void numericUpDownFlashColor_ValueChanged(object sender, EventArgs e)
        {
            Form1.iFlashColorGain = (int)numericUpDownFlashColor.Value;
            Form1.VALCam_Control(Form1.VC_SetColorFlash, Form1.iFlashColorGain, 0, 0, 0);
        }

        private void btnDefaultFlashColor_Click(object sender, EventArgs e)
        {
            // The camera restores its flash defaults; the boxes then show what it reports.
            Form1.VALCam_Control(Form1.VC_SetFlashDefaults, 0, 0, 0, 0);
            // Each assignment runs that box's ValueChanged handler, which copies the reported
            // value into Form1 and sends it straight back to the camera; a reported value outside
            // the box's range makes the assignment throw.
            numericUpDownFlashRed.Value = Form1.VALCam_Control(Form1.VC_ReturnFlashRed, 0, 0, 0, 0);
            numericUpDownFlashBlue.Value = Form1.VALCam_Control(Form1.VC_ReturnFlashBlue, 0, 0, 0, 0);
            numericUpDownFlashColor.Value = Form1.VALCam_Control(Form1.VC_ReturnFlashColor, 0, 0, 0, 0);
        }

        private void checkBoxFluorescent_CheckedChanged(object sender, EventArgs e)
        {
            Form1.iFlashCorrectionType = checkBoxFluorescent.Checked ? 1 : 0;
            Form1.VALCam_Control(Form1.VC_SetFlashColorCorrectionType, Form1.iFlashCorrectionType, 0, 0, 0);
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
