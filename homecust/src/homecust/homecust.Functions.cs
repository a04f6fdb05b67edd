/*
 * Loads the settings form's display data and draws its launcher icons. Each of the nine RedrawIcon
 * methods turns one slot of the shared New settings (AppType, AppIconPath, AppPath) into an image
 * in the matching picture box. Theme icons are resolved under icoPath and the active theme folder
 * New.ThmICO, and any failure leaves that box empty. The XML readers fill shared lists and jagged
 * arrays from language, theme, weather, country and city files; for languages and themes they also
 * fill the cbLang and lbAprThm controls. FileName splits paths for the icon rules and for the
 * directory-scan handlers that collect paths into allPgms and allPNGs.
 */
using System;
using Microsoft.Win32;
using System.Collections;
using System.Runtime.InteropServices;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;
using ExplorerPNG;
using ExplorerDIR;

namespace homecust
{
    public partial class homecust : System.Windows.Forms.Form
    {
        //========== FUNCTIONS ==========================
        public Bitmap GetBitmap(Icon icon)
        {
            // The bitmap takes the icon's own size and the icon is drawn at its top-left corner,
            // so a 32x32 icon gives a 32x32 bitmap with no scaling.
            Bitmap bmpIco = new Bitmap(icon.Width, icon.Height);
            Graphics tGraphics = Graphics.FromImage(bmpIco);
            tGraphics.DrawIcon(icon, 0, 0);
            // The Graphics is disposed before returning so its drawing resources are released; the
            // returned bitmap belongs to the caller.
            tGraphics.Dispose();
            return bmpIco;
        }
        /// <summary>
        /// Draws slot 0 into pbAppIco0 from New.AppType[0]. Type "1" uses an explicit icon path, or
        /// a theme icon for two program names, or no picture. Types 2 and up use a theme file name,
        /// a default name from lnchHTC, or an explicit path. Any other number, such as "0", leaves
        /// the picture as it was. The last path tried stays in the shared bmpIcoPath field.
        /// </summary>
        public void RedrawIcon0()
        {
            try
            {
                // The string is compared before any parsing, so type "1" works even though the
                // later branch calls int.Parse.
                if (New.AppType[0] == "1")
                {
                    if (New.AppIconPath[0] != string.Empty)
                    {
                        // An explicit icon path comes before the name checks below and is loaded
                        // as given, not joined to the theme folder.
                        bmpIcoPath = New.AppIconPath[0];
                        pbAppIco0.Image = new Bitmap(bmpIcoPath);
                    }
                    else if (FileName(New.AppPath[0], true, false) == "CommManager")
                    {
                        // FileName strips the directory and the extension, so an AppPath such as
                        // "\Windows\CommManager.exe" matches here; the icon file comes from
                        // icoPath\ThmICO.
                        bmpIcoPath = icoPath + "\\" + New.ThmICO + "\\" + "HH_LAUNCHER_32x32_comm.png";
                        pbAppIco0.Image = new Bitmap(bmpIcoPath);
                    }
                    else if (FileName(New.AppPath[0], true, false) == "Internet Explorer")
                    {
                        // The match is exact and case-sensitive, so only a program whose name
                        // without its extension is "Internet Explorer" gets the browser icon.
                        bmpIcoPath = icoPath + "\\" + New.ThmICO + "\\" + "HH_LAUNCHER_32x32_browser.png";
                        pbAppIco0.Image = new Bitmap(bmpIcoPath);
                    }
                    else
                    {
                        // Any other type-1 program without an icon path gets no picture, which
                        // also removes one left by an earlier call.
                        pbAppIco0.Image = null;
                    }
                }
                else if (int.Parse(New.AppType[0]) >= 2)
                {
                    // This inner catch takes a missing file or bad index and clears the picture,
                    // so no earlier icon stays visible.
                    try
                    {
                        string nmPath = New.AppIconPath[0];
                        // Splitting on '_' tests the prefix: "HH_LAUNCHER_32x32_comm.png" gives
                        // "HH" as its first piece and is treated as a file in the theme folder. An
                        // empty path splits into one empty piece and falls through to the next
                        // check.
                        string[] thmNameCheck = nmPath.Split('_');
                        if (thmNameCheck[0] == "HH")
                        {
                            bmpIcoPath = icoPath + "\\" + New.ThmICO + "\\" + New.AppIconPath[0];
                        }
                        else if (New.AppIconPath[0] == string.Empty)
                        {
                            // The default name is in column 2 of lnchHTC, at row AppType minus 2,
                            // so type 2 reads row 0 and type 5 reads row 3.
                            bmpIcoPath = icoPath + "\\" + New.ThmICO + "\\" + lnchHTC[int.Parse(New.AppType[0]) - 2, 2];
                        }
                        else
                        {
                            // Any other non-empty path is taken as a full path outside the theme
                            // folder.
                            bmpIcoPath = New.AppIconPath[0];
                        }
                        pbAppIco0.Image = new Bitmap(bmpIcoPath);
                    }
                    catch
                    {
                        pbAppIco0.Image = null;
                    }
                }
            }
            catch
            {
                // The outer catch covers the type-1 branch and int.Parse: an AppType that is not a
                // number, or a slot beyond the New arrays, clears the picture.
                pbAppIco0.Image = null;
            }
        }
        /// <summary>
        /// Same rules as RedrawIcon0, for slot 1 and pbAppIco1; the nine RedrawIcon methods differ
        /// only in slot index and picture box, so a change to the icon rules has to be made in each
        /// of them alike.
        /// </summary>
        public void RedrawIcon1()
        {
            try
            {
                if (New.AppType[1] == "1")
                {
                    if (New.AppIconPath[1] != string.Empty)
                    {
                        bmpIcoPath = New.AppIconPath[1];
                        pbAppIco1.Image = new Bitmap(bmpIcoPath);
                    }
                    else if (FileName(New.AppPath[1], true, false) == "CommManager")
                    {
                        bmpIcoPath = icoPath + "\\" + New.ThmICO + "\\" + "HH_LAUNCHER_32x32_comm.png";
                        pbAppIco1.Image = new Bitmap(bmpIcoPath);
                    }
                    else if (FileName(New.AppPath[1], true, false) == "Internet Explorer")
                    {
                        bmpIcoPath = icoPath + "\\" + New.ThmICO + "\\" + "HH_LAUNCHER_32x32_browser.png";
                        pbAppIco1.Image = new Bitmap(bmpIcoPath);
                    }
                    else
                    {
                        pbAppIco1.Image = null;
                    }
                }
                else if (int.Parse(New.AppType[1]) >= 2)
                {
                    try
                    {
                        string nmPath = New.AppIconPath[1];
                        string[] thmNameCheck = nmPath.Split('_');
                        if (thmNameCheck[0] == "HH")
                        {
                            bmpIcoPath = icoPath + "\\" + New.ThmICO + "\\" + New.AppIconPath[1];
                        }
                        else if (New.AppIconPath[1] == string.Empty)
                        {
                            bmpIcoPath = icoPath + "\\" + New.ThmICO + "\\" + lnchHTC[int.Parse(New.AppType[1]) - 2, 2];
                        }
                        else
                        {
                            bmpIcoPath = New.AppIconPath[1];
                        }
                        pbAppIco1.Image = new Bitmap(bmpIcoPath);
                    }
                    catch
                    {
                        pbAppIco1.Image = null;
                    }
                }
            }
            catch
            {
                pbAppIco1.Image = null;
            }
        }
        /// <summary>
        /// Same rules as RedrawIcon0, applied to slot 2 and pbAppIco2.
        /// </summary>
        public void RedrawIcon2()
        {
            try
            {
                if (New.AppType[2] == "1")
                {
                    if (New.AppIconPath[2] != string.Empty)
                    {
                        bmpIcoPath = New.AppIconPath[2];
                        pbAppIco2.Image = new Bitmap(bmpIcoPath);
                    }
                    else if (FileName(New.AppPath[2], true, false) == "CommManager")
                    {
                        bmpIcoPath = icoPath + "\\" + New.ThmICO + "\\" + "HH_LAUNCHER_32x32_comm.png";
                        pbAppIco2.Image = new Bitmap(bmpIcoPath);
                    }
                    else if (FileName(New.AppPath[2], true, false) == "Internet Explorer")
                    {
                        bmpIcoPath = icoPath + "\\" + New.ThmICO + "\\" + "HH_LAUNCHER_32x32_browser.png";
                        pbAppIco2.Image = new Bitmap(bmpIcoPath);
                    }
                    else
                    {
                        pbAppIco2.Image = null;
                    }
                }
                else if (int.Parse(New.AppType[2]) >= 2)
                {
                    try
                    {
                        string nmPath = New.AppIconPath[2];
                        string[] thmNameCheck = nmPath.Split('_');
                        if (thmNameCheck[0] == "HH")
                        {
                            bmpIcoPath = icoPath + "\\" + New.ThmICO + "\\" + New.AppIconPath[2];
                        }
                        else if (New.AppIconPath[2] == string.Empty)
                        {
                            bmpIcoPath = icoPath + "\\" + New.ThmICO + "\\" + lnchHTC[int.Parse(New.AppType[2]) - 2, 2];
                        }
                        else
                        {
                            bmpIcoPath = New.AppIconPath[2];
                        }
                        pbAppIco2.Image = new Bitmap(bmpIcoPath);
                    }
                    catch
                    {
                        pbAppIco2.Image = null;
                    }
                }
            }
            catch
            {
                pbAppIco2.Image = null;
            }
        }
        /// <summary>
        /// Same rules as RedrawIcon0, applied to slot 3 and pbAppIco3.
        /// </summary>
        public void RedrawIcon3()
        {
            try
            {
                if (New.AppType[3] == "1")
                {
                    if (New.AppIconPath[3] != string.Empty)
                    {
                        bmpIcoPath = New.AppIconPath[3];
                        pbAppIco3.Image = new Bitmap(bmpIcoPath);
                    }
                    else if (FileName(New.AppPath[3], true, false) == "CommManager")
                    {
                        bmpIcoPath = icoPath + "\\" + New.ThmICO + "\\" + "HH_LAUNCHER_32x32_comm.png";
                        pbAppIco3.Image = new Bitmap(bmpIcoPath);
                    }
                    else if (FileName(New.AppPath[3], true, false) == "Internet Explorer")
                    {
                        bmpIcoPath = icoPath + "\\" + New.ThmICO + "\\" + "HH_LAUNCHER_32x32_browser.png";
                        pbAppIco3.Image = new Bitmap(bmpIcoPath);
                    }
                    else
                    {
                        pbAppIco3.Image = null;
                    }
                }
                else if (int.Parse(New.AppType[3]) >= 2)
                {
                    try
                    {
                        string nmPath = New.AppIconPath[3];
                        string[] thmNameCheck = nmPath.Split('_');
                        if (thmNameCheck[0] == "HH")
                        {
                            bmpIcoPath = icoPath + "\\" + New.ThmICO + "\\" + New.AppIconPath[3];
                        }
                        else if (New.AppIconPath[3] == string.Empty)
                        {
                            bmpIcoPath = icoPath + "\\" + New.ThmICO + "\\" + lnchHTC[int.Parse(New.AppType[3]) - 2, 2];
                        }
                        else
                        {
                            bmpIcoPath = New.AppIconPath[3];
                        }
                        pbAppIco3.Image = new Bitmap(bmpIcoPath);
                    }
                    catch
                    {
                        pbAppIco3.Image = null;
                    }
                }
            }
            catch
            {
                pbAppIco3.Image = null;
            }
        }
        /// <summary>
        /// Same rules as RedrawIcon0, applied to slot 4 and pbAppIco4.
        /// </summary>
        public void RedrawIcon4()
        {
            try
            {
                if (New.AppType[4] == "1")
                {
                    if (New.AppIconPath[4] != string.Empty)
                    {
                        bmpIcoPath = New.AppIconPath[4];
                        pbAppIco4.Image = new Bitmap(bmpIcoPath);
                    }
                    else if (FileName(New.AppPath[4], true, false) == "CommManager")
                    {
                        bmpIcoPath = icoPath + "\\" + New.ThmICO + "\\" + "HH_LAUNCHER_32x32_comm.png";
                        pbAppIco4.Image = new Bitmap(bmpIcoPath);
                    }
                    else if (FileName(New.AppPath[4], true, false) == "Internet Explorer")
                    {
                        bmpIcoPath = icoPath + "\\" + New.ThmICO + "\\" + "HH_LAUNCHER_32x32_browser.png";
                        pbAppIco4.Image = new Bitmap(bmpIcoPath);
                    }
                    else
                    {
                        pbAppIco4.Image = null;
                    }
                }
                else if (int.Parse(New.AppType[4]) >= 2)
                {
                    try
                    {
                        string nmPath = New.AppIconPath[4];
                        string[] thmNameCheck = nmPath.Split('_');
                        if (thmNameCheck[0] == "HH")
                        {
                            bmpIcoPath = icoPath + "\\" + New.ThmICO + "\\" + New.AppIconPath[4];
                        }
                        else if (New.AppIconPath[4] == string.Empty)
                        {
                            bmpIcoPath = icoPath + "\\" + New.ThmICO + "\\" + lnchHTC[int.Parse(New.AppType[4]) - 2, 2];
                        }
                        else
                        {
                            bmpIcoPath = New.AppIconPath[4];
                        }
                        pbAppIco4.Image = new Bitmap(bmpIcoPath);
                    }
                    catch
                    {
                        pbAppIco4.Image = null;
                    }
                }
            }
            catch
            {
                pbAppIco4.Image = null;
            }
        }
        /// <summary>
        /// Same rules as RedrawIcon0, applied to slot 5 and pbAppIco5.
        /// </summary>
        public void RedrawIcon5()
        {
            try
            {
                if (New.AppType[5] == "1")
                {
                    if (New.AppIconPath[5] != string.Empty)
                    {
                        bmpIcoPath = New.AppIconPath[5];
                        pbAppIco5.Image = new Bitmap(bmpIcoPath);
                    }
                    else if (FileName(New.AppPath[5], true, false) == "CommManager")
                    {
                        bmpIcoPath = icoPath + "\\" + New.ThmICO + "\\" + "HH_LAUNCHER_32x32_comm.png";
                        pbAppIco5.Image = new Bitmap(bmpIcoPath);
                    }
                    else if (FileName(New.AppPath[5], true, false) == "Internet Explorer")
                    {
                        bmpIcoPath = icoPath + "\\" + New.ThmICO + "\\" + "HH_LAUNCHER_32x32_browser.png";
                        pbAppIco5.Image = new Bitmap(bmpIcoPath);
                    }
                    else
                    {
                        pbAppIco5.Image = null;
                    }
                }
                else if (int.Parse(New.AppType[5]) >= 2)
                {
                    try
                    {
                        string nmPath = New.AppIconPath[5];
                        string[] thmNameCheck = nmPath.Split('_');
                        if (thmNameCheck[0] == "HH")
                        {
                            bmpIcoPath = icoPath + "\\" + New.ThmICO + "\\" + New.AppIconPath[5];
                        }
                        else if (New.AppIconPath[5] == string.Empty)
                        {
                            bmpIcoPath = icoPath + "\\" + New.ThmICO + "\\" + lnchHTC[int.Parse(New.AppType[5]) - 2, 2];
                        }
                        else
                        {
                            bmpIcoPath = New.AppIconPath[5];
                        }
                        pbAppIco5.Image = new Bitmap(bmpIcoPath);
                    }
                    catch
                    {
                        pbAppIco5.Image = null;
                    }
                }
            }
            catch
            {
                pbAppIco5.Image = null;
            }
        }
        /// <summary>
        /// Same rules as RedrawIcon0, applied to slot 6 and pbAppIco6.
        /// </summary>
        public void RedrawIcon6()
        {
            try
            {
                if (New.AppType[6] == "1")
                {
                    if (New.AppIconPath[6] != string.Empty)
                    {
                        bmpIcoPath = New.AppIconPath[6];
                        pbAppIco6.Image = new Bitmap(bmpIcoPath);
                    }
                    else if (FileName(New.AppPath[6], true, false) == "CommManager")
                    {
                        bmpIcoPath = icoPath + "\\" + New.ThmICO + "\\" + "HH_LAUNCHER_32x32_comm.png";
                        pbAppIco6.Image = new Bitmap(bmpIcoPath);
                    }
                    else if (FileName(New.AppPath[6], true, false) == "Internet Explorer")
                    {
                        bmpIcoPath = icoPath + "\\" + New.ThmICO + "\\" + "HH_LAUNCHER_32x32_browser.png";
                        pbAppIco6.Image = new Bitmap(bmpIcoPath);
                    }
                    else
                    {
                        pbAppIco6.Image = null;
                    }
                }
                else if (int.Parse(New.AppType[6]) >= 2)
                {
                    try
                    {
                        string nmPath = New.AppIconPath[6];
                        string[] thmNameCheck = nmPath.Split('_');
                        if (thmNameCheck[0] == "HH")
                        {
                            bmpIcoPath = icoPath + "\\" + New.ThmICO + "\\" + New.AppIconPath[6];
                        }
                        else if (New.AppIconPath[6] == string.Empty)
                        {
                            bmpIcoPath = icoPath + "\\" + New.ThmICO + "\\" + lnchHTC[int.Parse(New.AppType[6]) - 2, 2];
                        }
                        else
                        {
                            bmpIcoPath = New.AppIconPath[6];
                        }
                        pbAppIco6.Image = new Bitmap(bmpIcoPath);
                    }
                    catch
                    {
                        pbAppIco6.Image = null;
                    }
                }
            }
            catch
            {
                pbAppIco6.Image = null;
            }
        }
        /// <summary>
        /// Same rules as RedrawIcon0, applied to slot 7 and pbAppIco7.
        /// </summary>
        public void RedrawIcon7()
        {
            try
            {
                if (New.AppType[7] == "1")
                {
                    if (New.AppIconPath[7] != string.Empty)
                    {
                        bmpIcoPath = New.AppIconPath[7];
                        pbAppIco7.Image = new Bitmap(bmpIcoPath);
                    }
                    else if (FileName(New.AppPath[7], true, false) == "CommManager")
                    {
                        bmpIcoPath = icoPath + "\\" + New.ThmICO + "\\" + "HH_LAUNCHER_32x32_comm.png";
                        pbAppIco7.Image = new Bitmap(bmpIcoPath);
                    }
                    else if (FileName(New.AppPath[7], true, false) == "Internet Explorer")
                    {
                        bmpIcoPath = icoPath + "\\" + New.ThmICO + "\\" + "HH_LAUNCHER_32x32_browser.png";
                        pbAppIco7.Image = new Bitmap(bmpIcoPath);
                    }
                    else
                    {
                        pbAppIco7.Image = null;
                    }
                }
                else if (int.Parse(New.AppType[7]) >= 2)
                {
                    try
                    {
                        string nmPath = New.AppIconPath[7];
                        string[] thmNameCheck = nmPath.Split('_');
                        if (thmNameCheck[0] == "HH")
                        {
                            bmpIcoPath = icoPath + "\\" + New.ThmICO + "\\" + New.AppIconPath[7];
                        }
                        else if (New.AppIconPath[7] == string.Empty)
                        {
                            bmpIcoPath = icoPath + "\\" + New.ThmICO + "\\" + lnchHTC[int.Parse(New.AppType[7]) - 2, 2];
                        }
                        else
                        {
                            bmpIcoPath = New.AppIconPath[7];
                        }
                        pbAppIco7.Image = new Bitmap(bmpIcoPath);
                    }
                    catch
                    {
                        pbAppIco7.Image = null;
                    }
                }
            }
            catch
            {
                pbAppIco7.Image = null;
            }
        }
        /// <summary>
        /// Same rules as RedrawIcon0, applied to slot 8 and pbAppIco8.
        /// </summary>
        public void RedrawIcon8()
        {
            try
            {
                if (New.AppType[8] == "1")
                {
                    if (New.AppIconPath[8] != string.Empty)
                    {
                        bmpIcoPath = New.AppIconPath[8];
                        pbAppIco8.Image = new Bitmap(bmpIcoPath);
                    }
                    else if (FileName(New.AppPath[8], true, false) == "CommManager")
                    {
                        bmpIcoPath = icoPath + "\\" + New.ThmICO + "\\" + "HH_LAUNCHER_32x32_comm.png";
                        pbAppIco8.Image = new Bitmap(bmpIcoPath);
                    }
                    else if (FileName(New.AppPath[8], true, false) == "Internet Explorer")
                    {
                        bmpIcoPath = icoPath + "\\" + New.ThmICO + "\\" + "HH_LAUNCHER_32x32_browser.png";
                        pbAppIco8.Image = new Bitmap(bmpIcoPath);
                    }
                    else
                    {
                        pbAppIco8.Image = null;
                    }
                }
                else if (int.Parse(New.AppType[8]) >= 2)
                {
                    try
                    {
                        string nmPath = New.AppIconPath[8];
                        string[] thmNameCheck = nmPath.Split('_');
                        if (thmNameCheck[0] == "HH")
                        {
                            bmpIcoPath = icoPath + "\\" + New.ThmICO + "\\" + New.AppIconPath[8];
                        }
                        else if (New.AppIconPath[8] == string.Empty)
                        {
                            bmpIcoPath = icoPath + "\\" + New.ThmICO + "\\" + lnchHTC[int.Parse(New.AppType[8]) - 2, 2];
                        }
                        else
                        {
                            bmpIcoPath = New.AppIconPath[8];
                        }
                        pbAppIco8.Image = new Bitmap(bmpIcoPath);
                    }
                    catch
                    {
                        pbAppIco8.Image = null;
                    }
                }
            }
            catch
            {
                pbAppIco8.Image = null;
            }
        }
        /// <summary>
        /// Handles the file events of a directory scan. Each file is added to allPgms by full path
        /// unless its name without extension is exactly "icon". So "\Program Files\App\icon.png" is
        /// skipped and "app.exe" is kept. The comparison is case-sensitive, so "Icon.png" is kept.
        /// </summary>
        private void scanDirectory_FileEvent(object sender, Common.FileEventArgs e)
        {
            if (FileName(e.Info.FullName, true, false) != "icon")
            {
                allPgms.Add(e.Info.FullName);
            }
        }
        /// <summary>
        /// Handles the directory events of a scan: the full path of each directory reported is
        /// added to allPNGs, with no filtering.
        /// </summary>
        private void scanForBkPth_DirectoryEvent(object sender, Common.DirectoryEventArgs e)
        {
            allPNGs.Add(e.Info.FullName);
        }
        /// <summary>
        /// Passes a fixed control code to KernelIoControl with no input or output buffers and sizes
        /// of zero. nBytesReturned is there only because the ref parameter needs a variable, and
        /// its value is not read afterwards.
        /// </summary>
        public void SoftReset()
        {
            int Resetcode = 0x0101003C;
            int nBytesReturned = 0;

            KernelIoControl(Resetcode, IntPtr.Zero, 0, IntPtr.Zero, 0,
                ref nBytesReturned);
        }
        // ReadReg
        public string Read(string subKey, string KeyName)
        {
            // Reads a value under HKEY_LOCAL_MACHINE and returns it as text, or null when the
            // value is missing or cannot be read.
            RegistryKey rk = Registry.LocalMachine;
            RegistryKey sk = rk.OpenSubKey(subKey);
            if (sk == null)
            {
                // A missing subkey is created empty and its writable handle is closed at once. The
                // key is then reopened with OpenSubKey, which gives a read-only handle, so the
                // caller gets null rather than an exception.
                Registry.LocalMachine.CreateSubKey(subKey).Close();
                sk = rk.OpenSubKey(subKey);
            }

            try
            {
                // A missing value makes GetValue return null, so ToString throws and the catch
                // returns null. A numeric value comes back in its ToString form, for example "1".
                return sk.GetValue(KeyName).ToString();
            }
            catch
            {
                return null;
            }
            finally
            {
                // Closing the key also lets a later read see what another program, such as the CAB
                // installer, writes meanwhile, where Mono would otherwise keep serving the key as
                // it first read it.
                sk.Close();
            }
        }
        // FN
        public string FileName(string fullFileName, bool stripExt, bool pathOnly)
        {
            // A null path returns null whatever the two flags are.
            if (fullFileName != null)
            {
                // Both separators are accepted, so "a/b\c.txt" splits into "a", "b" and "c.txt". A
                // trailing separator leaves an empty last piece, so "\Windows\" has the file name
                // "".
                string[] s0 = fullFileName.Split('\\', '/');
                int t0 = s0.GetLength(0) - 1;
                string fname = s0[t0];
                // pathOnly wins over stripExt: when both are true, the directory branch below
                // runs.
                if (stripExt == true && pathOnly == false)
                {
                    // Only the text before the last dot is kept. For example, "\Windows\a.b.exe"
                    // gives "a.b", and a name with no dot comes back unchanged.
                    return System.IO.Path.GetFileNameWithoutExtension(fname);
                }
                else if (pathOnly == true)
                {
                    // The directory part is rebuilt with a backslash after each piece. For
                    // "\Windows\foo.exe" the pieces are "", "Windows" and "foo.exe", so the result
                    // is "\Windows\".
                    string sPath = "";
                    for (int i = 0; i < t0; i++)
                    {
                        sPath = sPath + s0[i] + "\\";
                    }
                    return sPath;
                }
                else
                {
                    // With both flags false, the last piece is returned with its extension kept.
                    return fname; //XXX.XXX
                }
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Gives the same result as FileName with both flags false but has no null check, so a null
        /// path throws NullReferenceException.
        /// </summary>
        public string AprTitle(string AprPath)
        {
            string[] s0 = AprPath.Split('\\', '/');
            int t0 = s0.GetLength(0) - 1;
            return s0[t0];
        }

        /// <summary>
        /// Reads language.xml under xmlPath into the parallel lists xmlLname and xmlLcode. It then
        /// builds langNames rows of [name, code] and adds each name to cbLang in file order, so a
        /// combo box index matches a langNames row.
        /// </summary>
        public void ReadLang()
        {
            // Reading the languages.
            XmlTextReader readerL = new XmlTextReader(xmlPath + "\\language.xml");
            // With XmlResolver null, the reader fetches no external DTD or entity that the file
            // names.
            readerL.XmlResolver = null;
            int iLs = 0;
            while (readerL.Read())
            {
                int ia;
                ia = readerL.AttributeCount;
                switch (readerL.NodeType)
                {
                    case XmlNodeType.Element:
                        // Only elements with exactly two attributes count as languages, so a root
                        // element with no attributes is skipped. A two-attribute element without
                        // name or code adds null, and ToString below then throws.
                        if (ia == 2)
                        {
                            xmlLname.Add(readerL.GetAttribute("name"));
                            xmlLcode.Add(readerL.GetAttribute("code"));
                            iLs++;
                        }
                        break;
                    default:
                        break;
                }
            }
            readerL.Close();
            // langNames gets one row per element counted in this call, while the loop below walks
            // every entry of xmlLname. The two line up only when xmlLname and xmlLcode are empty
            // on entry, because neither they nor cbLang are cleared here.
            langNames = new string[iLs][];
            for (int g = 0; g < iLs; g++)
            {
                langNames[g] = new string[2];
            }

            int g0 = 0;
            foreach (string g1 in xmlLname)
            {
                langNames[g0][0] = xmlLname[g0].ToString();
                langNames[g0][1] = xmlLcode[g0].ToString();
                cbLang.Items.Add(langNames[g0][0]);
                g0++;
            }

        }// End ReadLang
        /// <summary>
        /// Reloads themes.xml. The five lists are cleared first, so a reload replaces the themes
        /// instead of adding to them. Each element with five attributes becomes a thmNames row
        /// [name, bg, clk, ico, wth], and its name is listed in lbAprThm.
        /// </summary>
        public void ReadThm()
        {
            xmlThm.Clear();
            xmlBG.Clear();
            xmlCLK.Clear();
            xmlICO.Clear();
            xmlWTH.Clear();

            XmlTextReader readerT = new XmlTextReader(xmlPath + "\\themes.xml");
            readerT.XmlResolver = null;
            int iTs = 0;
            while (readerT.Read())
            {
                int it;
                it = readerT.AttributeCount;
                switch (readerT.NodeType)
                {
                    case XmlNodeType.Element:
                        if (it == 5)
                        {
                            xmlThm.Add(readerT.GetAttribute("name"));
                            xmlBG.Add(readerT.GetAttribute("bg"));
                            xmlCLK.Add(readerT.GetAttribute("clk"));
                            xmlICO.Add(readerT.GetAttribute("ico"));
                            xmlWTH.Add(readerT.GetAttribute("wth"));
                            iTs++;
                        }
                        break;
                    default:
                        break;
                }
            }
            readerT.Close();
            thmNames = new string[iTs][];
            for (int t = 0; t < iTs; t++)
            {
                thmNames[t] = new string[5];
            }

            int t0 = 0;
            // The list box is emptied before refilling so that its indexes match the thmNames
            // rows.
            lbAprThm.Items.Clear();
            foreach (string s0 in xmlThm)
            {
                thmNames[t0][0] = xmlThm[t0].ToString();
                thmNames[t0][1] = xmlBG[t0].ToString();
                thmNames[t0][2] = xmlCLK[t0].ToString();
                thmNames[t0][3] = xmlICO[t0].ToString();
                thmNames[t0][4] = xmlWTH[t0].ToString();
                lbAprThm.Items.Add(thmNames[t0][0]);
                t0++;
            }
            try
            {
                // The theme named by New.ThmName at this moment is selected by item equality; the
                // catch leaves no selection if the assignment throws.
                lbAprThm.SelectedItem = New.ThmName;
            }
            catch
            {
                lbAprThm.SelectedIndex = -1;
            }
        }// End ReadThm
        /// <summary>
        /// Loads Default.xml under wdbPath. New ArrayLists are created on each call, so repeated
        /// calls do not pile up entries. Each element with three attributes becomes a wthNames row
        /// [name, loca, land].
        /// </summary>
        public void ReadDftWth()
        {
            xmlCity = new System.Collections.ArrayList();
            xmlLoca = new System.Collections.ArrayList();
            xmlLand = new System.Collections.ArrayList();

            int w = 0;
            XmlTextReader readerW1 = new XmlTextReader(wdbPath + "\\Default.xml");
            readerW1.XmlResolver = null;
            while (readerW1.Read())
            {
                int iw1;
                iw1 = readerW1.AttributeCount;
                switch (readerW1.NodeType)
                {
                    case XmlNodeType.Element:

                        if (iw1 == 3)
                        {
                            xmlCity.Add(readerW1.GetAttribute("name"));
                            xmlLoca.Add(readerW1.GetAttribute("loca"));
                            xmlLand.Add(readerW1.GetAttribute("land"));
                            w++;
                        }
                        break;
                    default:
                        break;
                }
            }
            // A file with no three-attribute elements gives an empty wthNames array, not null.
            wthNames = new string[w][];
            for (int g = 0; g < w; g++)
            {
                wthNames[g] = new string[3];
            }

            int w0 = 0;
            foreach (string w1 in xmlCity)
            {
                wthNames[w0][0] = xmlCity[w0].ToString();
                wthNames[w0][1] = xmlLoca[w0].ToString();
                wthNames[w0][2] = xmlLand[w0].ToString();
                w0++;
            }
            readerW1.Close();
            // dftWthRead is set only after the whole file has been read. A missing or malformed
            // file throws out of readerW1.Read and leaves the flag as it was.
            dftWthRead = true;
        }// End ReadDftWth
        /// <summary>
        /// Same steps as ReadDftWth, applied to Custom.xml, filling cstCity, cstLoca, cstLand and
        /// cstNames.
        /// </summary>
        public void ReadCstWth()
        {
            cstCity = new System.Collections.ArrayList();
            cstLoca = new System.Collections.ArrayList();
            cstLand = new System.Collections.ArrayList();

            int w = 0;
            XmlTextReader readerW2 = new XmlTextReader(wdbPath + "\\Custom.xml");
            readerW2.XmlResolver = null;
            while (readerW2.Read())
            {
                int iw2;
                iw2 = readerW2.AttributeCount;
                switch (readerW2.NodeType)
                {
                    case XmlNodeType.Element:

                        if (iw2 == 3)
                        {
                            cstCity.Add(readerW2.GetAttribute("name"));
                            cstLoca.Add(readerW2.GetAttribute("loca"));
                            cstLand.Add(readerW2.GetAttribute("land"));
                            w++;
                        }
                        break;
                    default:
                        break;
                }
            }
            cstNames = new string[w][];
            for (int g = 0; g < w; g++)
            {
                cstNames[g] = new string[3];
            }

            int w0 = 0;
            foreach (string w1 in cstCity)
            {
                cstNames[w0][0] = cstCity[w0].ToString();
                cstNames[w0][1] = cstLoca[w0].ToString();
                cstNames[w0][2] = cstLand[w0].ToString();
                w0++;
            }
            readerW2.Close();
            // As with dftWthRead, this flag is set only when Custom.xml has been read through
            // without an exception.
            cstWthRead = true;
        }// End ReadCstWth
        /// <summary>
        /// Refills cntryName and cntryCode from countries.xml under tmpPath. Both lists are cleared
        /// first and filled together, so a country's name and code share an index.
        /// </summary>
        public void ReadCntry()
        {
            cntryCode.Clear();
            cntryName.Clear();
            // Reading the countries.
            XmlTextReader readerC = new XmlTextReader(tmpPath + "\\countries.xml");
            readerC.XmlResolver = null;
            while (readerC.Read())
            {
                int ic;
                ic = readerC.AttributeCount;
                switch (readerC.NodeType)
                {
                    case XmlNodeType.Element:
                        // Country elements must carry exactly three attributes, but only name and
                        // code are kept.
                        if (ic == 3)
                        {
                            cntryName.Add(readerC.GetAttribute("name"));
                            cntryCode.Add(readerC.GetAttribute("code"));
                        }
                        break;
                    default:
                        break;
                }
            }
            readerC.Close();
        }// End ReadCntry
        /// <summary>
        /// Refills icityCode and icityName from icities.xml under tmpPath; as in ReadCntry, a
        /// city's code and display text share an index.
        /// </summary>
        public void ReadIcity()
        {
            icityCode.Clear();
            icityName.Clear();
            // Reading the cities.
            XmlTextReader readerC = new XmlTextReader(tmpPath + "\\icities.xml");
            readerC.XmlResolver = null;
            while (readerC.Read())
            {
                int ic;
                ic = readerC.AttributeCount;
                switch (readerC.NodeType)
                {
                    case XmlNodeType.Element:
                        // Here the shown text comes from the display attribute, not from name, and
                        // only elements with exactly two attributes are read.
                        if (ic == 2)
                        {
                            icityCode.Add(readerC.GetAttribute("code"));
                            icityName.Add(readerC.GetAttribute("display"));
                        }
                        break;
                    default:
                        break;
                }
            }
            readerC.Close();
        }// End ReadIcity

    //==============================================
    }
}
