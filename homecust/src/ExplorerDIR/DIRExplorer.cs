/*
 * Offers a list of folder paths in a dialog and reports the one picked through SelectedPath, with
 * OK enabled only while a row is selected.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace ExplorerDIR
{
	/// <summary>
	/// Lets the user pick one folder from a list of folder paths. A path that appears more than
	/// once in the list is shown once. SelectedPath holds the chosen folder once the dialog closes
	/// with OK.
	/// </summary>
	public class DIRExplorer : System.Windows.Forms.Form
	{
		private ListBox lbDirs;
		private Button btnOK;
		private Button btnCancel;

		public string SelectedPath;

		public DIRExplorer(ArrayList dirs)
		{
			InitializeComponent();
			foreach (object dir in dirs)
			{
				// Duplicates are judged by their ToString text, so each path keeps the position
				// where it first appeared.
				if (!lbDirs.Items.Contains(dir.ToString()))
				{
					lbDirs.Items.Add(dir.ToString());
				}
			}
		}

		private void lbDirs_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (lbDirs.SelectedIndex >= 0)
			{
				SelectedPath = lbDirs.SelectedItem.ToString();
			}
			btnOK.Enabled = (lbDirs.SelectedIndex >= 0);
		}

		private void InitializeComponent()
		{
			this.lbDirs = new System.Windows.Forms.ListBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbDirs
			// 
			this.lbDirs.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.lbDirs.Location = new System.Drawing.Point(4, 4);
			this.lbDirs.Name = "lbDirs";
			this.lbDirs.Size = new System.Drawing.Size(232, 228);
			this.lbDirs.TabIndex = 0;
			this.lbDirs.SelectedIndexChanged += new System.EventHandler(this.lbDirs_SelectedIndexChanged);
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Enabled = false;
			this.btnOK.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.btnOK.Location = new System.Drawing.Point(4, 240);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(110, 22);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.btnCancel.Location = new System.Drawing.Point(126, 240);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(110, 22);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			// 
			// DIRExplorer
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.lbDirs);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Name = "DIRExplorer";
			this.Text = "Select Backup Folder";
			this.ResumeLayout(false);
		}
	}
}
