using System;

using System.Resources;
using ClassLayer;

namespace EvlaLix
{
    public partial class frmSplash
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSplash));
            this.LSerial2 = new System.Windows.Forms.Label();
            this.LSerial1 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.PBar = new System.Windows.Forms.ProgressBar();
            this.Timer_Complet = new System.Windows.Forms.Timer(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // LSerial2
            // 
            this.LSerial2.BackColor = System.Drawing.Color.Transparent;
            this.LSerial2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LSerial2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.LSerial2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.LSerial2.Location = new System.Drawing.Point(286, 279);
            this.LSerial2.Name = "LSerial2";
            this.LSerial2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.LSerial2.Size = new System.Drawing.Size(105, 20);
            this.LSerial2.TabIndex = 3;
            this.LSerial2.Visible = false;
            // 
            // LSerial1
            // 
            this.LSerial1.AutoSize = true;
            this.LSerial1.BackColor = System.Drawing.Color.Transparent;
            this.LSerial1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LSerial1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.LSerial1.ForeColor = System.Drawing.Color.Black;
            this.LSerial1.Location = new System.Drawing.Point(391, 278);
            this.LSerial1.Name = "LSerial1";
            this.LSerial1.Size = new System.Drawing.Size(96, 16);
            this.LSerial1.TabIndex = 4;
            this.LSerial1.Text = "سریال نرم افزار :";
            this.LSerial1.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label1.Location = new System.Drawing.Point(133, 209);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(147, 14);
            this.label1.TabIndex = 5;
            this.label1.Text = "لطفا چند لحظه صبر نمایید...";
            // 
            // PBar
            // 
            this.PBar.Location = new System.Drawing.Point(12, 230);
            this.PBar.Name = "PBar";
            this.PBar.Size = new System.Drawing.Size(268, 9);
            this.PBar.TabIndex = 2;
            // 
            // Timer_Complet
            // 
            this.Timer_Complet.Tick += new System.EventHandler(this.Timer_Complet_Tick);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 10;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // frmSplash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(500, 303);
            this.ControlBox = false;
            this.Controls.Add(this.LSerial2);
            this.Controls.Add(this.LSerial1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.PBar);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSplash";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "نرم افزار حسابداری یکپارچه آرتین";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSplash_FormClosed);
            this.Load += new System.EventHandler(this.frmSplash_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
         
        private System.Windows.Forms.Label LSerial2;
        private System.Windows.Forms.Label LSerial1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ProgressBar PBar;
        private System.Windows.Forms.Timer Timer_Complet;
        private System.Windows.Forms.Timer timer1;
    }
}
