/*
 * Shows a borderless form whose picture box displays a randomly chosen JPG from a fixed products
 * folder. The image is picked once when the form is built and again on every 3-second timer tick.
 * Both the constructor and Timer1_Tick draw a position between 1 and the folder's file count, and
 * they load the file at that position only if it ends in .JPG; otherwise the current image stays.
 * The property setters keep the Click and Tick handlers attached to whichever control is assigned.
 * A click on the picture disposes the form, and the timer is disposed with it through the
 * components container.
 */
using System.Threading;
using Microsoft.Office.Interop;
using Microsoft.VisualBasic;
using System;
using System.IO;
using System.Diagnostics;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
//Solution assembly reference: mscorlib.dll
//Solution assembly reference: Microsoft.VisualBasic.dll
//Solution assembly reference: System.Windows.Forms.dll
//Solution assembly reference: System.dll
//Solution assembly reference: Interop.AutoCAD.dll
//Solution assembly reference: System.Data.dll
//Solution assembly reference: System.Xml.dll
//Solution assembly reference: System.Drawing.dll

namespace mibevex
{
	public class productsForm : System.Windows.Forms.Form
	{
		//Form overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		public productsForm()
		{

			//This call is required by the Windows Form Designer.
			InitializeComponent();

			short i;
			string fileName;
			string[] flist = Directory.GetFiles("H:\\SAMPLEUSER\\OLD的文档\\My Pictures\\2007_0921\\products");
			string[] arrayValue = flist;

			i = 0;
			Microsoft.VisualBasic.VBMath.Randomize();

			// Int(count * Rnd() + 1) gives a value from 1 to count. For example, with 5 files and
			// Rnd returning 0.5, the result is Int(3.5) = 3, which selects the third file. With no
			// files the value is 1 and the loop does not run.
			short rndPat = (short)(Conversion.Int(flist.GetLength(0) * Microsoft.VisualBasic.VBMath.Rnd() + 1));
			foreach (string fileName_translated in arrayValue)
			{
				fileName = fileName_translated;
				i += 1;
				// i counts every file, not only JPGs, so a non-JPG at the drawn position leaves
				// the image unchanged.
				if (fileName.ToUpper().EndsWith(".JPG") & i == rndPat)
				{
					this.productsPictureBox.Image = Image.FromFile(fileName);
					return;
				}
			}

		}
		//Required by the Windows Form Designer

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox _productsPictureBox;

		private System.Windows.Forms.Timer _Timer1;

		internal virtual System.Windows.Forms.PictureBox productsPictureBox
		{
			get { return _productsPictureBox; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Detaching from the old box before attaching to the new one keeps a single Click
				// subscription on the current control.
				EventHandler value_Click = productsPictureBox_Click;
				if (_productsPictureBox != null)
				{
					_productsPictureBox.Click -= value_Click;
				}
				_productsPictureBox = value;
				if (_productsPictureBox != null)
				{
					_productsPictureBox.Click += value_Click;
				}
			}
		}

		internal virtual System.Windows.Forms.Timer Timer1
		{
			get { return _Timer1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value_Tick = Timer1_Tick;
				if (_Timer1 != null)
				{
					_Timer1.Tick -= value_Tick;
				}
				_Timer1 = value;
				if (_Timer1 != null)
				{
					_Timer1.Tick += value_Tick;
				}
			}
		}
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(productsForm));
			this.Timer1 = new System.Windows.Forms.Timer(this.components);
			this.productsPictureBox = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize) this.productsPictureBox).BeginInit();
			this.SuspendLayout();
			//
			//Timer1
			//
			this.Timer1.Enabled = true;
			this.Timer1.Interval = 3000;
			//
			//productsPictureBox
			//
			this.productsPictureBox.Image = (System.Drawing.Image) resources.GetObject("productsPictureBox.Image");
			this.productsPictureBox.Location = new System.Drawing.Point(8, 3);
			this.productsPictureBox.Name = "productsPictureBox";
			this.productsPictureBox.Size = new System.Drawing.Size(520, 510);
			this.productsPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.productsPictureBox.TabIndex = 1;
			this.productsPictureBox.TabStop = false;
			//
			//productsForm
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(531, 519);
			this.Controls.Add(this.productsPictureBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "productsForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "公司产品";
			((System.ComponentModel.ISupportInitialize) this.productsPictureBox).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private void productsPictureBox_Click(Object sender, System.EventArgs e)
		{
			Dispose();
		}

		private void Timer1_Tick(Object sender, System.EventArgs e)
		{
			short i;
			string fileName;
			string[] flist = Directory.GetFiles("H:\\SAMPLEUSER\\OLD的文档\\My Pictures\\2007_0921\\products");
			string[] arrayValue = flist;

			i = 0;
			Microsoft.VisualBasic.VBMath.Randomize();

			short rndPat = (short)(Conversion.Int(flist.GetLength(0) * Microsoft.VisualBasic.VBMath.Rnd() + 1));
			foreach (string fileName_translated in arrayValue)
			{
				fileName = fileName_translated;
				i += 1;
				if (fileName.ToUpper().EndsWith(".JPG") & i == rndPat)
				{
					Image oldImage = this.productsPictureBox.Image;
					this.productsPictureBox.Image = Image.FromFile(fileName);
					// The old image is disposed only after the new one is assigned, so the box
					// never holds a disposed image.
					if (oldImage != null) oldImage.Dispose();
					return;
				}
			}
		}
	}

}
