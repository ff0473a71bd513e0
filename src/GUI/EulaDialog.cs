/*
 * Shows a license stored as RTF in the resources and reports the choice through DialogResult:
 * Agree returns OK and Disagree returns Cancel, and both Enter and Escape trigger Disagree.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IxroVik.GUI
{
	public class EulaDialog : System.Windows.Forms.Form
	{
		private IContainer components = null;
		private RichTextBox m_eulaText;
		private Label label1;
		private Button m_declineButton;
		private Button m_acceptButton;

		public EulaDialog()
		{
			InitializeComponent();
			this.Text = Properties.Resources.Message_Box_Title;
			m_eulaText.Rtf = Properties.Resources.EULA;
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
			this.m_eulaText = new RichTextBox();
			this.label1 = new Label();
			this.m_declineButton = new Button();
			this.m_acceptButton = new Button();
			this.SuspendLayout();
			// 
			// m_eulaText
			// 
			this.m_eulaText.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.m_eulaText.Location = new Point(13, 42);
			this.m_eulaText.MinimumSize = new Size(100, 80);
			this.m_eulaText.Name = "m_eulaText";
			this.m_eulaText.ReadOnly = true;
			this.m_eulaText.Size = new Size(555, 369);
			this.m_eulaText.TabIndex = 2;
			this.m_eulaText.Text = "";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(13, 13);
			this.label1.Name = "label1";
			this.label1.Size = new Size(217, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "Please read the following license agreement:";
			// 
			// m_declineButton
			// 
			this.m_declineButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.m_declineButton.DialogResult = DialogResult.Cancel;
			this.m_declineButton.Location = new Point(13, 418);
			this.m_declineButton.Name = "m_declineButton";
			this.m_declineButton.Size = new Size(75, 23);
			this.m_declineButton.TabIndex = 0;
			this.m_declineButton.Text = "Disagree";
			this.m_declineButton.UseVisualStyleBackColor = true;
			// 
			// m_acceptButton
			// 
			this.m_acceptButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.m_acceptButton.DialogResult = DialogResult.OK;
			this.m_acceptButton.Location = new Point(492, 418);
			this.m_acceptButton.Name = "m_acceptButton";
			this.m_acceptButton.Size = new Size(75, 23);
			this.m_acceptButton.TabIndex = 1;
			this.m_acceptButton.Text = "Agree";
			this.m_acceptButton.UseVisualStyleBackColor = true;
			// 
			// EulaDialog
			// 
			this.AcceptButton = this.m_declineButton;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.m_declineButton;
			this.ClientSize = new Size(580, 453);
			this.Controls.Add(this.m_acceptButton);
			this.Controls.Add(this.m_declineButton);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.m_eulaText);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new Size(300, 200);
			this.Name = "EulaDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "EulaDialog";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
