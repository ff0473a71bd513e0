using System;
using System.Windows.Forms;

namespace IxroVik.GUI
{
    /// <summary>
    /// A Yes/No dialog that renders HTML. Navigation is turned off, so clicking a link opens its
    /// href through the shell, and the browser never follows it. The caller reads DialogResult;
    /// Escape maps to No through CancelButton.
    /// </summary>
    public class MessageBoxWithHyperLink : Form
    {
        #region Fields (1)

        /// <summary>
        /// HTML document attached to the browser
        /// </summary>
        private HtmlDocument m_doc = null;

        #endregion Fields (1)

        #region Constructors (1)

        /// <summary>
        /// Creates a new message box with the specified HTML content for the
        /// web browser
        /// </summary>
        /// <param name="htmlContent">Initial HTML content to render in
        /// browser</param>
        public MessageBoxWithHyperLink(string htmlContent)
        {
            InitializeComponent();

            SetupMessageContent(htmlContent);
        }

        #endregion Constructors (1)

        #region Methods (4)

        // Private Methods (4)

        /// <summary>
        /// Attaches an event handler to the HTML content for clicks
        /// </summary>
        private void SetupClickHandler()
        {
            // Removing the handler before adding it keeps exactly one subscription if this is
            // called more than once.
            m_doc.Click -= new HtmlElementEventHandler(iEvent_onclick);
            m_doc.Click += new HtmlElementEventHandler(iEvent_onclick);
        }

        /// <summary>
        /// Configures the web browser to display the given HTML content
        /// </summary>
        /// <param name="htmlContent">Initial HTML content for enclosed web
        /// browser</param>
        private void SetupMessageContent(string htmlContent)
        {
            // The document exists only once it has loaded.
            m_webBrowser.DocumentCompleted += (sender, e) => { m_doc = m_webBrowser.Document; SetupClickHandler(); };
            m_webBrowser.DocumentText = htmlContent;
        }

        /// <summary>
        /// Handles a click anywhere in the HTML content
        /// </summary>
        private void iEvent_onclick(object sender, HtmlElementEventArgs e)
        {
            // Every exception is swallowed, including one from an empty point or a missing
            // element, so a stray click can't crash the dialog.
            try
            {
                // Only a click whose innermost element is an "a" tag counts, compared without
                // case. A click on a child element inside a link reports that child's tag and
                // opens nothing.
                if (String.Compare(m_doc.GetElementFromPoint(
                  e.ClientMousePosition).TagName, "a", true) == 0)
                {
                    OnLinkClicked(e);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Handles a hyperlink click
        /// </summary>
        /// <param name="e">Contains information about the event.</param>
        private void OnLinkClicked(HtmlElementEventArgs e)
        {
            try
            {
                // Starts whatever the shell associates with the href. An empty href makes
                // Process.Start throw, and that is swallowed.
                System.Diagnostics.Process.Start(GetHtmlAttribute(e, "href"));
            }
            catch (Exception)
            {
            }
        }

        #endregion Methods (4)

        /// <summary>
        /// Gets the specified html attribute of the HTML element at the
        /// current mouse location
        /// </summary>
        /// <param name="e">Contains the location to determine which
        /// element to query</param>
        /// <param name="attributeName">Name of the attribute to get</param>
        /// <returns>Value of the attribute</returns>
        private string GetHtmlAttribute(HtmlElementEventArgs e,
            string attributeName)
        {
            string s = m_doc.GetElementFromPoint(e.ClientMousePosition).
                GetAttribute(attributeName);

            // Null and empty are both normalized to an empty string.
            if (string.IsNullOrEmpty(s))
            {
                s = string.Empty;
            }

            return s;
        }

        /// <summary>
        /// Releases the resources used by the Form.
        /// </summary>
        /// <param name="disposing">
        /// True releases both managed and unmanaged resources; false releases only unmanaged resources.
        /// </param>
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
        /// Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_webBrowser = new System.Windows.Forms.WebBrowser();
            this.m_btnYes = new System.Windows.Forms.Button();
            this.m_btnNo = new System.Windows.Forms.Button();
            this.m_pictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)
              (this.m_pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // m_webBrowser
            // 
            this.m_webBrowser.AllowNavigation = false;
            this.m_webBrowser.Anchor =
              ((System.Windows.Forms.AnchorStyles)((((
              System.Windows.Forms.AnchorStyles.Top |
              System.Windows.Forms.AnchorStyles.Bottom)
              | System.Windows.Forms.AnchorStyles.Left)
              | System.Windows.Forms.AnchorStyles.Right)));
            this.m_webBrowser.Location = new System.Drawing.Point(70, 27);
            this.m_webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.m_webBrowser.Name = "m_webBrowser";
            this.m_webBrowser.ScriptErrorsSuppressed = true;
            this.m_webBrowser.ScrollBarsEnabled = false;
            this.m_webBrowser.Size = new System.Drawing.Size(468, 161);
            this.m_webBrowser.TabIndex = 0;
            this.m_webBrowser.WebBrowserShortcutsEnabled = false;
            // 
            // m_btnYes
            // 
            this.m_btnYes.Anchor =
              ((System.Windows.Forms.AnchorStyles)((
              System.Windows.Forms.AnchorStyles.Bottom |
              System.Windows.Forms.AnchorStyles.Left)));
            this.m_btnYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.m_btnYes.Location = new System.Drawing.Point(207, 205);
            this.m_btnYes.Name = "m_btnYes";
            this.m_btnYes.Size = new System.Drawing.Size(75, 23);
            this.m_btnYes.TabIndex = 1;
            this.m_btnYes.Text = "Yes";
            this.m_btnYes.UseVisualStyleBackColor = true;
            // 
            // m_btnNo
            // 
            this.m_btnNo.Anchor =
              ((System.Windows.Forms.AnchorStyles)((
              System.Windows.Forms.AnchorStyles.Bottom |
              System.Windows.Forms.AnchorStyles.Left)));
            this.m_btnNo.DialogResult = System.Windows.Forms.DialogResult.No;
            this.m_btnNo.Location = new System.Drawing.Point(288, 205);
            this.m_btnNo.Name = "m_btnNo";
            this.m_btnNo.Size = new System.Drawing.Size(75, 23);
            this.m_btnNo.TabIndex = 2;
            this.m_btnNo.Text = "No";
            this.m_btnNo.UseVisualStyleBackColor = true;
            // 
            // m_pictureBox
            // 
            this.m_pictureBox.Image =
              global::IxroVik.Properties.Resources.warning1;
            this.m_pictureBox.Location = new System.Drawing.Point(15, 36);
            this.m_pictureBox.Name = "m_pictureBox";
            this.m_pictureBox.Size = new System.Drawing.Size(49, 42);
            this.m_pictureBox.TabIndex = 3;
            this.m_pictureBox.TabStop = false;
            // 
            // MessageBoxWithHyperLink
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.m_btnNo;
            this.ClientSize = new System.Drawing.Size(570, 240);
            this.Controls.Add(this.m_pictureBox);
            this.Controls.Add(this.m_btnNo);
            this.Controls.Add(this.m_btnYes);
            this.Controls.Add(this.m_webBrowser);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageBoxWithHyperLink";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "MessageBoxWithHyperLink";
            ((System.ComponentModel.ISupportInitialize)
              (this.m_pictureBox)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region Fields (5)

        private System.ComponentModel.IContainer components = null;

        private Button m_btnNo;

        private Button m_btnYes;

        private PictureBox m_pictureBox;

        private WebBrowser m_webBrowser;

        #endregion Fields (5)
    }
}
