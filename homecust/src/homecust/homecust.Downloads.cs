using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;
using Common;
using ExplorerPNG;
using ExplorerDIR;

namespace homecust
{
    public partial class homecust : System.Windows.Forms.Form
    {
        //========== DOWNLOADS ==========================

        /// <summary>
        /// Downloads dlHost + url into folder\file, the folder being created once the server has
        /// answered. When no server answers, the user is told and false comes back with nothing
        /// written.
        /// </summary>
        private bool DownloadFile(string url, string folder, string file)
        {
            HttpWebResponse httpResponse = null;
            try
            {
                using (new CWaitCursor())
                {
                    HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(dlHost + url);
                    httpRequest.Timeout = 20000;
                    httpRequest.AllowWriteStreamBuffering = false;
                    httpResponse = (HttpWebResponse)httpRequest.GetResponse();
                    Stream stream = httpResponse.GetResponseStream();
                    Directory.CreateDirectory(folder);
                    FileStream fStream = new FileStream(folder + @"\" + file, FileMode.Create);
                    Byte[] buffer = new Byte[256];
                    int i = stream.Read(buffer, 0, buffer.Length);
                    while (i > 0)
                    {
                        fStream.Write(buffer, 0, i);
                        i = stream.Read(buffer, 0, buffer.Length);
                    }
                    fStream.Close();
                    stream.Close();
                    httpResponse.Close();
                }
                return true;
            }
            catch (WebException)
            {
                if (httpResponse != null)
                {
                    httpResponse.Close();
                }
                MessageBox.Show("Could not download from the server.  Please check your data connection and try again.", "Download Failed", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return false;
            }
        }

        private void btnDlWarn_Click(object sender, System.EventArgs e)
        {
            if (!DownloadFile("repo/sets.xml", tmpPath, "sets.xml"))
                return;
            // Each element with the two attributes type and name is a set on the server; type is
            // the FILES folder of the set. Only the sets not installed are offered.
            ArrayList[] installed = new ArrayList[] { listOfBg, listOfClk, listOfIco, listOfWth };
            ArrayList[] offered = DlLists();
            XmlTextReader readerS = new XmlTextReader(tmpPath + "\\sets.xml");
            readerS.XmlResolver = null;
            while (readerS.Read())
            {
                if (readerS.NodeType == XmlNodeType.Element && readerS.AttributeCount == 2)
                {
                    string setName = readerS.GetAttribute("name");
                    int t = Array.IndexOf(dlTypes, readerS.GetAttribute("type"));
                    if (t >= 0 && !installed[t].Contains(setName) && !offered[t].Contains(setName))
                    {
                        offered[t].Add(setName);
                    }
                }
            }
            readerS.Close();
            File.Delete(tmpPath + "\\sets.xml");
            lblDlWarn.Visible = false;
            btnDlWarn.Visible = false;
            lblAprType.Visible = true;
            cbAprType.Visible = true;
            lbDlSets.Visible = true;
            btnDlOne.Visible = true;
            btnDlAll.Visible = true;
            PopDl();
        }

        /// <summary>
        /// FILES folders of the four set types, in the order of the cbAprType items.
        /// </summary>
        private string[] dlTypes = new string[] { "bg", "clock", "icons", "weather" };

        private ArrayList[] DlLists()
        {
            return new ArrayList[] { dlBG, dlCLK, dlICO, dlWTH };
        }

        /// <summary>
        /// Downloads one set of type t into tmpPath\install, where the next start unpacks it, and
        /// takes it off the download list.
        /// </summary>
        private bool DownloadSet(int t, string setName)
        {
            if (!DownloadFile("repo/" + dlTypes[t] + "/" + setName + ".zip", tmpPath + @"\install", dlTypes[t] + "_" + setName + ".zip"))
                return false;
            DlLists()[t].Remove(setName);
            return true;
        }

        private void cbAprType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            PopDl();
        }

        private void lbDlSets_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            btnDlOne.Enabled = (lbDlSets.SelectedIndex >= 0);
        }

        private void btnDlOne_Click(object sender, System.EventArgs e)
        {
            if (lbDlSets.SelectedIndex < 0)
                return;
            string setName = lbDlSets.SelectedItem.ToString();
            if (DownloadSet(cbAprType.SelectedIndex, setName))
            {
                PopDl();
                MessageBox.Show(setName + " has been downloaded and will be installed the next time this program starts.", "Download Complete");
            }
        }

        private void btnDlAll_Click(object sender, System.EventArgs e)
        {
            ArrayList setNames = new ArrayList(lbDlSets.Items);
            foreach (string setName in setNames)
            {
                if (!DownloadSet(cbAprType.SelectedIndex, setName))
                    break;
            }
            PopDl();
            if (lbDlSets.Items.Count == 0)
            {
                MessageBox.Show("The sets have been downloaded and will be installed the next time this program starts.", "Download Complete");
            }
        }

        private void btnDLAM_Click(object sender, System.EventArgs e)
        {
            if (!DownloadFile("repo/files/AudioManager.zip", tmpPath, "AudioManager.zip"))
                return;
            using (new CWaitCursor())
            {
                FastZip fZip = new FastZip();
                FastZip.ConfirmOverwriteDelegate fileOverwrite = null;
                fZip.ExtractZip(tmpPath + @"\AudioManager.zip", tmpPath, FastZip.Overwrite.Always, fileOverwrite, "", "", false);
                File.Delete(tmpPath + @"\AudioManager.zip");
            }
            Process exec = new Process();
            exec.EnableRaisingEvents = false;
            exec.StartInfo.FileName = @"\Windows\wceload.exe";
            exec.StartInfo.Arguments = "/nodelete \"" + tmpPath + @"\AudioManager.cab" + "\"";
            exec.Start();
            exec.WaitForExit();
            File.Delete(tmpPath + @"\AudioManager.cab");
            MessageBox.Show("Audio Manager has been installed.", "Installation Complete");
        }

        //========== APPEARANCE =========================

        private void btnRldApr_Click(object sender, System.EventArgs e)
        {
            // Save copies every chosen set again, changed or not, and reloads the plugin.
            reapplyThm = true;
            reloadPlg = true;
        }

        //========== LAUNCHER ===========================

        /// <summary>
        /// Offers every PNG under icoPath and mydocPath; the chosen one becomes the custom icon of
        /// the slot, and redraw shows it.
        /// </summary>
        private void SelectIcon(int slot, MethodInvoker redraw)
        {
            allPNGs.Clear();
            allPNGsPth.Clear();
            using (new CWaitCursor())
            {
                ScanDirectory scanPNG = new ScanDirectory();
                scanPNG.SearchPattern = "*.png";
                scanPNG.FileEvent += new ScanDirectory.FileEventHandler(scanForPNG_FileEvent);
                scanPNG.WalkDirectory(icoPath);
                scanPNG.WalkDirectory(mydocPath);
            }
            PNGExplorer pngExplorer = new PNGExplorer(allPNGs, allPNGsPth);
            if (pngExplorer.ShowDialog() == DialogResult.OK)
            {
                New.AppIconPath[slot] = pngExplorer.SelectedPath;
                New.CustomIcon[slot] = pngExplorer.SelectedPath;
                redraw();
            }
            pngExplorer.Dispose();
        }

        private void scanForPNG_FileEvent(object sender, Common.FileEventArgs e)
        {
            allPNGs.Add(new Bitmap(e.Info.FullName));
            allPNGsPth.Add(e.Info.FullName);
        }

        private void btnIcoSel0_Click(object sender, System.EventArgs e)
        {
            SelectIcon(0, new MethodInvoker(RedrawIcon0));
        }

        private void btnIcoSel1_Click(object sender, System.EventArgs e)
        {
            SelectIcon(1, new MethodInvoker(RedrawIcon1));
        }

        private void btnIcoSel2_Click(object sender, System.EventArgs e)
        {
            SelectIcon(2, new MethodInvoker(RedrawIcon2));
        }

        private void btnIcoSel3_Click(object sender, System.EventArgs e)
        {
            SelectIcon(3, new MethodInvoker(RedrawIcon3));
        }

        private void btnIcoSel4_Click(object sender, System.EventArgs e)
        {
            SelectIcon(4, new MethodInvoker(RedrawIcon4));
        }

        private void btnIcoSel5_Click(object sender, System.EventArgs e)
        {
            SelectIcon(5, new MethodInvoker(RedrawIcon5));
        }

        private void btnIcoSel6_Click(object sender, System.EventArgs e)
        {
            SelectIcon(6, new MethodInvoker(RedrawIcon6));
        }

        private void btnIcoSel7_Click(object sender, System.EventArgs e)
        {
            SelectIcon(7, new MethodInvoker(RedrawIcon7));
        }

        private void btnIcoSel8_Click(object sender, System.EventArgs e)
        {
            SelectIcon(8, new MethodInvoker(RedrawIcon8));
        }

        //========== WEATHER ============================

        private void cbWthTmp_SelectedIndexChanged_1(object sender, System.EventArgs e)
        {
            if (cbWthTmp.SelectedIndex == 0)
            {
                New.WthCelsius = "1";
            }
            else
            {
                New.WthCelsius = "0";
            }
        }

        private void chbWthAutoDL_CheckStateChanged_1(object sender, System.EventArgs e)
        {
            if (chbWthAutoDL.Checked)
            {
                New.WthAutoDL = "1";
            }
            else New.WthAutoDL = "0";
        }

        private void chbWthRoamDL_CheckStateChanged_1(object sender, System.EventArgs e)
        {
            if (chbWthRoamDL.Checked)
            {
                New.WthRoamDL = "1";
            }
            else New.WthRoamDL = "0";
        }

        private void btnNetCity_Click(object sender, System.EventArgs e)
        {
            // Save City now adds the city picked from the online lists.
            pnlNetCity.Visible = true;
            wthManEntry = false;
        }

        private void cbWthIreg_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int i = cbWthIreg.SelectedIndex;
            if (i < 0)
                return;
            wthRegCode = wthRegions[i, 1];
            if (!DownloadFile("weather/" + wthRegCode + ".xml", tmpPath, "countries.xml"))
                return;
            ReadCntry();
            cbWthIcntry.Items.Clear();
            foreach (string cntry in cntryName)
            {
                cbWthIcntry.Items.Add(cntry);
            }
            cbWthIcity.Items.Clear();
        }

        private void cbWthIcntry_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int i = cbWthIcntry.SelectedIndex;
            if (i < 0)
                return;
            wthCntryCode = cntryCode[i].ToString();
            if (!DownloadFile("weather/" + wthRegCode + "/" + wthCntryCode + ".xml", tmpPath, "icities.xml"))
                return;
            ReadIcity();
            cbWthIcity.Items.Clear();
            foreach (string icity in icityName)
            {
                cbWthIcity.Items.Add(icity);
            }
        }

        //========== OPTIONS ============================

        private void btnSelBkPth_Click(object sender, System.EventArgs e)
        {
            allPNGs.Clear();
            using (new CWaitCursor())
            {
                ScanDirectory scanForBkPth = new ScanDirectory();
                scanForBkPth.DirectoryEvent += new ScanDirectory.DirectoryEventHandler(scanForBkPth_DirectoryEvent);
                scanForBkPth.WalkDirectory(mydocPath);
            }
            DIRExplorer dirExplorer = new DIRExplorer(allPNGs);
            if (dirExplorer.ShowDialog() == DialogResult.OK)
            {
                // Backup deletes and recreates its folder, so it gets a folder of its own.
                txtBkPath.Text = dirExplorer.SelectedPath + @"\HHC Backup";
            }
            dirExplorer.Dispose();
        }

        private void txtBkPath_TextChanged(object sender, System.EventArgs e)
        {
            New.BkupPath = txtBkPath.Text;
            btnRstAll.Enabled = Directory.Exists(New.BkupPath);
        }
    }
}
