using System;
using System.Drawing;
using System.Windows.Forms;

using IxroVik.General;

namespace IxroVik.GUI
{
	/// <summary>
	/// Shows the application's title, version and copyright notice. OK closes it.
	/// </summary>
	public class AboutForm : Form
	{
		private System.ComponentModel.IContainer components = null;
		private Label titleLabel;
		private Label versionLabel;
		private Label copyrightLabel;
		private Button okButton;

		public AboutForm()
		{
			InitializeComponent();
			this.Text = "About " + Globals.ApplicationTitle;
			titleLabel.Text = Globals.ApplicationTitle;
			versionLabel.Text = "Version " + Globals.VersionString;
			copyrightLabel.Text = Globals.CopyrightNotice;
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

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
			this.titleLabel = new Label();
			this.versionLabel = new Label();
			this.copyrightLabel = new Label();
			this.okButton = new Button();
			this.SuspendLayout();
			// 
			// titleLabel
			// 
			this.titleLabel.AutoSize = true;
			this.titleLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.titleLabel.Location = new Point(12, 15);
			this.titleLabel.Name = "titleLabel";
			this.titleLabel.Size = new Size(0, 13);
			this.titleLabel.TabIndex = 0;
			// 
			// versionLabel
			// 
			this.versionLabel.AutoSize = true;
			this.versionLabel.Location = new Point(12, 40);
			this.versionLabel.Name = "versionLabel";
			this.versionLabel.Size = new Size(0, 13);
			this.versionLabel.TabIndex = 1;
			// 
			// copyrightLabel
			// 
			this.copyrightLabel.AutoSize = true;
			this.copyrightLabel.Location = new Point(12, 65);
			this.copyrightLabel.Name = "copyrightLabel";
			this.copyrightLabel.Size = new Size(0, 13);
			this.copyrightLabel.TabIndex = 2;
			// 
			// okButton
			// 
			this.okButton.Location = new Point(286, 93);
			this.okButton.Name = "okButton";
			this.okButton.Size = new Size(101, 27);
			this.okButton.TabIndex = 3;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new EventHandler(this.okButton_Click);
			// 
			// AboutForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			this.ClientSize = new Size(399, 131);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.copyrightLabel);
			this.Controls.Add(this.versionLabel);
			this.Controls.Add(this.titleLabel);
			this.ForeColor = Color.Black;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "AboutForm";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
