using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IxroVik.General;
using IxroVik.FastFixProcedures;

namespace IxroVik.GUI
{
	/// <summary>
	/// The application's main form.
	/// </summary>
	public class AppForm : Form, ILogMessageWriter
	{
		#region Class level variables

		/// <summary>
		/// Index in this list equals row index in fixOptionsDataGridView. The click handler and
		/// StartFastFixProcess both rely on this, and the grid allows no added, deleted or sorted
		/// rows.
		/// </summary>
		private List<FastFixProcess>    _fastFixProcedures;
		private RepairProcedure         _installPervasiveProcedure;
		private RepairProcedure         _uninstallPervasiveProcedure;
		private CreateNewLocalDatapath  _createNewLocalDatapathProcedure;

		#endregion	// Class level variables



		#region Designer variables

		private IContainer components;
		private Panel rootLeftPanel;
		private Panel rootRightPanel;
		private Panel rootTopPanel;
		private Panel rootBottomPanel;
		private Panel rootCenterPanel;
		private Panel centerControlPanel;
		private Panel bottomControlPanel;
		private Panel topControlPanel;
		private Button copyToClipboardButton;
		private Button clearButton;
		private Panel bcpLeftPanel;
		private Panel panel1;
		private Button aboutButton;
		private Panel tcpBottomPanel;
		private Panel tcpTopPanel;
		private Panel ccpBottonPanel;
		private Panel ccpTopPanel;
		private Panel tcpCenterPanel;
		private Panel ccpCenterPanel;
		private Label label1;
		private DataGridView fixOptionsDataGridView;
		private TextBox resultLogTextBox;
		private Label label2;
		private DataGridViewTextBoxColumn fixIDColumn;
		private DataGridViewTextBoxColumn fixNameColumn;
		private DataGridViewButtonColumn runButtonColumn;
		private DataGridViewTextBoxColumn statusColumn;

		#endregion	// Designer variables



		#region Properties and Event Handling


		/// <summary>
		/// Called when the form is loading.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLoad(EventArgs e)
		{
            // Only Yes continues. Any other answer, including closing the box, closes the form.
            using (MessageBoxWithHyperLink warningMessage = new MessageBoxWithHyperLink(Properties.Resources.Startup_Warning))
            {
                warningMessage.Text = Properties.Resources.Message_Box_Title;
                if (warningMessage.ShowDialog() != DialogResult.Yes)
                {
                    Close();
                    return;
                }
            }

            using (EulaDialog eula = new EulaDialog())
            {
                if (eula.ShowDialog() != DialogResult.OK)
                {
                    Close();
                    return;
                }

                // base.OnLoad, and with it the Load event, runs only after both the warning and
                // the EULA are accepted.
                base.OnLoad(e);
            }
		}
		/// <summary>
		/// Occurs each time an entry is being made to the log file.
		/// </summary>
		/// <param name="p"></param>
		/// <param name="e"></param>
		private void _installPervasiveProcedure_SendLogMessage(InstallPervasive p, LogMessageEventArgs e)
		{
			// Append the message to the log control.
			resultLogTextBox.AppendText(e.LogMessage);
		}
		/// <summary>
		/// Occurs each time an entry is being made to the log file.
		/// </summary>
		/// <param name="p"></param>
		/// <param name="e"></param>
		private void _uninstallPervasiveProcedure_SendLogMessage(UninstallPervasive p, LogMessageEventArgs e)
		{
			// Append the message to the log control.
			resultLogTextBox.AppendText(e.LogMessage);
		}
		/// <summary>
		/// Occurs each time an entry is being made to the log file.
		/// </summary>
		/// <param name="p"></param>
		/// <param name="e"></param>
		private void _createNewLocalDatapathProcedure_SendLogMessage(CreateNewLocalDatapath p, LogMessageEventArgs e)
		{
			// Append the message to the log control.
			resultLogTextBox.AppendText(e.LogMessage);
		}

		#endregion	/// Properties and Event Handling



		#region ILogMessageWriter implementation


		/// <summary>
		/// Write the message to the log display.
		/// </summary>
		/// <param name="message"></param>
		public void Write(string message)
		{
			resultLogTextBox.AppendText(message);
		}
		/// <summary>
		/// Write the message to the log display and append and EOL.
		/// </summary>
		/// <param name="message"></param>
		public void WriteLine(string message)
		{
			Write(message);
			// A multiline TextBox needs "\r\n"; a bare "\n" does not start a new line.
			resultLogTextBox.AppendText("\r\n");
		}


		#endregion	// ILogMessageWriter implementation



		#region Methods and Event Handling


		/// <summary>
		/// Constructor for the main form.
		/// </summary>
		public AppForm()
		{
			// Must run first, because InitializeProcessGridView below fills
			// fixOptionsDataGridView.
			InitializeComponent();
			// Initialize the class variables.
			_fastFixProcedures = new List<FastFixProcess>();
			// Each procedure gets this form as its ILogMessageWriter, so its output lands in
			// resultLogTextBox through Write and WriteLine.
			_installPervasiveProcedure = new InstallPervasive(this);
			_uninstallPervasiveProcedure = new UninstallPervasive(this);
			_createNewLocalDatapathProcedure = new CreateNewLocalDatapath(this);
			// Must run before the grid is filled, since the grid takes one row per entry in this
			// list.
			LoadProcessList();
			// Fill the grid with the list of fix procedures.
			InitializeProcessGridView();
		}
		/// <summary>
		/// ReadOnly presentation of the License Agreement.
		/// </summary>
		/// <returns></returns>
		private bool PresentLicenseAgreement()
		{
			bool result = true;

			return result;
		}
		/// <summary>
		/// Setup the data structures for each of the Repair procedures.
		/// </summary>
		private void LoadProcessList()
		{
			// =======================================================
			//  UNINSTALL PERVASIVE PROCEDURE
			// =======================================================
			FastFixProcess procedure = new FastFixProcess(
				"UninstallPervasive", 
				"Remove Actian Zen", 
				Properties.Resources.Initial_Procedure_Status);
			// The order of the Add calls sets the order of the grid rows. Each ID string must
			// match a branch in StartFastFixProcess exactly, or its Run button does nothing.
			_fastFixProcedures.Add(procedure);
			// =======================================================
			//  INSTALL PERVASIVE PROCEDURE
			// =======================================================
			procedure = new FastFixProcess(
				"InstallPervasive", 
				"Install Actian Zen", 
				Properties.Resources.Initial_Procedure_Status);
			_fastFixProcedures.Add(procedure);
			// =======================================================
			//  CREATE NEW LOCAL DATAPATH PROCEDURE
			// =======================================================
			procedure = new FastFixProcess(
				"CreateNewLocalDatapath", 
				"Create New Local Datapath", 
				Properties.Resources.Initial_Procedure_Status);
			_fastFixProcedures.Add(procedure);
		}
		/// <summary>
		/// Initialize the grid used to present fix options to the user.
		/// </summary>
		private void InitializeProcessGridView()
		{
			// Iterate throught the list of FastFixProcess objects and add one DataGrid row for each item in the list.
			for (int i = 0; i < _fastFixProcedures.Count; i++)
			{
				// Create a new DataGrid row.
				DataGridViewRow row = new DataGridViewRow();
				// Add the new row to the DataGrid.
				fixOptionsDataGridView.Rows.Add(row);
				// Get the index associated with the newly added row.
				int index = fixOptionsDataGridView.Rows.Count - 1;
				// Fill the grid row columns with FastFix data.
				fixOptionsDataGridView.Rows[index].Cells[(int)GridColumn.FIX_ID].Value = _fastFixProcedures[i].ID;
				// The GridColumn casts assume the enum values follow the designer's column order:
				// ID, name, button, status.
				fixOptionsDataGridView.Rows[index].Cells[(int)GridColumn.FIX_NAME].Value = _fastFixProcedures[i].Name;
				fixOptionsDataGridView.Rows[index].Cells[(int)GridColumn.FIX_BUTTON].Value = "Run";
				fixOptionsDataGridView.Rows[index].Cells[(int)GridColumn.FIX_STATUS].Value = _fastFixProcedures[i].Status;
			}
			// Add a handler for cell clicks.
			fixOptionsDataGridView.CellContentClick += new DataGridViewCellEventHandler(fixOptionsDataGridView_CellContentClick);
		}
		/// <summary>
		/// Clicking a "Run" button in the grid starts the procedure of that row.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void fixOptionsDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex == (int)GridColumn.FIX_BUTTON)
			{
				// Get the ID associated with the current row.
				string procedureID = _fastFixProcedures[e.RowIndex].ID;
				// Clicks on the hidden ID, name or status columns fall through; only the button
				// column starts a procedure.
				StartFastFixProcess(procedureID);
			}
		}
		/// <summary>
		/// Start the FasFix process associated with the current row in the GridView.
		/// </summary>
		/// <param name="processID">Identifies the process to run.</param>
		/// <remarks> 
		/// The processID is one of the IDs set up in LoadProcessList.
		/// **IMPORTANT NOTE**
		/// Each ID MUST have a branch in this method. Otherwise, nothing will run when
		/// the user clicks on the "Run" button in the GridView.
		/// </remarks>
		private void StartFastFixProcess(string processID)
		{
			/// NOTE If a new procedure ID is added to the process list,
			/// be sure to add the appropriate branch below.
			if (processID == "UninstallPervasive")
			{
				if (MessageBox.Show(
						Properties.Resources.Procedure_Start_Warning,
						Properties.Resources.Message_Box_Title, 
						MessageBoxButtons.OKCancel, 
						MessageBoxIcon.Warning) == DialogResult.OK)
				{
					// Find the corresponding index in the process list.
					int currRow = 0;
					// The ID must be in the list. With no match, currRow ends at Count and the
					// Rows and list indexing below throws.
					for (currRow = 0; currRow < _fastFixProcedures.Count; currRow++)
					{
						if (_fastFixProcedures[currRow].ID == "UninstallPervasive")
							break;
					}
					// Update the Status cell in the GridView.
					_fastFixProcedures[currRow].Status = "Running...";
					fixOptionsDataGridView.Rows[currRow].Cells[(int)GridColumn.FIX_STATUS].Value = _fastFixProcedures[currRow].Status;
					// Run the corresponding process.
					EnableControls(false);
					// Start blocks the UI thread until it returns. Controls are re-enabled only
					// when it returns normally.
					RepairProcedure.ResultCode result = _uninstallPervasiveProcedure.Start();
					EnableControls(true);
					// Update the fix result.
					if (result == RepairProcedure.ResultCode.Success)
					{
						_fastFixProcedures[currRow].Status = "Successful";
						fixOptionsDataGridView.Rows[currRow].Cells[(int)GridColumn.FIX_STATUS].Value = _fastFixProcedures[currRow].Status;
					}
					else
					{
						// Any non-successful result is shown in the Status cell by its enum name.
						_fastFixProcedures[currRow].Status = result.ToString();
						fixOptionsDataGridView.Rows[currRow].Cells[(int)GridColumn.FIX_STATUS].Value = _fastFixProcedures[currRow].Status;
					}
				}
			}

			else if (processID == "InstallPervasive")
			{
				if (MessageBox.Show(
						Properties.Resources.Procedure_Start_Warning,
						Properties.Resources.Message_Box_Title, 
						MessageBoxButtons.OKCancel, 
						MessageBoxIcon.Warning) == DialogResult.OK )
				{
					// Find the corresponding index in the process list.
					int currRow = 0;
					for (currRow = 0; currRow < _fastFixProcedures.Count; currRow++)
					{
						if (_fastFixProcedures[currRow].ID == "InstallPervasive")
							break;
					}
					// Update the Status cell in the GridView.
					_fastFixProcedures[currRow].Status = "Running...";
					fixOptionsDataGridView.Rows[currRow].Cells[(int)GridColumn.FIX_STATUS].Value = _fastFixProcedures[currRow].Status;
					// Run the corresponding process.
					EnableControls(false);
					RepairProcedure.ResultCode result =_installPervasiveProcedure.Start();
					EnableControls(true);
					// Update the fix result.
					if (result == RepairProcedure.ResultCode.Success)
					{
						_fastFixProcedures[currRow].Status = "Successful";
						fixOptionsDataGridView.Rows[currRow].Cells[(int)GridColumn.FIX_STATUS].Value = _fastFixProcedures[currRow].Status;
					}
					else
					{
						_fastFixProcedures[currRow].Status = result.ToString();
						fixOptionsDataGridView.Rows[currRow].Cells[(int)GridColumn.FIX_STATUS].Value = _fastFixProcedures[currRow].Status;
					}
				}
			}

			else if (processID == "CreateNewLocalDatapath")
			{
				if (MessageBox.Show(
						Properties.Resources.Procedure_Start_Warning,
						Properties.Resources.Message_Box_Title, 
						MessageBoxButtons.OKCancel, 
						MessageBoxIcon.Warning) == DialogResult.OK )
				{
					// Pop up the configuration dialog for the options needed to execute the current procedure.
					CreateNewLocalDatapathOptions configurationDlg = new CreateNewLocalDatapathOptions();
					// The dialog's ClickedOK flag decides whether the procedure runs; the
					// ShowDialog return value is ignored.
					configurationDlg.ShowDialog();
					configurationDlg.Dispose();
					if (configurationDlg.ClickedOK == true)
					{
						// Find the associated FastFixProcedure in the list
						// and mark it as running.
						int currRow;
						for (currRow = 0; currRow < _fastFixProcedures.Count; currRow++)
						{
							if (_fastFixProcedures[currRow].ID == "CreateNewLocalDatapath")
								break;
						}
						_fastFixProcedures[currRow].Status = "Running...";
						fixOptionsDataGridView.Rows[currRow].Cells[(int)GridColumn.FIX_STATUS].Value = _fastFixProcedures[currRow].Status;
						// Disable the UI while the fix is running.
						EnableControls(false);
						// Update the procedure's options.
						_createNewLocalDatapathProcedure.NewLocalDataPath = configurationDlg.NewDatapath;
						_createNewLocalDatapathProcedure.CompanyToCopy = configurationDlg.CompanyToCopy;
						// Run the Fast Fix procedure.
						RepairProcedure.ResultCode result = _createNewLocalDatapathProcedure.Start();
						// Update the UI now that the fix has finished.
						EnableControls(true);
						if (result == RepairProcedure.ResultCode.Success)
						{
							_fastFixProcedures[currRow].Status = "Successful";
							fixOptionsDataGridView.Rows[currRow].Cells[(int)GridColumn.FIX_STATUS].Value = _fastFixProcedures[currRow].Status;
						}
						else
						{
							_fastFixProcedures[currRow].Status = result.ToString();
							fixOptionsDataGridView.Rows[currRow].Cells[(int)GridColumn.FIX_STATUS].Value = _fastFixProcedures[currRow].Status;
						}
					}
				}
			}
		}
		/// <summary>
		/// Copy the contents of the logTextBox to the clipboard.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void copyToClipboardButton_Click(object sender, EventArgs e)
		{
			// Passing true keeps the text on the clipboard after this application exits.
			Clipboard.SetDataObject(this.resultLogTextBox.Text, true);
		}
		/// <summary>
		/// Clear the log window.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void clearButton_Click(object sender, EventArgs e)
		{
			resultLogTextBox.Clear();
		}
		/// <summary>
		/// Set the title and make the Form visible once the License Agreement is accepted.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void AppForm_Shown(object sender, EventArgs e)
		{
			// The form stays hidden while the title is set and the agreement check runs. It is
			// shown only if that check returns true. Setting Visible can raise Shown again, so
			// this runs once.
			Shown -= AppForm_Shown;
			Visible = false;
			Text = Globals.ApplicationTitle;
			if (PresentLicenseAgreement() == false)
				Application.Exit();
			else
				Visible = true;
		}
		/// <summary>
		/// Pop up the About Dialog.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void aboutButton_Click(object sender, EventArgs e)
		{
			AboutForm about = new AboutForm();
			about.ShowDialog();
			about.Dispose();
		}
		/// <summary>
		/// **** HELP has not been implemented.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void helpButton_Click(object sender, EventArgs e)
		{
			MessageBox.Show("Help has not been implemented.");
		}
		/// <summary>
		/// Turn controls ON and OFF (used while running a procedure).
		/// </summary>
		/// <param name="enable"></param>
		private void EnableControls(bool enable)
		{
			// The About button is not in this list, so it stays usable while a procedure runs.
			copyToClipboardButton.Enabled = enable;
			clearButton.Enabled = enable;
			fixOptionsDataGridView.Enabled = enable;
		}

		#endregion		// Methods and Event Handling



		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// components is null when the designer added no components, hence the check.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			DataGridViewCellStyle alternatingRowsCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle rowsCellStyle = new DataGridViewCellStyle();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(AppForm));
			this.rootLeftPanel = new Panel();
			this.rootRightPanel = new Panel();
			this.rootTopPanel = new Panel();
			this.rootBottomPanel = new Panel();
			this.rootCenterPanel = new Panel();
			this.centerControlPanel = new Panel();
			this.ccpCenterPanel = new Panel();
			this.resultLogTextBox = new TextBox();
			this.ccpBottonPanel = new Panel();
			this.ccpTopPanel = new Panel();
			this.label2 = new Label();
			this.bottomControlPanel = new Panel();
			this.panel1 = new Panel();
			this.aboutButton = new Button();
			this.bcpLeftPanel = new Panel();
			this.copyToClipboardButton = new Button();
			this.clearButton = new Button();
			this.topControlPanel = new Panel();
			this.tcpCenterPanel = new Panel();
			this.fixOptionsDataGridView = new DataGridView();
			this.fixIDColumn = new DataGridViewTextBoxColumn();
			this.fixNameColumn = new DataGridViewTextBoxColumn();
			this.runButtonColumn = new DataGridViewButtonColumn();
			this.statusColumn = new DataGridViewTextBoxColumn();
			this.tcpBottomPanel = new Panel();
			this.tcpTopPanel = new Panel();
			this.label1 = new Label();
			this.rootCenterPanel.SuspendLayout();
			this.centerControlPanel.SuspendLayout();
			this.ccpCenterPanel.SuspendLayout();
			this.ccpTopPanel.SuspendLayout();
			this.bottomControlPanel.SuspendLayout();
			this.panel1.SuspendLayout();
			this.bcpLeftPanel.SuspendLayout();
			this.topControlPanel.SuspendLayout();
			this.tcpCenterPanel.SuspendLayout();
			((ISupportInitialize)(this.fixOptionsDataGridView)).BeginInit();
			this.tcpTopPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// rootLeftPanel
			// 
			this.rootLeftPanel.BackColor = Color.Transparent;
			this.rootLeftPanel.Dock = DockStyle.Left;
			this.rootLeftPanel.Location = new Point(0, 0);
			this.rootLeftPanel.Margin = new Padding(4);
			this.rootLeftPanel.Name = "rootLeftPanel";
			this.rootLeftPanel.Size = new Size(8, 544);
			this.rootLeftPanel.TabIndex = 0;
			// 
			// rootRightPanel
			// 
			this.rootRightPanel.BackColor = Color.Transparent;
			this.rootRightPanel.Dock = DockStyle.Right;
			this.rootRightPanel.Location = new Point(829, 0);
			this.rootRightPanel.Margin = new Padding(4);
			this.rootRightPanel.Name = "rootRightPanel";
			this.rootRightPanel.Size = new Size(8, 544);
			this.rootRightPanel.TabIndex = 1;
			// 
			// rootTopPanel
			// 
			this.rootTopPanel.BackColor = Color.Transparent;
			this.rootTopPanel.Dock = DockStyle.Top;
			this.rootTopPanel.Location = new Point(8, 0);
			this.rootTopPanel.Margin = new Padding(4);
			this.rootTopPanel.Name = "rootTopPanel";
			this.rootTopPanel.Size = new Size(821, 7);
			this.rootTopPanel.TabIndex = 2;
			// 
			// rootBottomPanel
			// 
			this.rootBottomPanel.BackColor = Color.Transparent;
			this.rootBottomPanel.Dock = DockStyle.Bottom;
			this.rootBottomPanel.Location = new Point(8, 537);
			this.rootBottomPanel.Margin = new Padding(4);
			this.rootBottomPanel.Name = "rootBottomPanel";
			this.rootBottomPanel.Size = new Size(821, 7);
			this.rootBottomPanel.TabIndex = 3;
			// 
			// rootCenterPanel
			// 
			this.rootCenterPanel.BackColor = Color.Transparent;
			this.rootCenterPanel.Controls.Add(this.centerControlPanel);
			this.rootCenterPanel.Controls.Add(this.bottomControlPanel);
			this.rootCenterPanel.Controls.Add(this.topControlPanel);
			this.rootCenterPanel.Dock = DockStyle.Fill;
			this.rootCenterPanel.Location = new Point(8, 7);
			this.rootCenterPanel.Margin = new Padding(4);
			this.rootCenterPanel.Name = "rootCenterPanel";
			this.rootCenterPanel.Size = new Size(821, 530);
			this.rootCenterPanel.TabIndex = 4;
			// 
			// centerControlPanel
			// 
			this.centerControlPanel.Controls.Add(this.ccpCenterPanel);
			this.centerControlPanel.Controls.Add(this.ccpBottonPanel);
			this.centerControlPanel.Controls.Add(this.ccpTopPanel);
			this.centerControlPanel.Dock = DockStyle.Fill;
			this.centerControlPanel.Location = new Point(0, 134);
			this.centerControlPanel.Margin = new Padding(4);
			this.centerControlPanel.Name = "centerControlPanel";
			this.centerControlPanel.Size = new Size(821, 344);
			this.centerControlPanel.TabIndex = 2;
			// 
			// ccpCenterPanel
			// 
			this.ccpCenterPanel.Controls.Add(this.resultLogTextBox);
			this.ccpCenterPanel.Dock = DockStyle.Fill;
			this.ccpCenterPanel.Location = new Point(0, 25);
			this.ccpCenterPanel.Margin = new Padding(4);
			this.ccpCenterPanel.Name = "ccpCenterPanel";
			this.ccpCenterPanel.Size = new Size(821, 317);
			this.ccpCenterPanel.TabIndex = 2;
			// 
			// resultLogTextBox
			// 
			this.resultLogTextBox.BackColor = Color.FromArgb(240, 240, 240);
			this.resultLogTextBox.BorderStyle = BorderStyle.FixedSingle;
			this.resultLogTextBox.Dock = DockStyle.Fill;
			this.resultLogTextBox.Font = new Font("Courier New", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.resultLogTextBox.ForeColor = Color.Black;
			this.resultLogTextBox.Location = new Point(0, 0);
			this.resultLogTextBox.Margin = new Padding(4);
			this.resultLogTextBox.Multiline = true;
			this.resultLogTextBox.Name = "resultLogTextBox";
			this.resultLogTextBox.ReadOnly = true;
			this.resultLogTextBox.ScrollBars = ScrollBars.Vertical;
			this.resultLogTextBox.Size = new Size(821, 317);
			this.resultLogTextBox.TabIndex = 0;
			// 
			// ccpBottonPanel
			// 
			this.ccpBottonPanel.Dock = DockStyle.Bottom;
			this.ccpBottonPanel.Location = new Point(0, 342);
			this.ccpBottonPanel.Margin = new Padding(4);
			this.ccpBottonPanel.Name = "ccpBottonPanel";
			this.ccpBottonPanel.Size = new Size(821, 2);
			this.ccpBottonPanel.TabIndex = 1;
			// 
			// ccpTopPanel
			// 
			this.ccpTopPanel.Controls.Add(this.label2);
			this.ccpTopPanel.Dock = DockStyle.Top;
			this.ccpTopPanel.Location = new Point(0, 0);
			this.ccpTopPanel.Margin = new Padding(4);
			this.ccpTopPanel.Name = "ccpTopPanel";
			this.ccpTopPanel.Size = new Size(821, 25);
			this.ccpTopPanel.TabIndex = 0;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new Point(-4, 4);
			this.label2.Margin = new Padding(4, 0, 4, 0);
			this.label2.Name = "label2";
			this.label2.Size = new Size(80, 17);
			this.label2.TabIndex = 1;
			this.label2.Text = "Result Log:";
			// 
			// bottomControlPanel
			// 
			this.bottomControlPanel.Controls.Add(this.panel1);
			this.bottomControlPanel.Controls.Add(this.bcpLeftPanel);
			this.bottomControlPanel.Dock = DockStyle.Bottom;
			this.bottomControlPanel.Location = new Point(0, 478);
			this.bottomControlPanel.Margin = new Padding(4);
			this.bottomControlPanel.Name = "bottomControlPanel";
			this.bottomControlPanel.Size = new Size(821, 52);
			this.bottomControlPanel.TabIndex = 1;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.aboutButton);
			this.panel1.Dock = DockStyle.Right;
			this.panel1.Location = new Point(458, 0);
			this.panel1.Margin = new Padding(4);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(363, 52);
			this.panel1.TabIndex = 3;
			// 
			// aboutButton
			// 
			this.aboutButton.Location = new Point(255, 8);
			this.aboutButton.Margin = new Padding(4);
			this.aboutButton.Name = "aboutButton";
			this.aboutButton.Size = new Size(100, 28);
			this.aboutButton.TabIndex = 2;
			this.aboutButton.Text = "About";
			this.aboutButton.UseVisualStyleBackColor = true;
			this.aboutButton.Click += new EventHandler(this.aboutButton_Click);
			// 
			// bcpLeftPanel
			// 
			this.bcpLeftPanel.Controls.Add(this.copyToClipboardButton);
			this.bcpLeftPanel.Controls.Add(this.clearButton);
			this.bcpLeftPanel.Dock = DockStyle.Left;
			this.bcpLeftPanel.Location = new Point(0, 0);
			this.bcpLeftPanel.Margin = new Padding(4);
			this.bcpLeftPanel.Name = "bcpLeftPanel";
			this.bcpLeftPanel.Size = new Size(255, 52);
			this.bcpLeftPanel.TabIndex = 2;
			// 
			// copyToClipboardButton
			// 
			this.copyToClipboardButton.Location = new Point(4, 7);
			this.copyToClipboardButton.Margin = new Padding(4);
			this.copyToClipboardButton.Name = "copyToClipboardButton";
			this.copyToClipboardButton.Size = new Size(147, 28);
			this.copyToClipboardButton.TabIndex = 0;
			this.copyToClipboardButton.Text = "Copy to Clipboard";
			this.copyToClipboardButton.UseVisualStyleBackColor = true;
			this.copyToClipboardButton.Click += new EventHandler(this.copyToClipboardButton_Click);
			// 
			// clearButton
			// 
			this.clearButton.Location = new Point(155, 7);
			this.clearButton.Margin = new Padding(4);
			this.clearButton.Name = "clearButton";
			this.clearButton.Size = new Size(91, 28);
			this.clearButton.TabIndex = 1;
			this.clearButton.Text = "Clear";
			this.clearButton.UseVisualStyleBackColor = true;
			this.clearButton.Click += new EventHandler(this.clearButton_Click);
			// 
			// topControlPanel
			// 
			this.topControlPanel.Controls.Add(this.tcpCenterPanel);
			this.topControlPanel.Controls.Add(this.tcpBottomPanel);
			this.topControlPanel.Controls.Add(this.tcpTopPanel);
			this.topControlPanel.Dock = DockStyle.Top;
			this.topControlPanel.Location = new Point(0, 0);
			this.topControlPanel.Margin = new Padding(4);
			this.topControlPanel.Name = "topControlPanel";
			this.topControlPanel.Size = new Size(821, 134);
			this.topControlPanel.TabIndex = 0;
			// 
			// tcpCenterPanel
			// 
			this.tcpCenterPanel.Controls.Add(this.fixOptionsDataGridView);
			this.tcpCenterPanel.Dock = DockStyle.Fill;
			this.tcpCenterPanel.Location = new Point(0, 22);
			this.tcpCenterPanel.Margin = new Padding(4);
			this.tcpCenterPanel.Name = "tcpCenterPanel";
			this.tcpCenterPanel.Size = new Size(821, 110);
			this.tcpCenterPanel.TabIndex = 2;
			// 
			// fixOptionsDataGridView
			// 
			this.fixOptionsDataGridView.AllowUserToAddRows = false;
			this.fixOptionsDataGridView.AllowUserToDeleteRows = false;
			this.fixOptionsDataGridView.AllowUserToResizeColumns = false;
			this.fixOptionsDataGridView.AllowUserToResizeRows = false;
			alternatingRowsCellStyle.BackColor = Color.FromArgb(224, 224, 224);
			alternatingRowsCellStyle.ForeColor = Color.Black;
			alternatingRowsCellStyle.NullValue = null;
			alternatingRowsCellStyle.SelectionBackColor = Color.FromArgb(224, 224, 224);
			alternatingRowsCellStyle.SelectionForeColor = Color.Black;
			this.fixOptionsDataGridView.AlternatingRowsDefaultCellStyle = alternatingRowsCellStyle;
			this.fixOptionsDataGridView.BackgroundColor = Color.Gray;
			this.fixOptionsDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.fixOptionsDataGridView.Columns.AddRange(new DataGridViewColumn[] {
				this.fixIDColumn,
				this.fixNameColumn,
				this.runButtonColumn,
				this.statusColumn});
			this.fixOptionsDataGridView.Dock = DockStyle.Fill;
			this.fixOptionsDataGridView.EditMode = DataGridViewEditMode.EditOnEnter;
			this.fixOptionsDataGridView.Location = new Point(0, 0);
			this.fixOptionsDataGridView.Margin = new Padding(4);
			this.fixOptionsDataGridView.MultiSelect = false;
			this.fixOptionsDataGridView.Name = "fixOptionsDataGridView";
			this.fixOptionsDataGridView.RowHeadersVisible = false;
			this.fixOptionsDataGridView.RowHeadersWidth = 51;
			rowsCellStyle.BackColor = Color.White;
			rowsCellStyle.ForeColor = Color.Black;
			rowsCellStyle.SelectionBackColor = Color.White;
			rowsCellStyle.SelectionForeColor = Color.Black;
			this.fixOptionsDataGridView.RowsDefaultCellStyle = rowsCellStyle;
			this.fixOptionsDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.fixOptionsDataGridView.Size = new Size(821, 110);
			this.fixOptionsDataGridView.TabIndex = 0;
			// 
			// fixIDColumn
			// 
			this.fixIDColumn.HeaderText = "Fix ID";
			this.fixIDColumn.MinimumWidth = 6;
			this.fixIDColumn.Name = "fixIDColumn";
			this.fixIDColumn.ReadOnly = true;
			this.fixIDColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.fixIDColumn.Visible = false;
			this.fixIDColumn.Width = 60;
			// 
			// fixNameColumn
			// 
			this.fixNameColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.fixNameColumn.HeaderText = "Name";
			this.fixNameColumn.MinimumWidth = 6;
			this.fixNameColumn.Name = "fixNameColumn";
			this.fixNameColumn.ReadOnly = true;
			this.fixNameColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// runButtonColumn
			// 
			this.runButtonColumn.HeaderText = "";
			this.runButtonColumn.MinimumWidth = 6;
			this.runButtonColumn.Name = "runButtonColumn";
			this.runButtonColumn.Width = 60;
			// 
			// statusColumn
			// 
			this.statusColumn.HeaderText = "Status";
			this.statusColumn.MinimumWidth = 6;
			this.statusColumn.Name = "statusColumn";
			this.statusColumn.ReadOnly = true;
			this.statusColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.statusColumn.Width = 180;
			// 
			// tcpBottomPanel
			// 
			this.tcpBottomPanel.Dock = DockStyle.Bottom;
			this.tcpBottomPanel.Location = new Point(0, 132);
			this.tcpBottomPanel.Margin = new Padding(4);
			this.tcpBottomPanel.Name = "tcpBottomPanel";
			this.tcpBottomPanel.Size = new Size(821, 2);
			this.tcpBottomPanel.TabIndex = 1;
			// 
			// tcpTopPanel
			// 
			this.tcpTopPanel.Controls.Add(this.label1);
			this.tcpTopPanel.Dock = DockStyle.Top;
			this.tcpTopPanel.Location = new Point(0, 0);
			this.tcpTopPanel.Margin = new Padding(4);
			this.tcpTopPanel.Name = "tcpTopPanel";
			this.tcpTopPanel.Size = new Size(821, 22);
			this.tcpTopPanel.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(-4, 1);
			this.label1.Margin = new Padding(4, 0, 4, 0);
			this.label1.Name = "label1";
			this.label1.Size = new Size(51, 17);
			this.label1.TabIndex = 0;
			this.label1.Text = "Select:";
			// 
			// AppForm
			// 
			this.AutoScaleDimensions = new SizeF(8F, 16F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			this.BackgroundImageLayout = ImageLayout.Stretch;
			this.ClientSize = new Size(837, 544);
			this.Controls.Add(this.rootCenterPanel);
			this.Controls.Add(this.rootBottomPanel);
			this.Controls.Add(this.rootTopPanel);
			this.Controls.Add(this.rootRightPanel);
			this.Controls.Add(this.rootLeftPanel);
			this.ForeColor = Color.Black;
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new Padding(4);
			this.MinimumSize = new Size(602, 378);
			this.Name = "AppForm";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Shown += new EventHandler(this.AppForm_Shown);
			this.rootCenterPanel.ResumeLayout(false);
			this.centerControlPanel.ResumeLayout(false);
			this.ccpCenterPanel.ResumeLayout(false);
			this.ccpCenterPanel.PerformLayout();
			this.ccpTopPanel.ResumeLayout(false);
			this.ccpTopPanel.PerformLayout();
			this.bottomControlPanel.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.bcpLeftPanel.ResumeLayout(false);
			this.topControlPanel.ResumeLayout(false);
			this.tcpCenterPanel.ResumeLayout(false);
			((ISupportInitialize)(this.fixOptionsDataGridView)).EndInit();
			this.tcpTopPanel.ResumeLayout(false);
			this.tcpTopPanel.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion	// Windows Form Designer generated code
    }
}
