using System;
using System.Windows.Forms;

namespace IxroVik.GUI
{
    /// <summary>
    /// Lists every file in the configuration folder whose name starts with the active file's base
    /// name, ignoring case. The entry ending in ".ini" is the active file; the others are inactive
    /// copies that can be swapped in or deleted.
    /// </summary>
    public class ManageINIFilesForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Button closeButton;
        private ListView iniFileListView;
        private ColumnHeader iniFileColumnHeader;
        private ColumnHeader dataPathColumnHeader;
        private ColumnHeader lastModifiedColumnHeader;
        private Button makeActiveButton;
        private Button deleteButton;

        private string _iniFileName = "";
        private string _iniFileFolder = "";

        /// <summary>
        /// Initializes a new instance of the ManageINIFilesForm class.
        /// </summary>
        public ManageINIFilesForm()
        {
            InitializeComponent();
        }

        #region Methods (5) 

        // Private Methods (5) 

        private void ManageINIFilesForm_Load(object sender, EventArgs e)
        {
            // Getting the INI file name.
            _iniFileName = AppConfigs.Instance.Sage50INIFileName;

            // Getting the INI file folder. This doesn't really change because it
            // refers to the common application data folder.
            _iniFileFolder = General.AccountingConfig.IniFileLocation;

            // Refreshing the file listing.
            RefreshINIFileListing();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void makeActiveButton_Click(object sender, EventArgs e)
        {
            if (MakeINIFileActive("test") == true)
            {
                RefreshINIFileListing();
            }
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            if (DeleteINIFile("test") == true)
            {
                RefreshINIFileListing();
            }
        }

        private void iniFileListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (iniFileListView.SelectedItems.Count > 0)
            {
                // Both buttons are enabled only for entries that do not end in ".ini", in any
                // letter case, so the active file can be neither re-activated nor deleted.
                bool option = !iniFileListView.SelectedItems[0].Text.EndsWith(".ini", StringComparison.OrdinalIgnoreCase);

                makeActiveButton.Enabled = option;
                deleteButton.Enabled = option;
            }
            else
            {
                makeActiveButton.Enabled = false;
                deleteButton.Enabled = false;
            }
        }

        #endregion Methods 

        #region Methods (3) 

        // Private Methods (3) 

        private bool MakeINIFileActive(string fileName)
        {
            // Checking to see if we only have 1 file selected.
            if (iniFileListView.SelectedItems.Count > 1)
            {
                // The designer sets MultiSelect to false, so this branch only runs if that setting
                // changes.
                MessageBox.Show("Select only one file and try again.");
                return false;
            }
            // Checking to see if we have at least 1 file selected.
            else if (iniFileListView.SelectedItems.Count < 1)
            {
                MessageBox.Show("Select a file and try again.");
                return false;
            }

            // Getting a reference to the selected file listing here.
            ListViewItem selectedListing = iniFileListView.SelectedItems[0];

            // Swaps names with the active file. For base "B" and selection "B.old", the suffix is
            // ".old": B.ini is parked as B.temp, B.old becomes B.ini, and B.temp becomes B.old.
            // The temp copy is made before B.ini is deleted so its contents survive. File.Copy
            // does not overwrite, so a leftover B.temp makes the first step throw, and no file has
            // been touched yet. The listing only holds names that start with the base name in any
            // letter case, so the suffix is what follows it. Exceptions are not caught here.
            if (!selectedListing.Text.EndsWith(".ini", StringComparison.OrdinalIgnoreCase))
            {
                // Getting the suffix from what would be the currently active file.
                string suffix = selectedListing.Text.Substring(_iniFileName.Length);

                // First we need to save the current active one away.
                System.IO.File.Copy(
                    _iniFileFolder + @"\" + _iniFileName + ".ini",
                    _iniFileFolder + @"\" + _iniFileName + ".temp");

                // Now we delete the current active file.
                System.IO.File.Delete(
                    _iniFileFolder + @"\" + _iniFileName + ".ini");

                // Now we copy the *.ini file into the active filename.
                System.IO.File.Copy(
                    _iniFileFolder + @"\" + selectedListing.Text,
                    _iniFileFolder + @"\" + _iniFileName + ".ini");

                // And now we delete the currently selected *.ini file.
                System.IO.File.Delete(
                    _iniFileFolder + @"\" + selectedListing.Text);

                // Now we move away the previously active file in to the correct
                // fixit name.
                System.IO.File.Copy(
                    _iniFileFolder + @"\" + _iniFileName + ".temp",
                    _iniFileFolder + @"\" + _iniFileName + suffix);

                // Now we delete the temp file.
                System.IO.File.Delete(
                    _iniFileFolder + @"\" + _iniFileName + ".temp");
            }

            // Also returns true when the active file was selected and nothing changed.
            return true;
        }

        private bool DeleteINIFile(string fileName)
        {
            // Checking to see if we have at least 1 file selected.
            if (iniFileListView.SelectedItems.Count < 1)
            {
                MessageBox.Show("Select at least one file and try again.");
                return false;
            }

            ListView.SelectedListViewItemCollection selectedItems =
                iniFileListView.SelectedItems;

            // Entries ending in ".ini" are skipped, so the active file is never deleted here. The
            // method returns true even if every selected entry was skipped.
            for (int i = 0; i < selectedItems.Count; i++)
            {
                if (!selectedItems[i].Text.EndsWith(".ini", StringComparison.OrdinalIgnoreCase))
                {
                    // Deleting the selected ini file.
                    System.IO.File.Delete(
                        _iniFileFolder + @"\" + selectedItems[i].Text);
                }
            }

            return true;
        }

        /// <summary>
        /// Rebuilds the list from disk. Clearing the items also clears the selection, and the final
        /// call to the selection handler then disables both buttons. Directory.GetFiles throws if
        /// the folder is missing, and this runs from the Load handler.
        /// </summary>
        private void RefreshINIFileListing()
        {
            // Emptying the list view.
            iniFileListView.Items.Clear();

            // Populating the file listing control.
            string[] iniFiles = System.IO.Directory.GetFiles(_iniFileFolder);

            for (int i = 0; i < iniFiles.Length; i++)
            {
                string fileNameOnly = System.IO.Path.GetFileName(iniFiles[i]);

                // Making the comparison to include the *.ini files too, which 
                // Fixit loves to throw around all willy-nilly.
                if (fileNameOnly.ToUpper().StartsWith(_iniFileName.ToUpper()))
                {
                    // This is the last modified time. 
                    DateTime lastWriteTime =
                        System.IO.File.GetLastWriteTime(iniFiles[i]);
                    // Making this local and pretty for presentation.
                    string lastModifiedAt = lastWriteTime.ToLocalTime().ToString();

                    ListViewItem lvi = iniFileListView.Items.Add(fileNameOnly);
                    // The data path is empty when the file cannot be read or has no DATAPATH=
                    // line.
                    lvi.SubItems.Add(
                        General.AccountingConfig.GetDatapathFromFile(iniFiles[i]));
                    lvi.SubItems.Add(lastModifiedAt);
                }
            }

            // Refreshing the control.
            iniFileListView.Refresh();

            // Firing this guy.
            iniFileListView_SelectedIndexChanged(null, null);
        }

        #endregion Methods 

        /// <summary>
        /// Releases the resources used by the ManageINIFilesForm.
        /// </summary>
        /// <param name="disposing">
        /// True releases both managed and unmanaged resources; false releases only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing == true && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method 
        /// with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(
                typeof(ManageINIFilesForm));

            this.closeButton = new System.Windows.Forms.Button();
            this.iniFileListView = new System.Windows.Forms.ListView();
            this.iniFileColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.dataPathColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.lastModifiedColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.makeActiveButton = new System.Windows.Forms.Button();
            this.deleteButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(456, 317);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(112, 27);
            this.closeButton.TabIndex = 0;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(
                this.closeButton_Click);
            // 
            // iniFileListView
            // 
            this.iniFileListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.iniFileColumnHeader,
            this.dataPathColumnHeader,
            this.lastModifiedColumnHeader});
            this.iniFileListView.FullRowSelect = true;
            this.iniFileListView.GridLines = true;
            this.iniFileListView.HeaderStyle = 
                System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.iniFileListView.Location = new System.Drawing.Point(12, 12);
            this.iniFileListView.MultiSelect = false;
            this.iniFileListView.Name = "iniFileListView";
            this.iniFileListView.Size = new System.Drawing.Size(556, 299);
            this.iniFileListView.TabIndex = 1;
            this.iniFileListView.UseCompatibleStateImageBehavior = false;
            this.iniFileListView.View = System.Windows.Forms.View.Details;
            this.iniFileListView.SelectedIndexChanged += new System.EventHandler(
                this.iniFileListView_SelectedIndexChanged);
            // 
            // iniFileColumnHeader
            // 
            this.iniFileColumnHeader.Text = "INI File";
            this.iniFileColumnHeader.Width = 107;
            // 
            // dataPathColumnHeader
            // 
            this.dataPathColumnHeader.Text = "Data Path";
            this.dataPathColumnHeader.Width = 305;
            // 
            // lastModifiedColumnHeader
            // 
            this.lastModifiedColumnHeader.Text = "Last Modified";
            this.lastModifiedColumnHeader.Width = 131;
            // 
            // makeActiveButton
            // 
            this.makeActiveButton.Enabled = false;
            this.makeActiveButton.Location = new System.Drawing.Point(12, 317);
            this.makeActiveButton.Name = "makeActiveButton";
            this.makeActiveButton.Size = new System.Drawing.Size(112, 27);
            this.makeActiveButton.TabIndex = 2;
            this.makeActiveButton.Text = "Make Active";
            this.makeActiveButton.UseVisualStyleBackColor = true;
            this.makeActiveButton.Click += new System.EventHandler(
                this.makeActiveButton_Click);
            // 
            // deleteButton
            // 
            this.deleteButton.Enabled = false;
            this.deleteButton.Location = new System.Drawing.Point(130, 317);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(112, 27);
            this.deleteButton.TabIndex = 3;
            this.deleteButton.Text = "Delete";
            this.deleteButton.UseVisualStyleBackColor = true;
            this.deleteButton.Click += new System.EventHandler(
                this.deleteButton_Click);
            // 
            // ManageINIFilesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(580, 356);
            this.Controls.Add(this.deleteButton);
            this.Controls.Add(this.makeActiveButton);
            this.Controls.Add(this.iniFileListView);
            this.Controls.Add(this.closeButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = (System.Drawing.Icon)((resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ManageINIFilesForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = 
                System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Manage INI Files";
            this.Load += new System.EventHandler(this.ManageINIFilesForm_Load);
            this.ResumeLayout(false);
        }
    }
}
