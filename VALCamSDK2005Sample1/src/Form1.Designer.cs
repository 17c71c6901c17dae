using System.Windows.Forms;

namespace VALCam_SDK_2005_Sample_1
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btnAdjustZoom = new System.Windows.Forms.Button();
            this.btnAdjustFlashLevel = new System.Windows.Forms.Button();
            this.btnAdjustFlashColor = new System.Windows.Forms.Button();
            this.btnLiveAdjustments = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 250;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // btnAdjustZoom
            // 
            this.btnAdjustZoom.Location = new System.Drawing.Point(15, 19);
            this.btnAdjustZoom.Name = "btnAdjustZoom";
            this.btnAdjustZoom.Size = new System.Drawing.Size(110, 23);
            this.btnAdjustZoom.TabIndex = 8;
            this.btnAdjustZoom.Text = "Adjust Zoom";
            this.btnAdjustZoom.UseVisualStyleBackColor = true;
            this.btnAdjustZoom.Click += new System.EventHandler(this.btnAdjustZoom_Click);
            // 
            // btnAdjustFlashLevel
            // 
            this.btnAdjustFlashLevel.Location = new System.Drawing.Point(16, 86);
            this.btnAdjustFlashLevel.Name = "btnAdjustFlashLevel";
            this.btnAdjustFlashLevel.Size = new System.Drawing.Size(110, 23);
            this.btnAdjustFlashLevel.TabIndex = 30;
            this.btnAdjustFlashLevel.Text = "Adjust Flash Brightness";
            this.btnAdjustFlashLevel.UseVisualStyleBackColor = true;
            this.btnAdjustFlashLevel.Click += new System.EventHandler(this.btnAdjustFlashLevel_Click);
            // 
            // btnAdjustFlashColor
            // 
            this.btnAdjustFlashColor.Location = new System.Drawing.Point(16, 123);
            this.btnAdjustFlashColor.Name = "btnAdjustFlashColor";
            this.btnAdjustFlashColor.Size = new System.Drawing.Size(110, 23);
            this.btnAdjustFlashColor.TabIndex = 31;
            this.btnAdjustFlashColor.Text = "Adjust Flash Color";
            this.btnAdjustFlashColor.UseVisualStyleBackColor = true;
            this.btnAdjustFlashColor.Click += new System.EventHandler(this.btnAdjustFlashColor_Click);
            // 
            // btnLiveAdjustments
            // 
            this.btnLiveAdjustments.Location = new System.Drawing.Point(15, 51);
            this.btnLiveAdjustments.Name = "btnLiveAdjustments";
            this.btnLiveAdjustments.Size = new System.Drawing.Size(110, 23);
            this.btnLiveAdjustments.TabIndex = 32;
            this.btnLiveAdjustments.Text = "Live Adjustments";
            this.btnLiveAdjustments.UseVisualStyleBackColor = true;
            this.btnLiveAdjustments.Click += new System.EventHandler(this.btnLiveAdjustments_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btnLiveAdjustments);
            this.groupBox1.Controls.Add(this.richTextBox1);
            this.groupBox1.Controls.Add(this.btnAdjustFlashColor);
            this.groupBox1.Controls.Add(this.btnAdjustFlashLevel);
            this.groupBox1.Controls.Add(this.btnAdjustZoom);
            this.groupBox1.Location = new System.Drawing.Point(1145, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(150, 365);
            this.groupBox1.TabIndex = 33;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Adjustments";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(38, 219);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 13);
            this.label1.TabIndex = 35;
            this.label1.Text = "Instructions";
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(8, 235);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(136, 100);
            this.richTextBox1.TabIndex = 34;
            this.richTextBox1.Text = "1. Double Click to any \n    position on live \n    display\n2. Select \"Adjust\" \n    buttons to \n   " +
                " calibrate system \n    parameters";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1295, 516);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = " ";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseUp);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
        
        private AdjustZoom              dlgAdjustZoom;
        private AdjustFlashBrightness   dlgAdjustFlashBrightness;
        private AdjustFlashColor        dlgAdjustFlashColor;
        private LiveAdjustments         dlgLiveAdjustments;
        private Timer timer1;
        private Button btnAdjustZoom;
        private Button btnAdjustFlashLevel;
        private Button btnAdjustFlashColor;
        private Button btnLiveAdjustments;
        private GroupBox groupBox1;
        private RichTextBox richTextBox1;
        private Label label1;    
    }
}
