/*
 * Shows PNG file names in a list, previews the selected picture, and returns the chosen file's
 * full path through SelectedPath; OK is enabled only while a row is selected.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ExplorerPNG
{
	/// <summary>
	/// Lets the user pick one PNG image. images and paths are parallel lists: entry i of images is
	/// the picture loaded from entry i of paths. The list shows the file names, the picture box the
	/// selected image, and SelectedPath holds the chosen file once the dialog closes with OK.
	/// </summary>
	public class PNGExplorer : System.Windows.Forms.Form
	{
		private ListBox lbPNGs;
		private PictureBox pbPreview;
		private Button btnOK;
		private Button btnCancel;
		private ArrayList pngImages;
		private ArrayList pngPaths;

		public string SelectedPath;

		public PNGExplorer(ArrayList images, ArrayList paths)
		{
			pngImages = images;
			pngPaths = paths;
			InitializeComponent();
			// Rows follow the order of paths, so row i indexes both lists in the selection
			// handler; only the file name is shown, not the folder.
			foreach (object path in pngPaths)
			{
				lbPNGs.Items.Add(Path.GetFileName(path.ToString()));
			}
		}

		private void lbPNGs_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int i = lbPNGs.SelectedIndex;
			if (i >= 0)
			{
				pbPreview.Image = (Image)pngImages[i];
				SelectedPath = pngPaths[i].ToString();
			}
			btnOK.Enabled = (i >= 0);
		}

		private void InitializeComponent()
		{
			this.lbPNGs = new System.Windows.Forms.ListBox();
			this.pbPreview = new System.Windows.Forms.PictureBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbPNGs
			// 
			this.lbPNGs.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.lbPNGs.Location = new System.Drawing.Point(4, 4);
			this.lbPNGs.Name = "lbPNGs";
			this.lbPNGs.Size = new System.Drawing.Size(232, 184);
			this.lbPNGs.TabIndex = 0;
			this.lbPNGs.SelectedIndexChanged += new System.EventHandler(this.lbPNGs_SelectedIndexChanged);
			// 
			// pbPreview
			// 
			this.pbPreview.Location = new System.Drawing.Point(4, 194);
			this.pbPreview.Name = "pbPreview";
			this.pbPreview.Size = new System.Drawing.Size(64, 64);
			this.pbPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Enabled = false;
			this.btnOK.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.btnOK.Location = new System.Drawing.Point(164, 206);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(72, 22);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.btnCancel.Location = new System.Drawing.Point(164, 234);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(72, 22);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			// 
			// PNGExplorer
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.lbPNGs);
			this.Controls.Add(this.pbPreview);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Name = "PNGExplorer";
			this.Text = "Select Icon";
			this.ResumeLayout(false);
		}
	}
}
