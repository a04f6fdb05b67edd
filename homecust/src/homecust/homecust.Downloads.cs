/*
 * Fetches files over HTTP from dlHost and acts on them: the set catalogue fills the download lists
 * with sets not yet installed, chosen sets are saved into tmpPath\install for the next start, and
 * the AudioManager zip is unpacked and its CAB handed to wceload. DownloadFile is the shared step,
 * and each caller stops when it returns false. The per-type lists run parallel to dlTypes and the
 * cbAprType items, so one type index t picks the folder name, the installed list and the download
 * list.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;
using Common;

namespace homecust
{
    public partial class homecust : System.Windows.Forms.Form
    {
        /// <summary>
        /// Downloads dlHost + url into folder\file, the folder being created once the server has
        /// answered. When no server answers, the user is told and false comes back with nothing
        /// written.
        /// </summary>
        private bool DownloadFile(string url, string folder, string file)
        {
            // Declared outside the try so the catch can close a response that was opened before
            // the failure.
            HttpWebResponse httpResponse = null;
            try
            {
                using (new CWaitCursor())
                {
                    HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(dlHost + url);
                    // Timeout is in milliseconds, so a server that gives no response within 20
                    // seconds raises a WebException and ends in the failure message.
                    httpRequest.Timeout = 20000;
                    httpRequest.AllowWriteStreamBuffering = false;
                    httpResponse = (HttpWebResponse)httpRequest.GetResponse();
                    Stream stream = httpResponse.GetResponseStream();
                    Directory.CreateDirectory(folder);
                    FileStream fStream = new FileStream(folder + @"\" + file, FileMode.Create);
                    Byte[] buffer = new Byte[256];
                    // Copies in 256-byte chunks until Read returns 0, the end of the response
                    // stream.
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
            // These are the download list objects themselves, so names added here persist, and a
            // second Connect adds no duplicates.
            ArrayList[] offered = DlLists();
            XmlTextReader readerS = new XmlTextReader(tmpPath + "\\sets.xml");
            // With no resolver, the reader fetches no external resources that the file refers to.
            readerS.XmlResolver = null;
            while (readerS.Read())
            {
                // Elements with exactly two attributes are taken as sets; an unknown or missing
                // type makes IndexOf return -1, and the element is skipped.
                if (readerS.NodeType == XmlNodeType.Element && readerS.AttributeCount == 2)
                {
                    string setName = readerS.GetAttribute("name");
                    int t = Array.IndexOf(dlTypes, readerS.GetAttribute("type"));
                    // Example: type "bg" gives t = 0, so a set named Sunset is offered only when
                    // both listOfBg and dlBG lack it.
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
            // Example: t = 2 and set Metal fetch repo/icons/Metal.zip and save it as
            // tmpPath\install\icons_Metal.zip, which keeps the type in the file name.
            if (!DownloadFile("repo/" + dlTypes[t] + "/" + setName + ".zip", tmpPath + @"\install", dlTypes[t] + "_" + setName + ".zip"))
                return false;
            // Removed only after a successful download, so a set that failed stays on offer.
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
            // The combo box index is used directly as the type index, which relies on its items
            // following the order of dlTypes.
            if (DownloadSet(cbAprType.SelectedIndex, setName))
            {
                PopDl();
                MessageBox.Show(setName + " has been downloaded and will be installed the next time this program starts.", "Download Complete");
            }
        }

        private void btnDlAll_Click(object sender, System.EventArgs e)
        {
            // Loops over a copy of the names, so the loop does not depend on lbDlSets while sets
            // are taken off the download lists.
            ArrayList setNames = new ArrayList(lbDlSets.Items);
            foreach (string setName in setNames)
            {
                // Stops at the first failure, which has already shown its own message; the
                // remaining sets stay on offer.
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
                // Extracts all entries into tmpPath, always overwriting, with empty file and
                // folder filters and without restoring the entries' timestamps.
                fZip.ExtractZip(tmpPath + @"\AudioManager.zip", tmpPath, FastZip.Overwrite.Always, fileOverwrite, "", "", false);
                File.Delete(tmpPath + @"\AudioManager.zip");
            }
            Process exec = new Process();
            exec.EnableRaisingEvents = false;
            exec.StartInfo.FileName = @"\Windows\wceload.exe";
            // Quoting keeps a CAB path that contains spaces as a single argument; /nodelete goes
            // ahead of it as an option.
            exec.StartInfo.Arguments = "/nodelete \"" + tmpPath + @"\AudioManager.cab" + "\"";
            exec.Start();
            // Waits for the installer to exit, so the CAB is deleted only after it has been read.
            exec.WaitForExit();
            File.Delete(tmpPath + @"\AudioManager.cab");
            MessageBox.Show("Audio Manager has been installed.", "Installation Complete");
        }
    }
}
