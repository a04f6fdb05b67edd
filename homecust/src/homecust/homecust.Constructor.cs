/*
 * Prepares the customizer form's starting state and stops the process if the platform or home
 * plugin requirements are not met. It sets registry key and folder paths, unpacks any queued
 * appearance packages, and runs a one-time first-run notice. It checks the OS version and looks
 * for the home plugin's registration, offering to download and install the plugin if it is
 * missing. It then reads the current registry settings into Old and copies them into New, with
 * stored custom icons overriding New's icon paths. Finally it lists Start Menu programs and the
 * appearance subfolders, creates the controls, calls ReadLang and ReadThm, and sets each control
 * from New.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.IO;
using System.Reflection;
using ICSharpCode.SharpZipLib.Zip;
using System.Net;
using System.Diagnostics;
using Common;
using System.Security.Permissions;

namespace homecust
{
    public partial class homecust : System.Windows.Forms.Form
    {
        public homecust()
        {
            // OEM values
            skHTCVer = @"SOFTWARE\OEM\MASD";
            // The DLL value under this Today item key is the test for whether the home plugin is
            // installed; its Enabled and Type values are also read below.
            skHTCToday = @"SOFTWARE\Microsoft\Today\Items\HTC Home";
            // TabSetting is read from this key and written to it when missing.
            skHTCHome = @"SOFTWARE\HTC\HTCHome\";
            // The trailing backslash lets a slot index be appended directly, so slot 3's key is
            // this string plus "3".
            skHTCLnch = @"SOFTWARE\HTC\HTCHome\Launcher\";
            skHTCMp = @"SOFTWARE\HTC\Music Plug-In";
            // This key is replaced below for plugin version 2 or later, and the two layouts
            // differ: one value per slot here, or one subkey per slot with several values.
            skHTCQd = @"SOFTWARE\HTC\QuickDial\Contacts";
            skHTCWth = @"SOFTWARE\HTC\HTCHome\Weather\Settings";
            skMSShell = @"SOFTWARE\Microsoft\Shell";
            skMSHosts = @"Comm\Tcpip\Hosts\htc.accuweather.com";

            // self
            skHHC = @"SOFTWARE\HHC";
            // Holds the selected theme parts as values Name, BG, CLK, ICO and WTH; all are reset
            // to "Original" after a plugin install below.
            skHHCThm = @"SOFTWARE\HHC\CurrentTheme";
            // Custom icon paths are stored here under the values "0" through "8", one for each
            // launcher slot.
            skHHCIcons = @"SOFTWARE\HHC\CustomIcons";

            // pgmsPath and startPath both come from the Start Menu folder, but only startPath gets
            // the fallback below and is scanned for programs.
            pgmsPath = Environment.GetFolderPath(Environment.SpecialFolder.StartMenu);
            // Replaced by \HTCHome further down when that folder exists; the chosen value is shown
            // in lblPthHP.
            homePath = @"\Windows";
            winPath = @"\Windows";
            // Packages are unpacked into this install folder, so files they carry under FILES end
            // up in the appearance folders derived next.
            currPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // Each subfolder of bgPath, clkPath, icoPath and wthPath is one selectable appearance
            // option; their names are listed further down.
            bgPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\FILES\bg";
            clkPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\FILES\clock";
            icoPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\FILES\icons";
            tmpPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\FILES\tmp";
            wdbPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\FILES\wdb";
            wthPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\FILES\weather";
            xmlPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\FILES\xml";
            mydocPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            startPath = Environment.GetFolderPath(Environment.SpecialFolder.StartMenu);
            // When the Start Menu lookup returns an empty string, the standard Windows Mobile
            // Start Menu path is used so the program scan still has a folder to walk.
            if (startPath == string.Empty) startPath = @"\Windows\Start Menu";
            homeDLL = string.Empty;
            
            rbThmXml = false;
            rbCstXml = false;
            dftWthRead = false;
            cstWthRead = false;
            // firstLoad stays true from here until the very end of the constructor, covering every
            // control change made during setup.
            firstLoad = true;
            needReset = false;
            reloadPlg = false;
            reapplyThm = false;
            clrThm = false;

            // Old keeps the values as read from the registry; New starts equal to Old and is the
            // copy the control setup below reads from.
            Old = new Vars();
            New = new Vars();
            xmlLname = new ArrayList();
            xmlLcode = new ArrayList();
            xmlCity = new ArrayList();
            xmlLoca = new ArrayList();
            xmlLand = new ArrayList();
            cstCity = new ArrayList();
            cstLoca = new ArrayList();
            cstLand = new ArrayList();
            xmlThm = new ArrayList();
            xmlBG = new ArrayList();
            xmlCLK = new ArrayList();
            xmlICO = new ArrayList();
            xmlWTH = new ArrayList();
            listOfBg = new ArrayList();
            listOfClk = new ArrayList();
            listOfIco = new ArrayList();
            listOfWth = new ArrayList();
            // The option counts start at zero; nothing in this constructor changes them.
            numOfBg = 0;
            numOfClk = 0;
            numOfIco = 0;
            numOfWth = 0;
            dlBG = new ArrayList();
            dlCLK = new ArrayList();
            dlICO = new ArrayList();
            dlWTH = new ArrayList();
            wthRegCode = string.Empty;
            wthCntryCode = string.Empty;
            
            #region THEME LAUNCHER AND TAB STRINGS
            // Each row is one built-in launcher action: display name, launcher type code, icon
            // file, and an empty fourth column. The type codes 2 to 7 equal the row index plus 2,
            // which the slot reselection below relies on when it subtracts 2 from a stored type.
            lnchHTC = new string[6,4] {
             {"Adjust Backlight", "2", "HH_LAUNCHER_32x32_backlight.png", ""},
             {"Lock Device",      "3", "HH_LAUNCHER_32x32_devicelock.png", ""},
             {"Launch Programs Folder", "4", "HH_LAUNCHER_32x32_programs.png", ""},
             {"Rotate Screen",    "5", "HH_LAUNCHER_32x32_screenrotate.png", ""},
             {"Pictures",         "6", "HH_LAUNCHER_32x32_photos.png", ""},
             {"Video",            "7", "HH_LAUNCHER_32x32_videos.png", ""}
            };
            // The position in this list gives the tab numbers used by TabSetting: 1 is Home, 2
            // Contacts, 3 Weather, 4 Launcher, 5 Music and 6 Profiles.
            tabsHTC = new ArrayList() { "Home", "Contacts", "Weather", "Launcher", "Music", "Profiles" };
            // Each row pairs a region's display name with its code; only the names are put into
            // cbWthIreg here.
            wthRegions = new string[10,2] {
             {"Africa", "AFR"},
             {"Asia", "ASI"},
             {"Arctic", "ARC"},
             {"Antarctic", "AND"},
             {"Central America and Caribbean", "CAC"},
             {"Europe", "EUR"},
             {"Middle East and Western Asia", "MEA"},
             {"North America (Non-US & Canada)", "NAM"},
             {"Oceania", "OCN"},
             {"South America", "SAM"}
            };
            // tabsA receives the tabs not named in TabSetting and tabsB the named ones in
            // TabSetting order; both are filled after the controls exist.
            tabsA = new ArrayList();
            tabsB = new ArrayList();
            allPNGs = new ArrayList();
            allPNGsPth = new ArrayList();
            dlHost = "http://www.pluginhost.example/hhc/";
            cntryName = new ArrayList();
            cntryCode = new ArrayList();
            icityName = new ArrayList();
            icityCode = new ArrayList();
            // Weather entry starts in manual mode with the data flag off.
            wthManEntry = true;
            wthDataCnn = false;
            // The 162 theme image names each begin with a backslash, so they can be appended
            // straight to a theme folder path.
            thmFiles = new string[162] { 
                "\\HH_BEZEL_fill.png",     
                "\\HH_BEZEL_highlight.png",     
                "\\HH_BEZEL_lightgrad62X44.png",     
                "\\HH_BEZEL_lightgrad78X52.png",     
                "\\HH_BEZEL_lightgrad.png",     
                "\\HH_BEZEL_lowlight.png",     
                "\\HH_FW_framefill.png",     
                "\\HH_FW_frameleft.png",     
                "\\HH_FW_frameright.png",     
                "\\HH_FW_selectedfill.png",     
                "\\HH_FW_selectedleft.png",     
                "\\HH_FW_selectedright.png",
                "\\HH_HOME_0.png",
                "\\HH_HOME_1.png",
                "\\HH_HOME_2.png",
                "\\HH_HOME_3.png",
                "\\HH_HOME_4.png",
                "\\HH_HOME_5.png",
                "\\HH_HOME_6.png",
                "\\HH_HOME_7.png",
                "\\HH_HOME_8.png",
                "\\HH_HOME_9.png",
                "\\HH_HOME_alarmoff.png",
                "\\HH_HOME_alarmon.png",
                "\\HH_HOME_am.png",
                "\\HH_HOME_colon.png",
                "\\HH_HOME_off.png",
                "\\HH_HOME_pm.png",
                "\\HH_HOME_seperator.png",
                "\\HH_FW_iconhome.png",
                "\\HH_FW_iconhomeselected.png",
                "\\HH_FW_iconlauncher.png",
                "\\HH_FW_iconlauncherselected.png",
                "\\HH_FW_iconmusic.png",
                "\\HH_FW_iconmusicselected.png",
                "\\HH_FW_iconpeople.png",
                "\\HH_FW_iconpeopleselected.png",
                "\\HH_FW_iconringsound_off.png",
                "\\HH_FW_iconringsound_on.png",
                "\\HH_FW_iconweather.png",
                "\\HH_FW_iconweatherselected.png",
                "\\HH_HOME_calls.png",
                "\\HH_HOME_mail.png",
                "\\HH_HOME_messaging.png",
                "\\HH_LAUNCHER_32x32_backlight.png",
                "\\HH_LAUNCHER_32x32_browser.png",
                "\\HH_LAUNCHER_32x32_calendar.png",
                "\\HH_LAUNCHER_32x32_comm.png",
                "\\HH_LAUNCHER_32x32_devicelock.png",
                "\\HH_LAUNCHER_32x32_email.png",
                "\\HH_LAUNCHER_32x32_photos.png",
                "\\HH_LAUNCHER_32x32_programs.png",
                "\\HH_LAUNCHER_32x32_screenrotate.png",
                "\\HH_LAUNCHER_32x32_tasks.png",
                "\\HH_LAUNCHER_32x32_videos.png",
                "\\HH_LAUNCHER_add.png",
                "\\HH_LAUNCHER_back.png",
                "\\HH_LAUNCHER_delete.png",
                "\\HH_LAUNCHER_deletemode.png",
                "\\HH_LAUNCHER_deletemodedisabled.png",
                "\\HH_MUSIC_ff.png",
                "\\HH_MUSIC_ffdisabled.png",
                "\\HH_MUSIC_mute.png",
                "\\HH_MUSIC_pause.png",
                "\\HH_MUSIC_play.png",
                "\\HH_MUSIC_playdisabled.png",
                "\\HH_MUSIC_progressbackground.png",
                "\\HH_MUSIC_progressfill.png",
                "\\HH_MUSIC_rw.png",
                "\\HH_MUSIC_rwdisabled.png",
                "\\HH_MUSIC_volume.png",
                "\\HH_PROFILE_32x32_auto.png",
                "\\HH_PROFILE_32x32_auto_off.png",
                "\\HH_PROFILE_32x32_mute.png",
                "\\HH_PROFILE_32x32_mute_off.png",
                "\\HH_PROFILE_32x32_sound.png",
                "\\HH_PROFILE_32x32_sound_off.png",
                "\\HH_PROFILE_32x32_vibrate.png",
                "\\HH_PROFILE_32x32_vibrate_off.png",
                "\\HH_WEATHER_01.png",
                "\\HH_WEATHER_01small.png",
                "\\HH_WEATHER_02.png",
                "\\HH_WEATHER_02small.png",
                "\\HH_WEATHER_03.png",
                "\\HH_WEATHER_03small.png",
                "\\HH_WEATHER_04.png",
                "\\HH_WEATHER_04small.png",
                "\\HH_WEATHER_05.png",
                "\\HH_WEATHER_05small.png",
                "\\HH_WEATHER_06.png",
                "\\HH_WEATHER_06small.png",
                "\\HH_WEATHER_07.png",
                "\\HH_WEATHER_07small.png",
                "\\HH_WEATHER_08.png",
                "\\HH_WEATHER_08small.png",
                "\\HH_WEATHER_11.png",
                "\\HH_WEATHER_11small.png",
                "\\HH_WEATHER_12.png",
                "\\HH_WEATHER_12small.png",
                "\\HH_WEATHER_13.png",
                "\\HH_WEATHER_13small.png",
                "\\HH_WEATHER_14.png",
                "\\HH_WEATHER_14small.png",
                "\\HH_WEATHER_15.png",
                "\\HH_WEATHER_15small.png",
                "\\HH_WEATHER_16.png",
                "\\HH_WEATHER_16small.png",
                "\\HH_WEATHER_17.png",
                "\\HH_WEATHER_17small.png",
                "\\HH_WEATHER_18.png",
                "\\HH_WEATHER_18small.png",
                "\\HH_WEATHER_19.png",
                "\\HH_WEATHER_19small.png",
                "\\HH_WEATHER_20.png",
                "\\HH_WEATHER_20small.png",
                "\\HH_WEATHER_21.png",
                "\\HH_WEATHER_21small.png",
                "\\HH_WEATHER_22.png",
                "\\HH_WEATHER_22small.png",
                "\\HH_WEATHER_23.png",
                "\\HH_WEATHER_23small.png",
                "\\HH_WEATHER_24.png",
                "\\HH_WEATHER_24small.png",
                "\\HH_WEATHER_25.png",
                "\\HH_WEATHER_25small.png",
                "\\HH_WEATHER_26.png",
                "\\HH_WEATHER_26small.png",
                "\\HH_WEATHER_29.png",
                "\\HH_WEATHER_29small.png",
                "\\HH_WEATHER_30.png",
                "\\HH_WEATHER_30small.png",
                "\\HH_WEATHER_31.png",
                "\\HH_WEATHER_31small.png",
                "\\HH_WEATHER_32.png",
                "\\HH_WEATHER_32small.png",
                "\\HH_WEATHER_33.png",
                "\\HH_WEATHER_33small.png",
                "\\HH_WEATHER_34.png",
                "\\HH_WEATHER_34small.png",
                "\\HH_WEATHER_35.png",
                "\\HH_WEATHER_35small.png",
                "\\HH_WEATHER_36.png",
                "\\HH_WEATHER_36small.png",
                "\\HH_WEATHER_37.png",
                "\\HH_WEATHER_37small.png",
                "\\HH_WEATHER_38.png",
                "\\HH_WEATHER_38small.png",
                "\\HH_WEATHER_39.png",
                "\\HH_WEATHER_39small.png",
                "\\HH_WEATHER_40.png",
                "\\HH_WEATHER_40small.png",
                "\\HH_WEATHER_41.png",
                "\\HH_WEATHER_41small.png",
                "\\HH_WEATHER_42.png",
                "\\HH_WEATHER_42small.png",
                "\\HH_WEATHER_43.png",
                "\\HH_WEATHER_43small.png",
                "\\HH_WEATHER_44.png",
                "\\HH_WEATHER_44small.png",
                "\\HH_WEATHER_leftarrow.png",
                "\\HH_WEATHER_Refresh_Icon.png",
                "\\HH_WEATHER_rightarrow.png"
            };
            #endregion

            // install pending appearance packages
            if (Directory.Exists(tmpPath + @"\install"))
            {
                // Packages left in tmp\install are unpacked before the appearance folders are
                // listed, so options they add appear in this session's lists.
                MessageBox.Show("Please wait while the appearance packages are unpacked, this may take a while.", "Finish Installation");
                using (new CWaitCursor())
                {
                    // Overwrite.Always replaces existing files without asking, so the null
                    // confirmation delegate is never consulted.
                    FastZip fZip = new FastZip();
                    FastZip.ConfirmOverwriteDelegate fileOverwrite = null;
                    string[] zPathA = Directory.GetFiles(tmpPath + @"\install");
                    foreach (string zPath in zPathA)
                    {
                        // Every zip is extracted into the program folder, so entry paths inside
                        // each package are relative to that folder.
                        fZip.ExtractZip(zPath, currPath, FastZip.Overwrite.Always, fileOverwrite, "", "", false);
                    }
                    // Deleting the install folder recursively afterwards means the packages are
                    // unpacked once; on the next start the Directory.Exists check is false and
                    // this block is skipped.
                    Directory.Delete(tmpPath + @"\install", true);
                }
                MessageBox.Show("Installation complete.  Press OK to continue.", "Installation Complete"); 
            }

            // remove "FirstRun" value from registry
            RegistryKey skWrite = Registry.LocalMachine.OpenSubKey(skHHC, true);
            // A FirstRun value acts as a one-time marker: the notice is shown and the value is
            // deleted, so later starts skip the message.
            string zFirst = Read(skHHC, "FirstRun");
            if (zFirst != null)
            {
                MessageBox.Show("This program assumes you have an English version of the HTC Home Plugin with no modifications.\n\nIf you have, you will have to change some settings to get everything to display properly or you may optionally re-install your plugin.", "First Time Message", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                skWrite.DeleteValue("FirstRun");
            }
            skWrite.Close();
            
            // read os version
            OperatingSystem OSV = Environment.OSVersion;
            // fullOSVer is the full version text shown in lblVerOS at the end.
            fullOSVer = OSV.Version.ToString();
            WMmaj = OSV.Version.Major;
            WMmin = OSV.Version.Minor;
            // Kill ends the process at once, so no later step of the constructor runs for an OS
            // major version below 5.
            if (WMmaj < 5)
            {
                MessageBox.Show("You are not running a compatible Window Mobile version, press OK to exit");
                Process.GetCurrentProcess().Kill();
            }
            // OS 5.2 maps to WMver "6" and 5.0 or 5.1 to "5"; WMver picks the plugin package name,
            // for example HomePluginWM6.zip.
            if (WMmaj == 5 && WMmin >= 2)
            {
                WMver = "6";
            }
            else if (WMmaj == 5 && WMmin < 2)
            {
                WMver = "5";
            }

            // check for HTC Home plugin installed
            homeDLL = Read(skHTCToday, "DLL");
            // Absence of the DLL value means the plugin is treated as not installed.
            if (homeDLL == null)
            {
                DialogResult dlgPlug = MessageBox.Show("You must have the HTC Home plugin installed.  Would you like to download and install it now?", "Download Plugin?", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                if (dlgPlug == DialogResult.Yes)
                {
                    try
                    {
                        HttpWebResponse httpResponse = null;
                        try
                        {
                            using (new CWaitCursor())
                            {
                                // The download name follows WMver, so OS version 5.2 requests
                                // repo/files/HomePluginWM6.zip under dlHost.
                                HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(dlHost + "repo/files/HomePluginWM" + WMver + ".zip");
                                // Timeout is in milliseconds, so the request waits up to 20
                                // seconds for a response.
                                httpRequest.Timeout = 20000;
                                httpRequest.AllowWriteStreamBuffering = false;
                                httpResponse = (HttpWebResponse)httpRequest.GetResponse();
                                Stream stream = httpResponse.GetResponseStream();
                                FileStream fStream = new FileStream(tmpPath + @"\HomePluginWM" + WMver + ".zip", FileMode.Create);
                                // The response is copied in 256-byte chunks; Stream.Read returns 0
                                // at the end of the stream, which ends the loop.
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

                                FastZip fZip = new FastZip();
                                FastZip.ConfirmOverwriteDelegate fileOverwrite = null;
                                // The zip goes into tmpPath and is deleted right after; the next
                                // step installs the cab of the same base name from tmpPath.
                                fZip.ExtractZip(tmpPath + @"\HomePluginWM" + WMver + ".zip", tmpPath, FastZip.Overwrite.Always, fileOverwrite, "", "", false);
                                File.Delete(tmpPath + @"\HomePluginWM" + WMver + ".zip");
                            }
                            Process exec = new Process();
                            exec.EnableRaisingEvents = false;
                            exec.StartInfo.FileName = @"\Windows\wceload.exe";
                            // /nodelete keeps wceload from removing the cab after installing it;
                            // the code deletes it itself once the installer has exited.
                            exec.StartInfo.Arguments = "/nodelete \"" + tmpPath + @"\HomePluginWM" + WMver + ".cab\"";
                            exec.Start();
                            // Waiting for the installer to exit ensures the registry check below
                            // sees the result of the install.
                            exec.WaitForExit();
                            File.Delete(tmpPath + @"\HomePluginWM" + WMver + ".cab");

                            // After a fresh plugin install every theme part is recorded as
                            // "Original" and the weather database as "Default", so the values read
                            // below describe an unmodified plugin.
                            RegistryKey skSetWth = Registry.LocalMachine.OpenSubKey(skHHCThm, true);
                            skSetWth.SetValue("Name", "Original");
                            skSetWth.SetValue("BG", "Original");
                            skSetWth.SetValue("CLK", "Original");
                            skSetWth.SetValue("ICO", "Original");
                            skSetWth.SetValue("WTH", "Original");
                            skSetWth.Close();
                            skSetWth = Registry.LocalMachine.OpenSubKey(skHHC, true);
                            skSetWth.SetValue("WeatherDB", "Default");
                            skSetWth.Close();
                            // The DLL value is read again to confirm the installer registered the
                            // plugin; if it is still missing the program ends.
                            homeDLL = Read(skHTCToday, "DLL");
                            if (homeDLL == null)
                            {
                                MessageBox.Show("Plugin was not installed.  Please report this error.", "Plugin Not Found", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                Process.GetCurrentProcess().Kill();
                            }
                        }
                        catch (Exception) 
                        { 
                            // The response is closed here because an exception thrown mid-download
                            // skips the Close call in the try block.
                            if (httpResponse != null) 
                            {
                                httpResponse.Close();
                            }
                            MessageBox.Show("Plugin was not installed.  Please report this error.", "Plugin Not Found", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                            Process.GetCurrentProcess().Kill();
                        }
                    }
                    catch { }
                }
                else
                {
                    // Declining the download ends the program, since the rest of the constructor
                    // needs the plugin's registry keys.
                    MessageBox.Show("You must have the HTC Home plugin installed.  The program will now exit.", "Plugin not found", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    Process.GetCurrentProcess().Kill();
                }
            }

            // get home plugin version
            string HPverDots = Read(skHTCVer, "HTCHome");
            if (HPverDots != null && HPverDots != string.Empty)
            {
                // The version value is split on underscores, for example "2_5_1234" gives
                // fullHPVer "2.5 Build 1234" and HPver 2; at least three parts are needed.
                string[] zHPver = HPverDots.Split('_');
                fullHPVer = zHPver[0] + "." + zHPver[1] + " Build " + zHPver[2];
                HPver = int.Parse(zHPver[0]);
                if (HPver >= 2)
                {
                    // Plugin version 2 and later keep quick dial contacts under this key, one
                    // subkey per slot, which the quick dial loop below reads.
                    skHTCQd = @"SOFTWARE\HTC\Contacts";
                }
            }
            else
            {
                // When no version is found, HPver is not assigned here, and the quick dial loop
                // below takes its older layout branch.
                MessageBox.Show("Cannot detect Home plugin version, defaulting to v1.5 settings", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }

            // variable setup
                // enabled / hidden
                Old.TdyOn = Read(skHTCToday, "Enabled");
                // Enabled is read before the wait cursor appears; every other setting is read
                // inside it.
                New.TdyOn = Old.TdyOn;

            // This using block stays open until just before the constructor's last brace, so the
            // wait cursor covers the reads, InitializeComponent, ReadLang, ReadThm and all control
            // setup.
            using (new CWaitCursor())
            {
                // today items
                Old.TdyDLL = Read(skHTCToday, "DLL");
                New.TdyDLL = Old.TdyDLL;
                Old.TdyType = Read(skHTCToday, "Type");
                New.TdyType = Old.TdyType;

                // applauncher & quickdial
                for (int i = 0; i < 9; i++)
                {
                    // Nine launcher slots, 0 to 8, are read, each from its own numbered subkey
                    // with Path, Type, DispName and IconPath values.
                    string skAppLnchI = skHTCLnch + i.ToString();
                    Old.AppPath[i] = Read(skAppLnchI, "Path");
                    New.AppPath[i] = Old.AppPath[i];
                    Old.AppType[i] = Read(skAppLnchI, "Type");
                    New.AppType[i] = Old.AppType[i];
                    Old.AppDispName[i] = Read(skAppLnchI, "DispName");
                    New.AppDispName[i] = Old.AppDispName[i];
                    Old.AppIconPath[i] = Read(skAppLnchI, "IconPath");
                    New.AppIconPath[i] = Old.AppIconPath[i];
                }

                // safeguard for custom icons being destroyed by other apps changing icon path
                for (int i = 0; i < 9; i++)
                {
                    try
                    {
                        // A stored custom icon overrides only New.AppIconPath while Old keeps the
                        // launcher's own value, so the two differ and the stored icon takes
                        // precedence over any change another program made to the launcher.
                        string zCusIco = Read(skHHCIcons, i.ToString());
                        if (zCusIco != null)
                        {
                            Old.CustomIcon[i] = zCusIco;
                            New.CustomIcon[i] = Old.CustomIcon[i];
                            New.AppIconPath[i] = New.CustomIcon[i];
                        }
                        else
                        {
                            // Slots without a stored icon get an empty string rather than null in
                            // both copies.
                            Old.CustomIcon[i] = string.Empty;
                            New.CustomIcon[i] = string.Empty;
                        }
                    }
                    catch { }
                }

                // quickup
                for (int i = 0; i < 9; i++)
                {
                    // Version 2 and later read OID, PHONE and PHONETYPE from subkey i; older
                    // versions read one value named by the slot number and leave Cntct1 and Cntct2
                    // unset.
                    if (HPver >= 2)
                    {
                        Old.Cntct[i] = Read(skHTCQd + @"\" + i.ToString(), "OID");
                        New.Cntct[i] = Old.Cntct[i];
                        Old.Cntct1[i] = Read(skHTCQd + @"\" + i.ToString(), "PHONE");
                        New.Cntct1[i] = Old.Cntct1[i];
                        Old.Cntct2[i] = Read(skHTCQd + @"\" + i.ToString(), "PHONETYPE");
                        New.Cntct2[i] = Old.Cntct2[i];
                    }
                    else {
                        Old.Cntct[i] = Read(skHTCQd, i.ToString());
                        New.Cntct[i] = Old.Cntct[i];
                    }
                }

                // misc. options
                Old.MusicP = Read(skHTCMp, "MusicPlayer");
                New.MusicP = Old.MusicP;
                Old.WthAutoDL = Read(skHTCWth, "AutoDownload");
                New.WthAutoDL = Old.WthAutoDL;
                Old.WthRoamDL = Read(skHTCWth, "RoamDownload");
                New.WthRoamDL = Old.WthRoamDL;
                Old.WthLoca = Read(skHTCWth, "Location");
                New.WthLoca = Old.WthLoca;
                Old.WthLocaCd = Read(skHTCWth, "LocationCode");
                New.WthLocaCd = Old.WthLocaCd;
                Old.WthCelsius = Read(skHTCWth, "Celsius");
                New.WthCelsius = Old.WthCelsius;
                Old.ShowTclk = Read(skMSShell, "ShowTitleBarClock");
                New.ShowTclk = Old.ShowTclk;

                // customization settings
                Old.BkupPath = Read(skHHC, "BackupPath");
                New.BkupPath = Old.BkupPath;
                Old.LangCode = Read(skHHC, "LangCode");
                New.LangCode = Old.LangCode;
                Old.LangCodeHP = Read(skHHC, "LangCodeHP");
                New.LangCodeHP = Old.LangCodeHP;
                Old.WthDBSel = Read(skHHC, "WeatherDB");
                New.WthDBSel = Old.WthDBSel;
                Old.ThmName = Read(skHHCThm, "Name");
                New.ThmName = Old.ThmName;
                Old.ThmBG = Read(skHHCThm, "BG");
                New.ThmBG = Old.ThmBG;
                Old.ThmCLK = Read(skHHCThm, "CLK");
                New.ThmCLK = Old.ThmCLK;
                Old.ThmICO = Read(skHHCThm, "ICO");
                New.ThmICO = Old.ThmICO;
                Old.ThmWTH = Read(skHHCThm, "WTH");
                New.ThmWTH = Old.ThmWTH;
                Old.TabSet = Read(skHTCHome, "TabSetting");
                New.TabSet = Old.TabSet;
                // A missing tab order is written as "1,2,3,4,5,6", every tab in tabsHTC order,
                // then read back so Old and New hold exactly what the registry now contains.
                if (Old.TabSet == null)
                {
                    RegistryKey skTabSet = Registry.LocalMachine.OpenSubKey(skHTCHome, true);
                    skTabSet.SetValue("TabSetting", "1,2,3,4,5,6");
                    skTabSet.Close();
                    Old.TabSet = Read(skHTCHome, "TabSetting");
                    New.TabSet = Old.TabSet;
                    MessageBox.Show("No tab order setting was found.\n\nA default order was added, however it's possible this option will not work for you.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }

                // populate programs combo boxes
                allPgms = new ArrayList();
                // allPgms is created just before the walk so the FileEvent handler has a fresh
                // list; only .exe and .lnk files match the pattern.
                ScanDirectory scanDirectory = new ScanDirectory();
                scanDirectory.SearchPattern = "*.exe;*.lnk";
                scanDirectory.FileEvent += new ScanDirectory.FileEventHandler(scanDirectory_FileEvent);
                scanDirectory.WalkDirectory(startPath);
                // The count is taken once after the walk and reused for the combo filling; the
                // later Sort does not change it.
                int allPgmsCount = allPgms.Count;

                // populate lists of theme files
                // BG
                string[] strCurBGDirA = Directory.GetDirectories(bgPath);
                foreach (string strCurBGDir in strCurBGDirA)
                {
                    string strCurBG = AprTitle(strCurBGDir);
                    listOfBg.Add(strCurBG);
                }

                //CLK
                string[] strCurCLKDirA = Directory.GetDirectories(clkPath);
                foreach (string strCurCLKDir in strCurCLKDirA)
                {
                    string strCurCLK = AprTitle(strCurCLKDir);
                    listOfClk.Add(strCurCLK);
                }

                //ICO
                string[] strCurICODirA = Directory.GetDirectories(icoPath);
                foreach (string strCurICODir in strCurICODirA)
                {
                    string strCurICO = AprTitle(strCurICODir);
                    listOfIco.Add(strCurICO);
                }

                //WTH
                string[] strCurWTHDirA = Directory.GetDirectories(wthPath);
                foreach (string strCurWTHDir in strCurWTHDirA)
                {
                    string strCurWTH = AprTitle(strCurWTHDir);
                    listOfWth.Add(strCurWTH);
                }

                // When an \HTCHome folder exists it replaces \Windows as the plugin path shown in
                // lblPthHP.
                if (Directory.Exists(@"\HTCHome"))
                {
                    homePath = @"\HTCHome";
                }

                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();

            // ReadLang and ReadThm run only after the controls exist, and before the controls
            // below are set from New.
            ReadLang();
            ReadThm();

            // populate tab lists
            try
            {
                // With a TabSetting of "3,1", tabsB becomes Weather, Home and tabsA keeps
                // Contacts, Launcher, Music, Profiles. A number outside 1 to 6 or a non-number
                // throws, and the empty catch leaves the lists partly filled.
                string[] tabsPost = New.TabSet.Split(',');
                foreach (string strTabs in tabsHTC)
                {
                    tabsA.Add(strTabs);
                }
                foreach (string tabPost in tabsPost)
                {
                    tabsB.Add(tabsHTC[int.Parse(tabPost) - 1]);
                    tabsA.Remove(tabsHTC[int.Parse(tabPost) - 1]);
                }
                int tabsACount = tabsA.Count;
                int tabsBCount = tabsB.Count;
                // An empty side disables the two buttons that move tabs out of it, since there is
                // nothing to move.
                if (tabsACount > 0)
                {
                    for (int i = 0; i < tabsACount; i++)
                    {
                        lbTabsA.Items.Add(tabsA[i]);
                    }
                }
                else
                {
                    btnMvAllB.Enabled = false;
                    btnMvTabB.Enabled = false;
                }
                if (tabsBCount > 0)
                {
                    for (int i = 0; i < tabsBCount; i++)
                    {
                        lbTabsB.Items.Add(tabsB[i]);
                    }
                }
                else
                {
                    btnMvAllA.Enabled = false;
                    btnMvTabA.Enabled = false;
                }
            }
            catch { }

            // reselect theme and programs
            for (int i = 0; i < 6; i++)
            {
                cbApp0.Items.Add(lnchHTC[i, 0]);
                cbApp1.Items.Add(lnchHTC[i, 0]);
                cbApp2.Items.Add(lnchHTC[i, 0]);
                cbApp3.Items.Add(lnchHTC[i, 0]);
                cbApp4.Items.Add(lnchHTC[i, 0]);
                cbApp5.Items.Add(lnchHTC[i, 0]);
                cbApp6.Items.Add(lnchHTC[i, 0]);
                cbApp7.Items.Add(lnchHTC[i, 0]);
                cbApp8.Items.Add(lnchHTC[i, 0]);
            }
            // Sorting before filling puts the programs in alphabetical order in every combo.
            allPgms.Sort();
            for (int i = 0; i < allPgmsCount; i++)
            {
                // The same FileName call formats each saved program path further down, so a
                // reselected program's text matches an item here.
                string strPgms = FileName(allPgms[i].ToString(), true, false);
                cbApp0.Items.Add(strPgms);
                cbApp1.Items.Add(strPgms);
                cbApp2.Items.Add(strPgms);
                cbApp3.Items.Add(strPgms);
                cbApp4.Items.Add(strPgms);
                cbApp5.Items.Add(strPgms);
                cbApp6.Items.Add(strPgms);
                cbApp7.Items.Add(strPgms);
                cbApp8.Items.Add(strPgms);
            }

            // weather regions combo box
            for (int i = 0; i < 10; i++)
            {
                // The loop runs over all ten rows of wthRegions and adds only the display names.
                cbWthIreg.Items.Add(wthRegions[i, 0]);
            }

            // finish themes tab
            PopApr();
            // These texts are set after PopApr has filled the appearance lists.
            cbAprBG.Text = New.ThmBG;
            cbAprClk.Text = New.ThmCLK;
            cbAprIco.Text = New.ThmICO;
            cbAprWth.Text = New.ThmWTH;
            lbAprThm.SelectedItem = New.ThmName;
            // clrThm becomes true only after the theme list selection has been restored.
            clrThm = true;
            // Restore All is enabled only when the saved backup folder exists; a missing or empty
            // path leaves it disabled.
            if (Directory.Exists(New.BkupPath))
            {
                btnRstAll.Enabled = true;
            }

            // reselect misc
            if (string.CompareOrdinal(New.MusicP, "2") == 0)
            {
                rbHopMusic2.Checked = true;
            }
            else
            {
                rbHopMusic1.Checked = true;
            }
            // CompareOrdinal accepts null, and null sorts before any string, so a missing value
            // falls to the else branch and the box is unchecked.
            if (string.CompareOrdinal(New.ShowTclk, "1") == 0)
            {
                chbShowTclk.Checked = true;
            }
            else
            { 
                chbShowTclk.Checked = false;
            }
            // Only a Today item Type of exactly "5" checks chbHopTlock.
            if (string.CompareOrdinal(New.TdyType, "5") == 0)
            {
                chbHopTlock.Checked = true;
            }
            else
            {
                chbHopTlock.Checked = false;
            }
            // Only an exact "0" selects Fahrenheit; any other value, including a missing one,
            // shows Celsius.
            if (New.WthCelsius == "0")
            {
                cbWthTmp.Text = "Fahrenheit";
            }
            else
            { 
                cbWthTmp.Text = "Celsius";
            }
            // A missing value or "0" leaves automatic download unchecked; any other value checks
            // it.
            if (New.WthAutoDL == "0" || New.WthAutoDL == null)
            {
                chbWthAutoDL.Checked = false;
            }
            else
            {
                chbWthAutoDL.Checked = true;
            }
            // Roaming download follows the same rule: missing or "0" is off, anything else is on.
            if (New.WthRoamDL == "0" || New.WthRoamDL == null)
            {
                chbWthRoamDL.Checked = false;
            }
            else
            {
                chbWthRoamDL.Checked = true;
            }
            try
            {
                // A type above 1 is a built-in action whose lnchHTC row is the type minus 2, so
                // "4" selects row 2, "Launch Programs Folder". Type 0 or 1 shows the program file
                // name from AppPath. A missing or non-numeric type, or one past row 5, throws and
                // leaves the combo text unset.
                if (int.Parse(New.AppType[0]) > 1)
                {
                    cbApp0.Text = lnchHTC[int.Parse(New.AppType[0]) - 2, 0];
                }
                else
                {
                    cbApp0.Text = FileName(New.AppPath[0], true, false);
                }
            }
            catch { }
            // Each slot has its own try block, so a bad value in one slot does not stop the
            // remaining slots from being reselected.
            try
            {
                if (int.Parse(New.AppType[1]) > 1)
                {
                    cbApp1.Text = lnchHTC[int.Parse(New.AppType[1]) - 2, 0];
                }
                else
                {
                    cbApp1.Text = FileName(New.AppPath[1], true, false);
                }
            }
            catch { }
            try
            {
                if (int.Parse(New.AppType[2]) > 1)
                {
                    cbApp2.Text = lnchHTC[int.Parse(New.AppType[2]) - 2, 0];
                }
                else
                {
                    cbApp2.Text = FileName(New.AppPath[2], true, false);
                }
            }
            catch { }
            try
            {
                if (int.Parse(New.AppType[3]) > 1)
                {
                    cbApp3.Text = lnchHTC[int.Parse(New.AppType[3]) - 2, 0];
                }
                else
                {
                    cbApp3.Text = FileName(New.AppPath[3], true, false);
                }
            }
            catch { }
            try
            {
                if (int.Parse(New.AppType[4]) > 1)
                {
                    cbApp4.Text = lnchHTC[int.Parse(New.AppType[4]) - 2, 0];
                }
                else
                {
                    cbApp4.Text = FileName(New.AppPath[4], true, false);
                }
            }
            catch { }
            try
            {
                if (int.Parse(New.AppType[5]) > 1)
                {
                    cbApp5.Text = lnchHTC[int.Parse(New.AppType[5]) - 2, 0];
                }
                else
                {
                    cbApp5.Text = FileName(New.AppPath[5], true, false);
                }
            }
            catch { }
            try
            {
                if (int.Parse(New.AppType[6]) > 1)
                {
                    cbApp6.Text = lnchHTC[int.Parse(New.AppType[6]) - 2, 0];
                }
                else
                {
                    cbApp6.Text = FileName(New.AppPath[6], true, false);
                }
            }
            catch { }
            try
            {
                if (int.Parse(New.AppType[7]) > 1)
                {
                    cbApp7.Text = lnchHTC[int.Parse(New.AppType[7]) - 2, 0];
                }
                else
                {
                    cbApp7.Text = FileName(New.AppPath[7], true, false);
                }
            }
            catch { }
            try
            {
                if (int.Parse(New.AppType[8]) > 1)
                {
                    cbApp8.Text = lnchHTC[int.Parse(New.AppType[8]) - 2, 0];
                }
                else
                {
                    cbApp8.Text = FileName(New.AppPath[8], true, false);
                }
            }
            catch { }
            // With the Default weather database selected, the add, delete and edit city buttons
            // are disabled.
            cbWthDB.Text = New.WthDBSel;
            if (New.WthDBSel == "Default")
            {
                btnAddCity.Enabled = false;
                btnDelCity.Enabled = false;
                btnEditCity.Enabled = false;
            }
            cbWthCity.SelectedItem = New.WthLoca;
            // The backup path box and language selection show the values read from the
            // customizer's own key.
            txtBkPath.Text = New.BkupPath;
            cbLang.SelectedItem = New.LangCodeHP;

            // hide hphone features
            if (HPver == 1)
            {
                // For plugin version 1 the nine icon pickers and previews are hidden and each slot
                // combo is widened to 193 to take the freed space.
                btnIcoSel0.Visible = false;
                btnIcoSel1.Visible = false;
                btnIcoSel2.Visible = false;
                btnIcoSel3.Visible = false;
                btnIcoSel4.Visible = false;
                btnIcoSel5.Visible = false;
                btnIcoSel6.Visible = false;
                btnIcoSel7.Visible = false;
                btnIcoSel8.Visible = false;
                pbAppIco0.Visible = false;
                pbAppIco1.Visible = false;
                pbAppIco2.Visible = false;
                pbAppIco3.Visible = false;
                pbAppIco4.Visible = false;
                pbAppIco5.Visible = false;
                pbAppIco6.Visible = false;
                pbAppIco7.Visible = false;
                pbAppIco8.Visible = false;
                cbApp0.Width = 193;
                cbApp1.Width = 193;
                cbApp2.Width = 193;
                cbApp3.Width = 193;
                cbApp4.Width = 193;
                cbApp5.Width = 193;
                cbApp6.Width = 193;
                cbApp7.Width = 193;
                cbApp8.Width = 193;
                // The leading spaces in this text are part of the label as shown to the user.
                lblLnchMesg.Text = "     Select an application from the dropdown boxes below.";
            }
            // The plugin path, OS version and plugin version labels are filled last, from values
            // worked out earlier in the constructor.
            lblPthHP.Text = homePath;
            lblVerOS.Text = fullOSVer;
            lblVerHP.Text = fullHPVer;
            
            // done loading
            firstLoad = false;
            // end using cwaitcur
            }
        }
    }
}
