/*
 * Shows a fixed license text, with the application title worked into its heading and first
 * paragraph, and records whether the user accepted it. The text is assembled in the Load handler,
 * after which the caret is moved to the start of the box. Both buttons close the form, but only
 * Agree sets the flag behind EndUserAgreed. Closing through Disagree or the title bar's close box
 * therefore leaves it false. Callers read EndUserAgreed once the form has closed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using IxroVik.General;

namespace IxroVik.GUI
{
	public class EULAForm : Form
	{
		/// <summary>
		/// Starts false and is set only by agreeButton_Click; nothing resets it, so an instance
		/// that once recorded agreement keeps reporting it.
		/// </summary>
		private bool _endUserAgreed;
		public bool EndUserAgreed { get { return _endUserAgreed; } }

		private System.ComponentModel.IContainer components = null;
		private Label readLicenseAgreementLabel;
		/// <summary>
		/// Read-only multiline box with a vertical scroll bar; its whole contents come from
		/// EULAForm_Load.
		/// </summary>
		private TextBox eulaTextBox;
		private Button disagreeButton;
		private Button agreeButton;

		/// <summary>
		/// The constructor only builds controls; the caption and license text that depend on the
		/// application title are not set until Load runs.
		/// </summary>
		public EULAForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Title and body are built here rather than in InitializeComponent because both embed
		/// Globals.ApplicationTitle, which is read at load time; the placeholder caption set by the
		/// designer code is replaced at this point.
		/// </summary>
		private void EULAForm_Load(object sender, EventArgs e)
		{
			this.Text = Globals.ApplicationTitle + " - End User License Agreement";
			// One concatenated expression in which each paragraph ends with two
			// Environment.NewLine values, leaving a blank line between paragraphs; a multiline
			// TextBox breaks lines on carriage-return and line-feed pairs, so a bare line feed
			// would not start a new line. Tab characters separate item markers such as A., 1., a.
			// and (i) from their text, and the title is upper-cased to match the capitalised
			// heading lines. The typographic quotation marks are literal characters, so the source
			// file's encoding must keep them.
			eulaTextBox.Text =
"SAGE SOFTWARE, INC. LICENSE AGREEMENT FOR" + Environment.NewLine  + Globals.ApplicationTitle.ToUpper() + Environment.NewLine  + Environment.NewLine  +

"SAGE SOFTWARE, INC. (“SAGE”) LICENSES THE " + Globals.ApplicationTitle.ToUpper() + " TOOL (THE “TOOL”) TO YOU ONLY UPON THE CONDITION THAT YOU ACCEPT ALL OF THE TERMS CONTAINED IN THIS LICENSE AGREEMENT (THE “AGREEMENT”). PLEASE READ THE AGREEMENT CAREFULLY.  BY ACCEPTING THIS AGREEMENT AND/OR USING THE TOOL, YOU ARE BOUND BY THE TERMS HEREIN." + Environment.NewLine  + Environment.NewLine  +

"RECITALS:" + Environment.NewLine  + Environment.NewLine  +

"A.\tSage designs, develops, markets, and grants licenses for business solutions software including Sage Zenvato accounting software (“Sage Zenvato”)." + Environment.NewLine  + Environment.NewLine  +

"B.\tSage provides this Tool to assist in technical support of the Sage Zenvato products by running checks of your computer and the Sage Zenvato software.  These checks may include, but not be limited to displaying the information in the Sage Zenvato ini file, displaying the computers IP address, displaying the computer name, displaying the permissions set on the Sage Zenvato data path folder, etc.  Sage owns or has obtained license to use and sublicense copyrights and other intellectual property regarding the Tool." + Environment.NewLine  + Environment.NewLine  +

"1.\tGRANT OF LIMITED LICENSE" + Environment.NewLine  + Environment.NewLine  +

"a.\tSage hereby grants to you, upon the terms and subject to the conditions set forth in this Agreement, a limited, non-transferable, non-exclusive, royalty-free license to use the Tool, only with the Sage Zenvato software, for which you own valid and current licenses, on computer equipment owned or leased by you for your business purposes.  You are authorized to use the Tool solely to run a diagnostic check of your Sage Zenvato software installed on your computer when directed to by a Sage employee or Sage Zenvato Certified Consultant." + Environment.NewLine  + Environment.NewLine  +

"b.\tThis Agreement does not include the right to perform any of the following and you agree to refrain from performing any of the following:" + Environment.NewLine  + Environment.NewLine  +

"(i)\tUsing the Tool for any purpose outside the scope of the license granted herein; or" + Environment.NewLine  + Environment.NewLine  +

"(ii)\tSublicensing, renting, leasing, loaning, re-selling or distributing the Tool to any third party." + Environment.NewLine  + Environment.NewLine  +

"c.\tYour use of the Tool in connection with the Sage Zenvato software will not be deemed a violation of the license agreement that governs your use of the Sage Zenvato software" + Environment.NewLine  + Environment.NewLine  +

"2.\tSUPPORT" + Environment.NewLine  + Environment.NewLine  +

"Sage disclaims any responsibility to provide any customer support except as may be agreed under a separate agreement to render support services.  All support requires purchase of a support option, as outlined in any special offers that Sage may from time to time send you, or are on the Sage Zenvato website at www.accounting-vendor.example <http://www.accounting-vendor.example>.  Any support provided by Sage in relation to the Tool is solely for the purpose of providing diagnostic checks." + Environment.NewLine  + Environment.NewLine  +

"3.\tPROPRIETARY RIGHTS; CONFIDENTIALITY" + Environment.NewLine  + Environment.NewLine  +

"a.\tAs used in this Agreement, the term “Confidential Information” includes any and all of the following:  (i) the Tool and any updates thereof; (ii) any documentation provided as part of the Tool; and (iii) all complete or partial copies of any of the foregoing." + Environment.NewLine  + Environment.NewLine  +

"b.\tTitle and full ownership rights to the Confidential Information and any proprietary information embodied or included therein, together with any modifications thereto and all complete or partial copies thereof, shall remain the sole property of Sage, and you shall have only those specific license rights expressly set forth in this Agreement." + Environment.NewLine  + Environment.NewLine  +

"c.\tAll Confidential Information disclosed to you shall be maintained as confidential and will not be used or disclosed by you except in strict accordance with the terms and conditions of this Agreement." + Environment.NewLine  + Environment.NewLine  +

"d.\tYou may disclose the Confidential Information only to your full-time employees, only to the extent necessary to carry out the purposes of this Agreement, and only after each employee to whom the Confidential Information is to be disclosed has agreed to abide by the confidentiality obligations contained herein." + Environment.NewLine  + Environment.NewLine  +

"e.\tYou may disclose the Confidential Information to any Sage Zenvato Certified Consultant engaged by you for the purpose of providing service and/or support necessary to carry out the purposes of this Agreement." + Environment.NewLine  + Environment.NewLine  +

"f.\tYou may not disclose, release or otherwise transfer any Confidential Information, in whole or in part, alone or in combination with any other information, to any person other than your full-time employees or any Sage Zenvato Certified Consultant engaged by you without the prior written consent of Sage." + Environment.NewLine  + Environment.NewLine  +

"g.\tThe obligations of confidentiality set forth in this Agreement shall survive any termination of this Agreement." + Environment.NewLine  + Environment.NewLine  +

"4.\tTERM AND TERMINATION" + Environment.NewLine  + Environment.NewLine  +

"a.\tThis Agreement and the license rights granted hereunder shall be perpetual unless terminated sooner as provided herein." + Environment.NewLine  + Environment.NewLine  +

"b.\tSage may terminate this Agreement and the license rights granted hereunder without notice or opportunity to cure in the event Sage determines that you have breached this Agreement.  Termination by Sage shall be effective upon delivery of a termination notice to you at the physical or email address on file with us." + Environment.NewLine  + Environment.NewLine  +

"c.\tUnless terminated sooner, this Agreement and the license rights granted hereunder shall terminate upon termination, for any reason, of the license agreements you have for the Sage Zenvato software." + Environment.NewLine  + Environment.NewLine  +

"5.\tDISCLAIMER OF WARRANTIES AND LIABILITY" + Environment.NewLine  + Environment.NewLine  +

"a.\tSage warrants that it has the authority to grant the license that is the subject of this Agreement." + Environment.NewLine  + Environment.NewLine  +

"b.\tSage specifically disclaims all responsibility and liability for use of the Tool outside of the scope of this license or by persons not authorized hereunder.  In the event you use the Tool for unauthorized purposes, Sage shall cease all support services, including but not limited to technical support for your Sage Zenvato software." + Environment.NewLine  + Environment.NewLine  +

"NOTWITHSTANDING THE FOREGOING, THE TOOL IS PROVIDED “AS IS.”  SAGE DISCLAIMS ALL EXPRESS OR IMPLIED WARRANTIES OF ANY KIND WITH RESPECT TO THE TOOL, INCLUDING BUT NOT LIMITED TO ANY IMPLIED WARRANTIES OF MERCHANTABILITY OR FITNESS FOR A PARTICULAR PURPOSE." + Environment.NewLine  + Environment.NewLine  +

"c.\tSAGE SHALL HAVE NO LIABILITY OR OBLIGATION TO YOU OR ANY OTHER INDIVIDUAL OR ENTITY FOR ANY DAMAGES OF ANY KIND OR NATURE WHATSOEVER ARISING OUT OF OR RELATING TO THIS AGREEMENT AND THE USE OF OR INABILITY TO USE THE TOOL, INCLUDING BUT NOT LIMITED TO ANY DIRECT, INDIRECT, INCIDENTAL, CONSEQUENTIAL, OR SPECIAL DAMAGES, EVEN IF SAGE HAS BEEN ADVISED OF THE POSSIBILITY OF SUCH DAMAGES." + Environment.NewLine  + Environment.NewLine  +

"d.\tSage does not warrant that the Tool will satisfy your requirements or that the use or operation thereof will be uninterrupted or error-free." + Environment.NewLine  + Environment.NewLine  +

"6.\tMISCELLANEOUS" + Environment.NewLine  + Environment.NewLine  +

"a.\tGoverning Law.  This Agreement shall be governed by the laws of the State of Georgia, exclusive of its choice of law rules.  You expressly waive any right you may otherwise have to cause any such actions or proceedings to be brought or tried elsewhere." + Environment.NewLine  + Environment.NewLine  +

"b.\tAmendments; No Waiver.  No section of this Agreement may be changed, waived, discharged or amended except by an instrument in writing signed by both you and Sage.  The delay or failure of either Party at any time to require performance by the other of any of the terms or provisions herein shall in no way affect the right of that Party to thereafter enforce the same." + Environment.NewLine  + Environment.NewLine  +

"c.\tBinding Effect; No Assignment.  This Agreement shall be binding upon and inure to the benefit of both you and Sage.  This Agreement and the rights granted hereunder may not be assigned or otherwise transferred by you without the prior written consent of Sage, and any such purported or attempted assignment or transfer without the prior written consent of Sage shall be void and unenforceable." + Environment.NewLine  + Environment.NewLine  +

"d.\tSeverability.  This Agreement is severable and any provision herein contained which is held to be in violation of applicable law shall be rendered null and void.  Where possible, said provision shall be replaced with a similar provision which conforms to applicable law.  The balance of this Agreement shall remain unchanged." + Environment.NewLine  + Environment.NewLine  +

"e.\tEntire Agreement.  This Agreement represents the entire understanding and agreement between you and Sage with regard to the subject matter hereof and supersedes all prior understandings and agreements, whether oral or written.";
			// Puts the caret at position zero with nothing selected, so no text appears
			// highlighted and the caret sits at the top of the agreement.
			eulaTextBox.Select(0, 0);
			// Disagree rather than Agree starts active, keeping a stray Enter or Space away from
			// acceptance. The form is not visible yet, so Focus would be ignored here.
			ActiveControl = disagreeButton;
		}

		/// <summary>
		/// Closes without touching the flag, so EndUserAgreed stays false.
		/// </summary>
		private void disagreeButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// The flag is set before Close so it already reads true when the caller checks it after
		/// the form closes.
		/// </summary>
		private void agreeButton_Click(object sender, EventArgs e)
		{
			_endUserAgreed = true;
			this.Close();
		}

		/// <summary>
		/// Standard designer disposal: the component container is released only on explicit
		/// disposal, then the base form releases its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The layout places the label, then the text box, then Disagree at bottom left and Agree
		/// at bottom right, and tab order follows that sequence. No AcceptButton or CancelButton is
		/// assigned, so Enter acts on whichever button has focus and Escape alone does not close
		/// the form.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EULAForm));
			this.readLicenseAgreementLabel = new Label();
			this.eulaTextBox = new TextBox();
			this.disagreeButton = new Button();
			this.agreeButton = new Button();
			this.SuspendLayout();
			// 
			// readLicenseAgreementLabel
			// 
			this.readLicenseAgreementLabel.AutoSize = true;
			this.readLicenseAgreementLabel.Location = new Point(12, 9);
			this.readLicenseAgreementLabel.Name = "readLicenseAgreementLabel";
			this.readLicenseAgreementLabel.Size = new Size(217, 13);
			this.readLicenseAgreementLabel.TabIndex = 0;
			this.readLicenseAgreementLabel.Text = "Please read the following license agreement:";
			// 
			// eulaTextBox
			// 
			this.eulaTextBox.BackColor = Color.White;
			this.eulaTextBox.ForeColor = Color.Black;
			this.eulaTextBox.Location = new Point(12, 25);
			this.eulaTextBox.Multiline = true;
			this.eulaTextBox.Name = "eulaTextBox";
			this.eulaTextBox.ReadOnly = true;
			this.eulaTextBox.ScrollBars = ScrollBars.Vertical;
			this.eulaTextBox.Size = new Size(409, 325);
			this.eulaTextBox.TabIndex = 1;
			// 
			// disagreeButton
			// 
			this.disagreeButton.Location = new Point(12, 356);
			this.disagreeButton.Name = "disagreeButton";
			this.disagreeButton.Size = new Size(78, 25);
			this.disagreeButton.TabIndex = 2;
			this.disagreeButton.Text = "Disagree";
			this.disagreeButton.UseVisualStyleBackColor = true;
			this.disagreeButton.Click += new EventHandler(this.disagreeButton_Click);
			// 
			// agreeButton
			// 
			this.agreeButton.Location = new Point(343, 356);
			this.agreeButton.Name = "agreeButton";
			this.agreeButton.Size = new Size(78, 25);
			this.agreeButton.TabIndex = 3;
			this.agreeButton.Text = "Agree";
			this.agreeButton.UseVisualStyleBackColor = true;
			this.agreeButton.Click += new EventHandler(this.agreeButton_Click);
			// 
			// EULAForm
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(433, 391);
			this.Controls.Add(this.agreeButton);
			this.Controls.Add(this.disagreeButton);
			this.Controls.Add(this.eulaTextBox);
			this.Controls.Add(this.readLicenseAgreementLabel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EULAForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "EULAForm";
			this.Load += new EventHandler(this.EULAForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
