/*
 * Shows a small fixed-size dialog announcing a new version, with a "Download Now" link whose click
 * starts whatever target string the caller put in the link label's Tag. The labels are public, so
 * the caller sets Tag, and optionally the version text, before showing the form.
 */
using System.Windows.Forms;
using System.Diagnostics;

namespace FLAPresenter
{
	/// <summary>
	/// Summary description for frmNewVersion.
	/// </summary>
	public class frmNewVersion : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
        private System.ComponentModel.IContainer components = null;
        public LinkLabel webLinkLabel;
        public Label versionLabel;
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            if( disposing )
                if ( components != null )
                    components.Dispose();
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            this.versionLabel = new System.Windows.Forms.Label();
            this.webLinkLabel = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // versionLabel
            // 
            this.versionLabel.Location = new System.Drawing.Point(25, 13);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.Size = new System.Drawing.Size(287, 20);
            this.versionLabel.TabIndex = 0;
            this.versionLabel.Text = "The new version is available";
            this.versionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // webLinkLabel
            // 
            this.webLinkLabel.Location = new System.Drawing.Point(28, 37);
            this.webLinkLabel.Name = "webLinkLabel";
            this.webLinkLabel.Size = new System.Drawing.Size(284, 20);
            this.webLinkLabel.TabIndex = 2;
            this.webLinkLabel.TabStop = true;
            this.webLinkLabel.Text = "Download Now";
            this.webLinkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.webLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.webLinkLabel_LinkClicked);
            // 
            // frmNewVersion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(345, 77);
            this.Controls.Add(this.webLinkLabel);
            this.Controls.Add(this.versionLabel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNewVersion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Upgrade!";
            this.ResumeLayout(false);

        }
		#endregion

        public frmNewVersion( )
        {
            InitializeComponent( );
        }

        private void webLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            Process proc = new Process();
            // Tag must be set before the link is clicked; a null Tag makes ToString throw here.
            proc.StartInfo.FileName = webLinkLabel.Tag.ToString();
            proc.Start();
            // Dispose frees only this Process object's resources and leaves the launched program
            // running.
            proc.Dispose();
        }

	}
}
