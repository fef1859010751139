using Microsoft.VisualBasic;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace mibevex
{
    public partial class authorForm : System.Windows.Forms.Form
    {
        internal virtual System.Windows.Forms.PictureBox authorPictureBox
        {
            get
            {
                return this._authorPictureBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_Click = this.authorPictureBox_Click;
                if (this._authorPictureBox != null)
                {
                    this._authorPictureBox.Click -= value_Click;
                }

                this._authorPictureBox = value;
                if (this._authorPictureBox != null)
                {
                    this._authorPictureBox.Click += value_Click;
                }
            }
        }

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(authorForm));
            this.authorPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.authorPictureBox)).BeginInit();
            this.SuspendLayout();
            this.authorPictureBox.BackgroundImage = (System.Drawing.Image)resources.GetObject("authorPictureBox.BackgroundImage");
            this.authorPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.authorPictureBox.Image = (System.Drawing.Image)resources.GetObject("authorPictureBox.Image");
            this.authorPictureBox.Location = new System.Drawing.Point(0, 0);
            this.authorPictureBox.Name = "authorPictureBox";
            this.authorPictureBox.Size = new System.Drawing.Size(240, 242);
            this.authorPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.authorPictureBox.TabIndex = 0;
            this.authorPictureBox.TabStop = false;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(244, 246);
            this.Controls.Add(this.authorPictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "authorForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "作者";
            ((System.ComponentModel.ISupportInitialize)(this.authorPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        [AccessedThroughProperty("authorPictureBox")]
        private System.Windows.Forms.PictureBox _authorPictureBox;
        private System.ComponentModel.IContainer components;
    }
}
