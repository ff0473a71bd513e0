/*
 * Collects a path for a new datapath and an optional company folder to copy into it, and holds
 * both for the caller after the form closes. cleanDataEntry trims both text boxes and strips one
 * trailing backslash from each before allFieldsAreValid checks them against the file system. The
 * public path properties rerun that check on every read and return empty strings when it fails.
 * ClickedOK turns true only after OK passes validation. Cancel closes with ClickedOK still false,
 * and the title bar has no close box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using IxroVik.General;

namespace IxroVik.GUI
{
	public class CreateNewLocalDatapathOptions : Form
	{
		/// <summary>
		/// Set only by okButton_Click after validation passes; Load resets it, so a reshown
		/// instance starts as not confirmed.
		/// </summary>
		private bool _clickedOK = false;
		public bool ClickedOK { get { return _clickedOK; } }
		/// <summary>
		/// Reading this trims the text boxes, reruns every file-system check and may move focus; if
		/// a check fails it yields an empty string instead of the typed path.
		/// </summary>
		public string NewDatapath { get { if (allFieldsAreValid(false)) { return newDatapathTextBox.Text; } else { return ""; } } }
		public string CompanyToCopy { get { if (allFieldsAreValid(false)) { return companyToCopyTextBox.Text; } else { return ""; } } }

		private System.ComponentModel.IContainer components = null;
		private Label label1;
		private TextBox newDatapathTextBox;
		private Button browseForDatapathLocationButton;
		private Button browseForCompanyToCopyButton;
		private TextBox companyToCopyTextBox;
		private Label label3;
		private Button okButton;
		private Button cancelButton;
		private Label label4;
		private FolderBrowserDialog newDatapathLocationBrowserDialog;
		private FolderBrowserDialog companyToCopyBrowserDialog;
		private Button manageINIFilesButton;

		public CreateNewLocalDatapathOptions()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Removes one trailing backslash only, so C:\Data\Co\ becomes C:\Data\Co and the later
		/// join with a backslash and a file name gives one separator; a path ending in two
		/// backslashes keeps one.
		/// </summary>
		private void cleanDataEntry()
		{
			newDatapathTextBox.Text = newDatapathTextBox.Text.Trim();
			if (newDatapathTextBox.Text.EndsWith("\\")) { newDatapathTextBox.Text = newDatapathTextBox.Text.Remove(newDatapathTextBox.Text.Length - 1); }
			companyToCopyTextBox.Text = companyToCopyTextBox.Text.Trim();
			if (companyToCopyTextBox.Text.EndsWith("\\")) { companyToCopyTextBox.Text = companyToCopyTextBox.Text.Remove(companyToCopyTextBox.Text.Length - 1); }
		}

		/// <summary>
		/// Checks run in order and stop at the first failure, which focuses the failing box and,
		/// when showMsg is true, shows a single error. The new datapath fails only if it already
		/// exists and holds files directly inside it; subfolders alone do not count, because
		/// GetFiles is called without a recursive option. The company folder is checked only when
		/// its box holds text.
		/// </summary>
		private bool allFieldsAreValid(bool showMsg)
		{
			cleanDataEntry();
			string newDatapathValue = newDatapathTextBox.Text;
			if (System.IO.Directory.Exists(newDatapathValue) && System.IO.Directory.GetFiles(newDatapathValue).Length > 0)
			{
				if (showMsg)
				{
					AppMessageBox.Show(Properties.Resources.New_Datapath_Exists, MessageBoxIcon.Error);
				}
				newDatapathTextBox.Focus();
				return false;
			}
			if (companyToCopyTextBox.Text.Length > 0)
			{
				if (!System.IO.Directory.Exists(companyToCopyTextBox.Text))
				{
					if (showMsg)
					{
						AppMessageBox.Show(Properties.Resources.Company_to_Copy_Does_Not_Exist, MessageBoxIcon.Error);
					}
					companyToCopyTextBox.Focus();
					return false;
				}

				// Each name in CompanyFilesToCheck must exist directly under the company folder,
				// and one missing file rejects it; with an empty list any existing folder passes.
				foreach (string file in AppConfigs.Instance.CompanyFilesToCheck)
				{
					if (!System.IO.File.Exists(companyToCopyTextBox.Text + @"\" + file))
					{
						if (showMsg)
						{
							AppMessageBox.Show(string.Format(Properties.Resources.Invalid_Source_Directory, companyToCopyTextBox.Text), MessageBoxIcon.Error);
						}
						companyToCopyTextBox.Focus();
						return false;
					}
				}
			}
			return true;
		}

		private void CreateNewLocalDatapathOptions_Load(object sender, EventArgs e)
		{
			_clickedOK = false;
			// The company browser starts at the current INI datapath while its text box stays
			// empty, so no company is copied unless the user picks or types one.
			companyToCopyBrowserDialog.SelectedPath = AccountingConfig.CurrentINIDatapath;
			newDatapathTextBox.Text = AppConfigs.Instance.DefaultNewDatapath;
		}

		private void CreateNewLocalDatapathOptions_Shown(object sender, EventArgs e)
		{
			// Focus is set in Shown rather than Load because a control cannot take focus before
			// the form is visible.
			cancelButton.Focus();
		}

		private void browseForDatapathLocationButton_Click(object sender, EventArgs e)
		{
			if (newDatapathLocationBrowserDialog.ShowDialog() == DialogResult.OK)
			{
				newDatapathTextBox.Text = newDatapathLocationBrowserDialog.SelectedPath;
			}
		}

		private void browseForCompanyToCopyButton_Click(object sender, EventArgs e)
		{
			if (companyToCopyBrowserDialog.ShowDialog() == DialogResult.OK)
			{
				companyToCopyTextBox.Text = companyToCopyBrowserDialog.SelectedPath;
			}
		}

		private void manageINIFilesButton_Click(object sender, EventArgs e)
		{
			// ShowDialog does not dispose a form when it closes, so it is disposed here once the
			// modal call returns.
			ManageINIFilesForm manageINIFilesForm = new ManageINIFilesForm();
			manageINIFilesForm.ShowDialog();
			manageINIFilesForm.Dispose();
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			// Closing this way leaves ClickedOK false, so callers should test ClickedOK before
			// using the paths.
			cleanDataEntry();
			this.Close();
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			cleanDataEntry();
			// allFieldsAreValid runs cleanDataEntry again; on failure the form stays open with
			// focus on the failing box.
			if (allFieldsAreValid(true))
			{
				_clickedOK = true;
				this.Close();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Tab order runs new datapath box (1), its Browse (2), company box (7), its Browse (8), OK
		/// (9), Cancel (10), Manage INI Files (12). The browse dialogs fill a text box only when
		/// they return OK.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateNewLocalDatapathOptions));
			this.label1 = new Label();
			this.newDatapathTextBox = new TextBox();
			this.browseForDatapathLocationButton = new Button();
			this.browseForCompanyToCopyButton = new Button();
			this.companyToCopyTextBox = new TextBox();
			this.label3 = new Label();
			this.okButton = new Button();
			this.cancelButton = new Button();
			this.label4 = new Label();
			this.newDatapathLocationBrowserDialog = new FolderBrowserDialog();
			this.companyToCopyBrowserDialog = new FolderBrowserDialog();
			this.manageINIFilesButton = new Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(26, 19);
			this.label1.Name = "label1";
			this.label1.Size = new Size(77, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "New datapath:";
			// 
			// newDatapathTextBox
			// 
			this.newDatapathTextBox.BackColor = Color.White;
			this.newDatapathTextBox.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.newDatapathTextBox.ForeColor = Color.Black;
			this.newDatapathTextBox.Location = new Point(111, 16);
			this.newDatapathTextBox.Name = "newDatapathTextBox";
			this.newDatapathTextBox.Size = new Size(279, 20);
			this.newDatapathTextBox.TabIndex = 1;
			// 
			// browseForDatapathLocationButton
			// 
			this.browseForDatapathLocationButton.Location = new Point(396, 12);
			this.browseForDatapathLocationButton.Name = "browseForDatapathLocationButton";
			this.browseForDatapathLocationButton.Size = new Size(71, 27);
			this.browseForDatapathLocationButton.TabIndex = 2;
			this.browseForDatapathLocationButton.Text = "Browse...";
			this.browseForDatapathLocationButton.UseVisualStyleBackColor = true;
			this.browseForDatapathLocationButton.Click += new EventHandler(this.browseForDatapathLocationButton_Click);
			// 
			// browseForCompanyToCopyButton
			// 
			this.browseForCompanyToCopyButton.Location = new Point(396, 45);
			this.browseForCompanyToCopyButton.Name = "browseForCompanyToCopyButton";
			this.browseForCompanyToCopyButton.Size = new Size(71, 27);
			this.browseForCompanyToCopyButton.TabIndex = 8;
			this.browseForCompanyToCopyButton.Text = "Browse...";
			this.browseForCompanyToCopyButton.UseVisualStyleBackColor = true;
			this.browseForCompanyToCopyButton.Click += new EventHandler(this.browseForCompanyToCopyButton_Click);
			// 
			// companyToCopyTextBox
			// 
			this.companyToCopyTextBox.BackColor = Color.White;
			this.companyToCopyTextBox.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.companyToCopyTextBox.ForeColor = Color.Black;
			this.companyToCopyTextBox.Location = new Point(111, 49);
			this.companyToCopyTextBox.Name = "companyToCopyTextBox";
			this.companyToCopyTextBox.Size = new Size(279, 20);
			this.companyToCopyTextBox.TabIndex = 7;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new Point(12, 52);
			this.label3.Name = "label3";
			this.label3.Size = new Size(92, 13);
			this.label3.TabIndex = 6;
			this.label3.Text = "Company to copy:";
			// 
			// okButton
			// 
			this.okButton.Location = new Point(259, 93);
			this.okButton.Name = "okButton";
			this.okButton.Size = new Size(101, 27);
			this.okButton.TabIndex = 9;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Location = new Point(366, 93);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new Size(101, 27);
			this.cancelButton.TabIndex = 10;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new Point(53, 67);
			this.label4.Name = "label4";
			this.label4.Size = new Size(50, 13);
			this.label4.TabIndex = 11;
			this.label4.Text = "(optional)";
			// 
			// newDatapathLocationBrowserDialog
			// 
			this.newDatapathLocationBrowserDialog.Description = "Select the location for the new datapath.";
			this.newDatapathLocationBrowserDialog.RootFolder = Environment.SpecialFolder.MyComputer;
			// 
			// companyToCopyBrowserDialog
			// 
			this.companyToCopyBrowserDialog.Description = "Select the company folder to copy into the new datapath.";
			this.companyToCopyBrowserDialog.RootFolder = Environment.SpecialFolder.MyComputer;
			this.companyToCopyBrowserDialog.ShowNewFolderButton = false;
			// 
			// manageINIFilesButton
			// 
			this.manageINIFilesButton.Location = new Point(12, 93);
			this.manageINIFilesButton.Name = "manageINIFilesButton";
			this.manageINIFilesButton.Size = new Size(132, 27);
			this.manageINIFilesButton.TabIndex = 12;
			this.manageINIFilesButton.Text = "Manage INI Files";
			this.manageINIFilesButton.UseVisualStyleBackColor = true;
			this.manageINIFilesButton.Click += new EventHandler(this.manageINIFilesButton_Click);
			// 
			// CreateNewLocalDatapathOptions
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			this.ClientSize = new Size(479, 131);
			this.ControlBox = false;
			this.Controls.Add(this.manageINIFilesButton);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.browseForCompanyToCopyButton);
			this.Controls.Add(this.companyToCopyTextBox);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.browseForDatapathLocationButton);
			this.Controls.Add(this.newDatapathTextBox);
			this.Controls.Add(this.label1);
			this.ForeColor = Color.Black;
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CreateNewLocalDatapathOptions";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "New Datapath Options";
			this.Load += new EventHandler(this.CreateNewLocalDatapathOptions_Load);
			this.Shown += new EventHandler(this.CreateNewLocalDatapathOptions_Shown);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
