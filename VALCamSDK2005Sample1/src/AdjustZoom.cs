/*
 * Lets the user step the camera's zoom and measure eye distance on a saved face image, sharing all
 * state through statics on Form1. Load copies Form1.iZoomArray into the track bar and text box.
 * Each slider change writes the step back to that static and sends it to the camera with
 * VALCam_Control. The Auto Adjust Zoom button fills the shared FaceParameters block, queries the
 * zoom, runs VALCam_FaceFinder, waits, then reads FaceFound and EyeDistance from that same block.
 * The constructor raises Form1.bDialogOpen and FormClosed lowers it.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using VC_INC_SDK_Lib;

namespace VALCam_SDK_2005_Sample_1
{
    /// <summary>
    /// Dialog for setting the camera's zoom step and checking a test face's measured eye distance
    /// against the Min/Max range shown in its boxes.
    /// </summary>
    public class AdjustZoom : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnAutoAdjustZoom;
        private System.Windows.Forms.TrackBar trackBarAdjustZoom;
        private System.Windows.Forms.TextBox txtZoomArrayValue;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox AutoZoom;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtMeasureEyePixels;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtMaxEyePixels;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtMinEyePixels;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox checkBoxAutoCenter;
        private System.Windows.Forms.CheckBox checkBoxFastZoom;

        public Form1 Form1Ptr;
        /// <summary>
        /// Only shown, never sent to the camera; a caller must set them before the dialog loads,
        /// because Load copies them into the read-only boxes just once.
        /// </summary>
        public int MinEyePixels = 95;
        public int MaxEyePixels = 110;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdjustZoom));
            this.btnAutoAdjustZoom = new System.Windows.Forms.Button();
            this.trackBarAdjustZoom = new System.Windows.Forms.TrackBar();
            this.txtZoomArrayValue = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.AutoZoom = new System.Windows.Forms.GroupBox();
            this.checkBoxAutoCenter = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtMeasureEyePixels = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtMaxEyePixels = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtMinEyePixels = new System.Windows.Forms.TextBox();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.checkBoxFastZoom = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarAdjustZoom)).BeginInit();
            this.AutoZoom.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAutoAdjustZoom
            // 
            this.btnAutoAdjustZoom.Location = new System.Drawing.Point(81, 72);
            this.btnAutoAdjustZoom.Name = "btnAutoAdjustZoom";
            this.btnAutoAdjustZoom.Size = new System.Drawing.Size(112, 23);
            this.btnAutoAdjustZoom.TabIndex = 0;
            this.btnAutoAdjustZoom.Text = "Auto Adjust Zoom";
            this.btnAutoAdjustZoom.UseVisualStyleBackColor = true;
            this.btnAutoAdjustZoom.Click += new System.EventHandler(this.btnAutoAdjustZoom_Click);
            // 
            // trackBarAdjustZoom
            // 
            this.trackBarAdjustZoom.LargeChange = 1;
            this.trackBarAdjustZoom.Location = new System.Drawing.Point(74, 212);
            this.trackBarAdjustZoom.Maximum = 49;
            this.trackBarAdjustZoom.Name = "trackBarAdjustZoom";
            this.trackBarAdjustZoom.Size = new System.Drawing.Size(161, 45);
            this.trackBarAdjustZoom.TabIndex = 1;
            this.trackBarAdjustZoom.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarAdjustZoom.ValueChanged += new System.EventHandler(this.trackBarAdjustZoom_ValueChanged);
            // 
            // txtZoomArrayValue
            // 
            this.txtZoomArrayValue.Location = new System.Drawing.Point(124, 168);
            this.txtZoomArrayValue.Name = "txtZoomArrayValue";
            this.txtZoomArrayValue.Size = new System.Drawing.Size(44, 20);
            this.txtZoomArrayValue.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(103, 152);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Zoom Array Value";
            // 
            // AutoZoom
            // 
            this.AutoZoom.Controls.Add(this.checkBoxFastZoom);
            this.AutoZoom.Controls.Add(this.checkBoxAutoCenter);
            this.AutoZoom.Controls.Add(this.btnAutoAdjustZoom);
            this.AutoZoom.Controls.Add(this.label4);
            this.AutoZoom.Controls.Add(this.txtMeasureEyePixels);
            this.AutoZoom.Controls.Add(this.label2);
            this.AutoZoom.Controls.Add(this.txtMaxEyePixels);
            this.AutoZoom.Controls.Add(this.label1);
            this.AutoZoom.Controls.Add(this.txtMinEyePixels);
            this.AutoZoom.Location = new System.Drawing.Point(25, 5);
            this.AutoZoom.Name = "AutoZoom";
            this.AutoZoom.Size = new System.Drawing.Size(290, 131);
            this.AutoZoom.TabIndex = 10;
            this.AutoZoom.TabStop = false;
            this.AutoZoom.Text = "Auto Zoom";
            // 
            // checkBoxAutoCenter
            // 
            this.checkBoxAutoCenter.AutoSize = true;
            this.checkBoxAutoCenter.Location = new System.Drawing.Point(172, 108);
            this.checkBoxAutoCenter.Name = "checkBoxAutoCenter";
            this.checkBoxAutoCenter.Size = new System.Drawing.Size(79, 17);
            this.checkBoxAutoCenter.TabIndex = 16;
            this.checkBoxAutoCenter.Text = "AutoCenter";
            this.checkBoxAutoCenter.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(169, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(108, 13);
            this.label4.TabIndex = 15;
            this.label4.Text = "Measured  Eye Pixels";
            // 
            // txtMeasureEyePixels
            // 
            this.txtMeasureEyePixels.Location = new System.Drawing.Point(187, 38);
            this.txtMeasureEyePixels.Name = "txtMeasureEyePixels";
            this.txtMeasureEyePixels.ReadOnly = true;
            this.txtMeasureEyePixels.Size = new System.Drawing.Size(56, 20);
            this.txtMeasureEyePixels.TabIndex = 14;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(90, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(78, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "Max Eye Pixels";
            // 
            // txtMaxEyePixels
            // 
            this.txtMaxEyePixels.Location = new System.Drawing.Point(99, 38);
            this.txtMaxEyePixels.Name = "txtMaxEyePixels";
            this.txtMaxEyePixels.ReadOnly = true;
            this.txtMaxEyePixels.Size = new System.Drawing.Size(56, 20);
            this.txtMaxEyePixels.TabIndex = 12;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Min Eye Pixels";
            // 
            // txtMinEyePixels
            // 
            this.txtMinEyePixels.Location = new System.Drawing.Point(16, 38);
            this.txtMinEyePixels.Name = "txtMinEyePixels";
            this.txtMinEyePixels.ReadOnly = true;
            this.txtMinEyePixels.Size = new System.Drawing.Size(56, 20);
            this.txtMinEyePixels.TabIndex = 10;
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(3, 243);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(343, 129);
            this.richTextBox1.TabIndex = 11;
            this.richTextBox1.Text = resources.GetString("richTextBox1.Text");
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(115, 202);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "Zoom Control";
            // 
            // checkBoxFastZoom
            // 
            this.checkBoxFastZoom.AutoSize = true;
            this.checkBoxFastZoom.Location = new System.Drawing.Point(64, 108);
            this.checkBoxFastZoom.Name = "checkBoxFastZoom";
            this.checkBoxFastZoom.Size = new System.Drawing.Size(76, 17);
            this.checkBoxFastZoom.TabIndex = 17;
            this.checkBoxFastZoom.Text = "Fast Zoom";
            this.checkBoxFastZoom.UseVisualStyleBackColor = true;
            // 
            // AdjustZoom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(347, 373);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.AutoZoom);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtZoomArrayValue);
            this.Controls.Add(this.trackBarAdjustZoom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "AdjustZoom";
            this.Text = "AdjustZoom";
            this.Load += new System.EventHandler(this.AdjustZoom_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AdjustZoom_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarAdjustZoom)).EndInit();
            this.AutoZoom.ResumeLayout(false);
            this.AutoZoom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public AdjustZoom()
        {
            InitializeComponent();
            // Set on construction rather than on Load, so the flag is raised even before the
            // dialog is shown; FormClosed clears it again.
            Form1.bDialogOpen = true; //flag to alert main form that another form has been opened
        }

        private void AdjustZoom_FormClosed(object sender, FormClosedEventArgs e)
        {
            Form1.bDialogOpen = false; //flag to alert main form that this dialog is no longer active
        }

        private void AdjustZoom_Load(object sender, EventArgs e)
        {
            // The track bar runs 0 to 49, so a stored zoom outside that range makes this
            // assignment throw before the rest of Load runs.
            trackBarAdjustZoom.Value = Form1.iZoomArray;
            // If Form1.iZoomArray is 0 the track bar does not change, ValueChanged does not fire
            // and nothing is sent, so this line is what fills the box in that case.
            txtZoomArrayValue.Text = Form1.iZoomArray.ToString();
            txtMaxEyePixels.Text = MaxEyePixels.ToString();
            txtMinEyePixels.Text = MinEyePixels.ToString();
            checkBoxFastZoom.Checked = true;
        }

        /// <summary>
        /// Every tick sends the new zoom to the camera at once, including the change caused by
        /// setting Value in Load.
        /// </summary>
        private void trackBarAdjustZoom_ValueChanged(object sender, EventArgs e)
        {
            Form1.iZoomArray = trackBarAdjustZoom.Value;
            // Only the first value argument carries the step, for example 12 for tick 12; the
            // other three stay 0.
            Form1.VALCam_Control(Form1.VC_ZoomArray, Form1.iZoomArray, 0, 0, 0);
            txtZoomArrayValue.Text = Form1.iZoomArray.ToString();
        }

        /// <summary>
        /// Measures the eye distance on the saved test face file rather than the live stream; the
        /// AutoCenter and Fast Zoom check boxes are not read here.
        /// </summary>
        private void btnAutoAdjustZoom_Click(object sender, EventArgs e)
        {
            // iIPD_Pixels keeps 0 when no face is found; only the found branch assigns it.
            int iFaceFound, iIPD_Pixels = 0;

            Form1.FaceParameters.SampleFromStream = 0; //set to 1 to read from camera, if 0 the file named below is used
            Form1.FaceParameters.AutoCenter = 0;
            Form1.FaceParameters.FileName = "c:\\ProgramData\\Test_Face.jpg";

            // Zoom is queried before face finding so both act on the same state.
            Form1.VALCam_Control(Form1.VC_ReturnZoomArray, 0, 0, 0, 0);
            Form1.VALCam_FaceFinder(ref Form1.FaceParameters);  //parameter UDT, as shown above
            // The finder result is read from the shared parameter block after a fixed wait; a face
            // found later than this is reported as not found.
            System.Threading.Thread.Sleep(300);      //allow 300ms time for face to be found
            iFaceFound = Form1.FaceParameters.FaceFound;  //if=1 we have a face:  

            // Any nonzero FaceFound is taken as a face, not just 1.
            if (iFaceFound == 0) //zero indicates no face has been found
            {
                // Emptied so a reading from an earlier click is not left showing after a failed
                // search.
                txtMeasureEyePixels.Text = "";
                MessageBox.Show("Face Not Found");
            }
            else
            {
                // EyeDistance is truncated toward zero, so 102.9 shows as 102.
                iIPD_Pixels = (int)Form1.FaceParameters.EyeDistance;
                // The reading is only displayed; comparing it with the Min and Max boxes is left
                // to the user.
                txtMeasureEyePixels.Text = iIPD_Pixels.ToString();
            }//end else

        }
    }
}
