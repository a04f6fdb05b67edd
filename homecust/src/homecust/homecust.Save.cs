/*
 * Writes the settings edited in this form back to the device registry and theme files, and fills
 * several of the form's lists. Two setting sets, New and Old, are compared field by field in
 * menuItem1_Click, and most groups are written only where they differ. Each write raises either
 * reloadPlg, which disables the Enabled value under skHTCToday, broadcasts WM_WININICHANGE, copies
 * theme files and re-enables it, or needReset, which ends in an offer to call SoftReset. The
 * selection and check handlers further down only record choices into New, so nothing reaches the
 * registry until the Apply and Save menu item is confirmed. PopApr and PopDl refill combo and list
 * boxes from sorted lists.
 */
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using ICSharpCode.SharpZipLib.Zip;
using ExplorerDIR;
using Common;


namespace homecust
{
	public partial class homecust : Form
	{
		/// <summary>
		/// Rebuilds the four appearance combo boxes from listOfBg, listOfClk, listOfIco and
		/// listOfWth, then tries to reselect the component names held in New. Each box is cleared
		/// first, so calling this again after the lists change gives no duplicate entries.
		/// </summary>
		public void PopApr()
		{
            cbAprBG.Items.Clear();
            cbAprClk.Items.Clear();
            cbAprIco.Items.Clear();
            cbAprWth.Items.Clear();

            // Sort works in place, so the shared lists keep this order afterwards and each box
            // index matches the same index in its list.
            listOfBg.Sort();
            listOfClk.Sort();
            listOfIco.Sort();
            listOfWth.Sort();
            
            // The numOf fields are refreshed from the sorted lists on every call, so they always
            // match the counts just added to the boxes.
            numOfBg = listOfBg.Count;
            numOfClk = listOfClk.Count;
            numOfIco = listOfIco.Count;
            numOfWth = listOfWth.Count;

            // With zero items nothing is added and the box stays empty after the Clear above.
            if (numOfBg>0){
                for (int i = 0; i < numOfBg; i++) {
                    // The cast requires every element to be a string; any other element type
                    // throws InvalidCastException here.
                    cbAprBG.Items.Add((string)listOfBg[i]);
                }
            }
            if (numOfClk>0){
                for (int i = 0; i < numOfClk; i++) {
                    cbAprClk.Items.Add((string)listOfClk[i]);
                }
            }
            if (numOfIco>0){
                for (int i = 0; i < numOfIco; i++) {
                    cbAprIco.Items.Add((string)listOfIco[i]);
                }
            }
            if (numOfWth>0){
                for (int i = 0; i < numOfWth; i++){
                    cbAprWth.Items.Add((string)listOfWth[i]);
                }
            }

            // Any exception from assigning SelectedItem leaves the box with no selection rather
            // than aborting the fill of the remaining boxes.
            try {
                cbAprBG.SelectedItem = New.ThmBG;
            } catch {
                cbAprBG.SelectedIndex = -1;
            }
            try {
                cbAprClk.SelectedItem = New.ThmCLK;
            } catch {
                cbAprClk.SelectedIndex = -1;
            }
            try {
                cbAprIco.SelectedItem = New.ThmICO;
            } catch {
                cbAprIco.SelectedIndex = -1;
            }
            try {
                cbAprWth.SelectedItem = New.ThmWTH;
            } catch {
                cbAprWth.SelectedIndex = -1;
            }

        }

		/// <summary>
		/// Fills lbDlSets from one of four download lists, chosen by the exact text of cbAprType;
		/// for example "Clocks" with three names in dlCLK gives three sorted entries. Any other
		/// text leaves the list box as it was, not cleared, and only the button states below are
		/// recalculated.
		/// </summary>
		public void PopDl()
		{
			if (cbAprType.Text == "Backgrounds"){
				lbDlSets.Items.Clear();
                dlBG.Sort();
                int numOfItems = dlBG.Count;
				for (int i=0;i<numOfItems;i++) {
					lbDlSets.Items.Add((string)dlBG[i]);
				}	
			} else if (cbAprType.Text == "Clocks") {
				lbDlSets.Items.Clear();
                dlCLK.Sort();
                int numOfItems = dlCLK.Count;
				for (int i=0;i<numOfItems;i++){
                    lbDlSets.Items.Add((string)dlCLK[i]);
				}
			} else if (cbAprType.Text == "Icons") {
				lbDlSets.Items.Clear();
                dlICO.Sort();
                int numOfItems = dlICO.Count;
				for (int i=0;i<numOfItems;i++) {
                    lbDlSets.Items.Add((string)dlICO[i]);
				}
			} else if (cbAprType.Text == "Weather Icons") {
				lbDlSets.Items.Clear();
                dlWTH.Sort();
                int numOfItems = dlWTH.Count;
				for (int i=0;i<numOfItems;i++) {
                    lbDlSets.Items.Add((string)dlWTH[i]);
				}
			}
			// btnDlOne is only ever disabled here; after Clear in any of the four branches
			// SelectedIndex is -1, so it is always disabled after a refill.
			if (lbDlSets.SelectedIndex == -1) {
				btnDlOne.Enabled = false;
			}
			// btnDlAll follows the item count: enabled when at least one set is listed, disabled
			// when the list is empty.
			if (lbDlSets.Items.Count < 1) {
				btnDlAll.Enabled = false;
			} else {
				btnDlAll.Enabled = true;
			}	
		}

        /// <summary>
        /// Apply and Save handler: after a Yes, writes each changed setting group to the registry,
        /// rewrites the theme and custom city files when their flags are set, applies the theme and
        /// language, then exits the application. Every key opened with OpenSubKey must already
        /// exist, because a missing key returns null and the following SetValue or Close throws.
        /// </summary>
        private void menuItem1_Click(object sender, System.EventArgs e)
		{
            DialogResult result;
            // Button1, Yes, is the default button, so confirming the prompt directly starts the
            // save.
            result = MessageBox.Show("Are you sure you want to APPLY and SAVE all changes you have made?", "Apply and Save?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
		    if (result == DialogResult.Yes) {
                // The CWaitCursor object lives for the whole save and is disposed when the using
                // block ends, including when an exception leaves it.
                using (new CWaitCursor()){
                    RegistryKey rk;

                    rk = Registry.LocalMachine.OpenSubKey(skHHCThm, true);
                    // A changed theme name alone is written without setting reloadPlg; only the
                    // four component values below require the plugin reload.
                    if (New.ThmName != Old.ThmName) rk.SetValue("Name",New.ThmName);
                    if (New.ThmBG != Old.ThmBG) {
                        rk.SetValue("BG",New.ThmBG);
                        reloadPlg = true;
                    }
                    if (New.ThmCLK != Old.ThmCLK) {
                        rk.SetValue("CLK",New.ThmCLK);
                        reloadPlg = true;
                    }
                    if (New.ThmICO != Old.ThmICO) {
                        rk.SetValue("ICO",New.ThmICO);
                        reloadPlg = true;
                    }
                    if (New.ThmWTH != Old.ThmWTH) {
                        rk.SetValue("WTH",New.ThmWTH);
                        reloadPlg = true;
                    }
                    rk.Close();

                    // BackupPath is written without raising either flag, since it does not affect
                    // the running plugin.
                    rk = Registry.LocalMachine.OpenSubKey(skHHC, true);
                    if (New.BkupPath != Old.BkupPath) {
                        rk.SetValue("BackupPath",New.BkupPath);
                    }

                    // rk (skHHC) is closed inside this block, or in the else below when WeatherDB
                    // is unchanged.
                    if (New.WthDBSel != Old.WthDBSel) {
                        rk.SetValue("WeatherDB",New.WthDBSel);
                        rk.Close();
                        // Selecting Custom rebuilds skMSHosts from scratch: the old key is
                        // deleted, with any failure such as a missing key ignored, then recreated,
                        // reopened for writing and given one four-byte binary value. This path
                        // sets needReset as well as reloadPlg.
                        if (New.WthDBSel == "Custom") {
                            try {
                                Registry.LocalMachine.DeleteSubKey(skMSHosts);
                            } catch {
                            }
                            // The key returned by CreateSubKey is not kept; the next line opens it
                            // again with write access for the SetValue call.
                            Registry.LocalMachine.CreateSubKey(skMSHosts);
                            rk = Registry.LocalMachine.OpenSubKey(skMSHosts, true);
                            rk.SetValue("ipaddr", new byte[]{64, 62, 158, 108}, RegistryValueKind.Binary);
                            needReset = true;
                            // The target name is built from the language code, so with LangCode
                            // "0409" Custom.xml is copied over winPath\HH_0409_WeatherCities.xml;
                            // the true argument allows overwriting.
                            File.Copy((wdbPath + "\\Custom.xml"), (winPath + "\\HH_" + New.LangCode + "_WeatherCities.xml"), true);
                        } else {
                            // Both the key removal and the copy are in one silent try. A missing
                            // key is not an error, so Default.xml is still copied.
                            try {
                                Registry.LocalMachine.DeleteSubKeyTree(skMSHosts, false);
                                File.Copy((wdbPath + "\\Default.xml"), (winPath + "\\HH_" + New.LangCode + "_WeatherCities.xml"), true);
                            } catch {
                            }               
                        }
                        // In the Custom branch this closes skMSHosts; in the Default branch rk is
                        // still the skHHC key already closed before the branch.
                        rk.Close();
                        reloadPlg = true;
                    } else {
                        rk.Close();
                    }
                    // A language change only flags the reload here; the language files are renamed
                    // and LangCode is written later inside the reloadPlg block.
                    if (New.LangCode != Old.LangCode) {
                        reloadPlg = true;
                    }

                    rk = Registry.LocalMachine.OpenSubKey(skHTCWth, true); 
                    // The saved city is reselected in the combo box before writing; the registry
                    // values come from New only.
                    cbWthCity.SelectedItem = New.WthLoca;
                    // Location and LocationCode are written together, keyed on the name alone, so
                    // a change of WthLocaCd under an unchanged name is not written.
                    if (New.WthLoca != Old.WthLoca){
                        rk.SetValue("Location",New.WthLoca);
                        rk.SetValue("LocationCode",New.WthLocaCd);
                        reloadPlg = true;
                    }
                    if (New.WthCelsius != Old.WthCelsius) {
                        // These New fields hold numbers as text; int.Parse stores them as
                        // integers, and non-numeric text throws FormatException, which ends the
                        // save with the keys before this point already written.
                        rk.SetValue("Celsius",int.Parse(New.WthCelsius));
                        reloadPlg = true;
                    }
                    if (New.WthAutoDL != Old.WthAutoDL) {
                        rk.SetValue("AutoDownload",int.Parse(New.WthAutoDL));
                        reloadPlg = true;
                    }
                    if (New.WthRoamDL != Old.WthRoamDL) {
                        rk.SetValue("RoamDownload",int.Parse(New.WthRoamDL));
                        reloadPlg = true;
                    }                    
                    rk.Close();

                    rk = Registry.LocalMachine.OpenSubKey(skMSShell, true); 
                     // The title bar clock change needs a device reset instead of a plugin reload,
                     // so it sets needReset only.
                     if (New.ShowTclk != Old.ShowTclk) {
                        rk.SetValue("ShowTitleBarClock",int.Parse(New.ShowTclk));
                        needReset = true;
                    }
                    rk.Close();

                    rk = Registry.LocalMachine.OpenSubKey(skHTCMp, true); 
                    if (New.MusicP != Old.MusicP) {
                        rk.SetValue("MusicPlayer",int.Parse(New.MusicP));
                        reloadPlg = true;
                    }
                    rk.Close();

                    rk = Registry.LocalMachine.OpenSubKey(skHTCToday, true);
                    if (New.TdyType != Old.TdyType) {
                        rk.SetValue("Type",int.Parse(New.TdyType));
                        reloadPlg = true;
                    }
                    rk.Close();

                    // Nine launcher slots, subkeys skHTCLnch\0 to \8, are each opened whether
                    // changed or not. With HPver 2 or higher DispName and IconPath are written
                    // too; below that only Path and Type are.
                    for (int i = 0; i < 9; i++) {
                        rk = Registry.LocalMachine.OpenSubKey(skHTCLnch+"\\"+i,true);
                        if (HPver >= 2) {
                            if (New.AppPath[i] != Old.AppPath[i]) {
                                rk.SetValue("Path",New.AppPath[i]);
                                reloadPlg = true;
                            }
                            if (New.AppType[i] != Old.AppType[i]) {
                                rk.SetValue("Type",int.Parse(New.AppType[i]));
                                reloadPlg = true;
                            }
                            if (New.AppDispName[i] != Old.AppDispName[i]) {
                                rk.SetValue("DispName",New.AppDispName[i]);
                                reloadPlg = true;
                            }
                            if (New.AppIconPath[i] != Old.AppIconPath[i]) {
                                rk.SetValue("IconPath",New.AppIconPath[i]);
                                reloadPlg = true;
                            }
                        } else {
                            if (New.AppPath[i] != Old.AppPath[i]) {
                                rk.SetValue("Path",New.AppPath[i]);
                                reloadPlg = true;
                            }
                            if (New.AppType[i] != Old.AppType[i]) {
                                rk.SetValue("Type",int.Parse(New.AppType[i]));
                                reloadPlg = true;
                            }
                        }
                        rk.Close();
                    }

                    // The nine custom icons are values named "0" to "8" in a single key, written
                    // only where they changed.
                    rk = Registry.LocalMachine.OpenSubKey(skHHCIcons,true);
                    for (int i = 0; i < 9; i++) {
                           if (New.CustomIcon[i] != Old.CustomIcon[i]) {
                                rk.SetValue(i.ToString(),New.CustomIcon[i]);
                            }
                    }
                    rk.Close();

                    // TabSet is rebuilt from tabsB: each tab's 1-based position in tabsHTC,
                    // comma-joined. With tabsHTC [A, B, C, D] and tabsB [C, A] the result is
                    // "3,1". A tab not found in tabsHTC gives IndexOf -1 and so "0".
                    int numTabs = tabsB.Count;
                    if (numTabs>0){
                        for (int i = 0; i < numTabs; i++) {
                            int tmpint;
                            tmpint = tabsHTC.IndexOf(tabsB[i].ToString());
                            tmpint += 1;
                            if (i == 0) {
                                New.TabSet = tmpint.ToString();
                            } else {
                                New.TabSet = New.TabSet + "," + tmpint.ToString();
                            }
                        }
                        if (New.TabSet != Old.TabSet) {
                            rk = Registry.LocalMachine.OpenSubKey(skHTCHome, true);
                            rk.SetValue("TabSetting",New.TabSet);
                            rk.Close();
                            reloadPlg = true;
                        }
                    } else if (numTabs == 0) {
                        rk = Registry.LocalMachine.OpenSubKey(skHTCHome,true);
                        rk.SetValue("TabSetting","1");
                        rk.Close();
                        reloadPlg = true;
                    }

                    // Nine quick-dial contact slots. With HPver 2 or higher each slot has its own
                    // subkey with OID, PHONE and PHONETYPE, but it is opened only when Cntct
                    // itself changed, so PHONE or PHONETYPE edits under an unchanged Cntct are not
                    // written.
                    for (int i = 0; i < 9; i++) {
                        if (HPver >= 2) {
                            if (New.Cntct[i] != Old.Cntct[i]) {                                 
                                rk = Registry.LocalMachine.OpenSubKey(skHTCQd+"\\"+i,true);
                                if (New.Cntct[i] != Old.Cntct[i]) {
                                    rk.SetValue("OID",int.Parse(New.Cntct[i]),RegistryValueKind.DWord);
                                    reloadPlg = true;
                                }
                                if (New.Cntct1[i] != Old.Cntct1[i]) {
                                    rk.SetValue("PHONE",New.Cntct1[i]);
                                    reloadPlg = true;
                                }
                                if (New.Cntct2[i] != Old.Cntct2[i]) {
                                    rk.SetValue("PHONETYPE",int.Parse(New.Cntct2[i]),RegistryValueKind.DWord);
                                    reloadPlg = true;
                                }
                                rk.Close();
                            }
                        } else {
                            if (New.Cntct[i] != Old.Cntct[i]) {                                 
                                // Below HPver 2 all slots share one key, each a value named by its
                                // index and stored with DWord kind, so Cntct must hold numeric
                                // text.
                                rk = Registry.LocalMachine.OpenSubKey(skHTCQd,true);
                                rk.SetValue(i.ToString(),New.Cntct[i],RegistryValueKind.DWord);
                                rk.Close();
                                reloadPlg = true;
                            }
                        }
                        
                    }

                    //save changed/new theme file
                    if (rbThmXml){
                        // The current themes.xml is kept as themes.bak, replacing any older
                        // backup; File.Move throws if themes.xml does not exist. The Delete that
                        // follows finds no file after the move and does nothing.
                        if (File.Exists(xmlPath+"\\themes.bak")) {
                            File.Delete(xmlPath+"\\themes.bak");
                        }
                        File.Move((xmlPath+"\\themes.xml"),(xmlPath+"\\themes.bak"));
                        File.Delete(xmlPath+"\\themes.xml");
                        FileStream xmlThm = new FileStream((xmlPath+"\\themes.xml"), FileMode.Create, FileAccess.Write);
                        StreamWriter xmlThmOut = new StreamWriter(xmlThm);
                        xmlThmOut.Write("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n");
                        xmlThmOut.Write("<themelist>\n");
                        // The row count comes from lbAprThm, so thmNames must hold at least that
                        // many rows, each with five entries: name, bg, clk, ico, wth.
                        int entCol = lbAprThm.Items.Count;
                        for (int i=0; i<entCol; i++){
                            // A row {"Blue", "b1", "c1", "i1", "w1"} becomes <theme name="Blue"
                            // bg="b1" clk="c1" ico="i1" wth="w1"/>; the text is inserted as it
                            // stands.
                            xmlThmOut.Write("  <theme name=\""+thmNames[i][0]+"\" bg=\""+thmNames[i][1]+"\" clk=\""+thmNames[i][2]+"\" ico=\""+thmNames[i][3]+"\" wth=\""+thmNames[i][4]+"\"/>\n");
                        }
                        xmlThmOut.Write("</themelist>");
                        // Closing the StreamWriter flushes it and closes the FileStream beneath
                        // it.
                        xmlThmOut.Close();
                    }

                    //save custom wth file
                    if (rbCstXml) {
                        // Same backup-then-write sequence as the theme list: Custom.xml becomes
                        // Custom.bak and Custom.xml must exist for the Move to succeed.
                        if(File.Exists(wdbPath+"\\Custom.bak")) {
                            File.Delete(wdbPath+"\\Custom.bak");
                        }
                        File.Move((wdbPath+"\\Custom.xml"),(wdbPath+"\\Custom.bak"));
                        File.Delete(wdbPath+"\\Custom.xml");
                        FileStream xmlCst = new FileStream((wdbPath+"\\Custom.xml"), FileMode.Create, FileAccess.Write);
                        StreamWriter xmlCstOut = new StreamWriter(xmlCst);
                        xmlCstOut.Write("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n");
                        xmlCstOut.Write("<locations>\n");
                        // The row count comes from the custom city list, whichever database the
                        // combo box currently shows.
                        int entCol = cstCity.Count;
                        for (int i = 0; i<entCol; i++) {
                            // Each cstNames row supplies name, loca and land in that order, and
                            // must exist for every index below cstCity.Count.
                            xmlCstOut.Write("  <city name=\""+cstNames[i][0]+"\" loca=\""+cstNames[i][1]+"\" land=\""+cstNames[i][2]+"\"/>\n");
                        }
                        xmlCstOut.Write("</locations>");
                        xmlCstOut.Close();
                        // The rewritten custom list is copied into the active language city file
                        // whenever Custom is selected, even if the database choice itself did not
                        // change.
                        if (New.WthDBSel == "Custom"){
                            File.Copy((wdbPath+"\\Custom.xml"),(winPath+"\\HH_"+New.LangCode+"_WeatherCities.xml"),true);
                        }
                    }

                    //reload today plugin
                    if (reloadPlg) {
                        // The plugin is switched off before the theme files are replaced and
                        // switched back on afterwards; this rk stays open across the whole
                        // sequence until it is closed after Enabled is set to 1.
                        rk = Registry.LocalMachine.OpenSubKey(skHTCToday, true); 
                        rk.SetValue("Enabled",0);
                        // WM_WININICHANGE goes to every top-level window; the 242 parameter is
                        // passed as it stands.
                        SendMessage((IntPtr)HWND_BROADCAST,WM_WININICHANGE,242,0);

                        //move language files
                        if (New.LangCode != Old.LangCode) {
                            // One try covers all the renames and the LangCode write, so the first
                            // failure skips every later step and shows the message. Only files
                            // present under the old code are renamed.
                            try {
                                if (File.Exists(@"\Windows\HH_"+Old.LangCode+"_WeatherCities.xml")) {
                                    File.Move(@"\Windows\HH_"+Old.LangCode+"_WeatherCities.xml",@"\Windows\HH_"+New.LangCode+"_WeatherCities.xml");
                                }
                                if (File.Exists(homeDLL+"."+Old.LangCode+".mui")) {
                                    File.Move(homeDLL+"."+Old.LangCode+".mui",homeDLL+"."+New.LangCode+".mui");
                                }
                                // Two spellings of the dialog resource name are checked, with a
                                // space first and then an underscore; only the first one found is
                                // renamed.
                                if (File.Exists(@"\Windows\HTC HDlg.exe."+Old.LangCode+".mui")) {
                                    File.Move(@"\Windows\HTC HDlg.exe."+Old.LangCode+".mui",@"\Windows\HTC HDlg.exe."+New.LangCode+".mui");
                                } else if (File.Exists(@"\Windows\HTC_HDlg.exe."+Old.LangCode+".mui")) {
                                    File.Move(@"\Windows\HTC_HDlg.exe."+Old.LangCode+".mui",@"\Windows\HTC_HDlg.exe."+New.LangCode+".mui");
                                }
                                RegistryKey rkLang = Registry.LocalMachine.OpenSubKey(skHHC, true);
                                rkLang.SetValue("LangCode",New.LangCode);
                                // LangCode and LangCodeHP are written only after the file renames
                                // succeed, so the registry is not moved to a language whose files
                                // were not renamed.
                                rkLang.SetValue("LangCodeHP",New.LangCodeHP);
                                rkLang.Close();
                            } catch {
                                MessageBox.Show("There was an error applying the new language.  Please report this.");
                            }
                        }

                        string[] subDirs;
                        string filename;
                        // Each theme component is copied when it changed or reapplyThm is set.
                        // Every file in its folder is copied flat into homePath, overwriting, and
                        // each component has its own try so one failure does not stop the others.
                        try {
                            if (New.ThmBG != Old.ThmBG || reapplyThm) {
                                subDirs = Directory.GetFiles(bgPath+"\\"+New.ThmBG);
                                foreach (string myFile in subDirs) {
                                    filename = FileName(myFile, false, false);
                                    // The source path is rebuilt from the component folder and
                                    // what FileName returns for the listed file.
                                    File.Copy((bgPath+"\\"+New.ThmBG+"\\"+filename), (homePath+"\\"+filename), true);
                                }
                            }
                        } catch {
                            MessageBox.Show("An error occured copying your selected background.  The program will now continue.");
                        }

                        try {
                            if (New.ThmCLK != Old.ThmCLK || reapplyThm) {
                                subDirs = Directory.GetFiles(clkPath+"\\"+New.ThmCLK);
                                foreach (string myFile in subDirs) {
                                    filename = FileName(myFile, false, false);
                                    File.Copy((clkPath+"\\"+New.ThmCLK+"\\"+filename), (homePath+"\\"+filename), true);
                                }
                            }
                        } catch {
                            MessageBox.Show("An error occured copying your selected clock.  The program will now continue.");
                        }

                        try {
                            if (New.ThmICO != Old.ThmICO || reapplyThm) {
                                subDirs = Directory.GetFiles(icoPath+"\\"+New.ThmICO);
                                foreach (string myFile in subDirs) {
                                    filename = FileName(myFile, false, false);
                                    File.Copy((icoPath+"\\"+New.ThmICO+"\\"+filename), (homePath+"\\"+filename), true);
                                }
                            }
                        } catch {
                            MessageBox.Show("An error occured copying your selected icons.  The program will now continue.");
                        }

                        try {
                            if (New.ThmWTH != Old.ThmWTH || reapplyThm) {
                                subDirs = Directory.GetFiles(wthPath+"\\"+New.ThmWTH);
                                foreach (string myFile in subDirs) {
                                    filename = FileName(myFile, false, false);
                                    File.Copy((wthPath+"\\"+New.ThmWTH+"\\"+filename), (homePath+"\\"+filename), true);
                                }
                            }
                        } catch {
                            MessageBox.Show("An error occured copying your selected weather icons.  The program will now continue.");
                        }

                        // Re-enables the plugin on the same key opened before the copies, now that
                        // the new files are in place.
                        rk.SetValue("Enabled",1);
                        rk.Close();

                       //move application icons
                        if (cbApp0.SelectedIndex >= 0) {
                            if (cbApp0.SelectedIndex<6 && New.AppIconPath[0]!=lnchHTC[cbApp0.SelectedIndex, 2] && New.AppIconPath[0] != Old.AppIconPath[0]){
                                try {
                                    File.Copy((New.AppIconPath[0]), (homePath+"\\"+lnchHTC[cbApp0.SelectedIndex, 2]), true);
                                } catch {
                                }
                            }
                        }
                        if (cbApp1.SelectedIndex >= 0) {
                            if (cbApp1.SelectedIndex<6 && New.AppIconPath[1]!=lnchHTC[cbApp1.SelectedIndex, 2] && New.AppIconPath[1] != Old.AppIconPath[1]){
                                try {
                                    File.Copy((New.AppIconPath[1]), (homePath+"\\"+lnchHTC[cbApp1.SelectedIndex, 2]), true);
                                } catch {
                                }
                            }
                        }
                        if (cbApp2.SelectedIndex >= 0) {
                            if (cbApp2.SelectedIndex < 6 && New.AppIconPath[2]!=lnchHTC[cbApp2.SelectedIndex, 2] && New.AppIconPath[2] != Old.AppIconPath[2]){
                                try {
                                    File.Copy((New.AppIconPath[2]), (homePath+"\\"+lnchHTC[cbApp2.SelectedIndex, 2]), true);
                                } catch {
                                }
                            }
                        }
                        if (cbApp3.SelectedIndex >= 0) {
                            if (cbApp3.SelectedIndex < 6 && New.AppIconPath[3]!=lnchHTC[cbApp3.SelectedIndex, 2] && New.AppIconPath[3] != Old.AppIconPath[3]){
                                try {
                                    File.Copy((New.AppIconPath[3]), (homePath+"\\"+lnchHTC[cbApp3.SelectedIndex, 2]), true);
                                } catch {
                                }
                            }
                        }
                        if (cbApp4.SelectedIndex >= 0) {
                            if (cbApp4.SelectedIndex < 6 && New.AppIconPath[4]!=lnchHTC[cbApp4.SelectedIndex, 2] && New.AppIconPath[4] != Old.AppIconPath[4]){
                                try {
                                    File.Copy((New.AppIconPath[4]), (homePath+"\\"+lnchHTC[cbApp4.SelectedIndex, 2]), true);
                                } catch {
                                }
                            }
                        }
                        if (cbApp5.SelectedIndex >= 0) {
                            if (cbApp5.SelectedIndex < 6 && New.AppIconPath[5]!=lnchHTC[cbApp5.SelectedIndex, 2] && New.AppIconPath[5] != Old.AppIconPath[5]){
                                try {
                                    File.Copy((New.AppIconPath[5]), (homePath+"\\"+lnchHTC[cbApp5.SelectedIndex, 2]), true);
                                } catch {
                                }
                            }
                        }
                        if (cbApp6.SelectedIndex >= 0) {
                            if (cbApp6.SelectedIndex < 6 && New.AppIconPath[6]!=lnchHTC[cbApp6.SelectedIndex, 2] && New.AppIconPath[6] != Old.AppIconPath[6]){
                                try {
                                    File.Copy((New.AppIconPath[6]), (homePath+"\\"+lnchHTC[cbApp6.SelectedIndex, 2]), true);
                                } catch {
                                }
                            }
                        }
                        if (cbApp7.SelectedIndex >= 0) {
                            if (cbApp7.SelectedIndex < 6 && New.AppIconPath[7]!=lnchHTC[cbApp7.SelectedIndex, 2] && New.AppIconPath[7] != Old.AppIconPath[7]){
                                try {
                                    File.Copy((New.AppIconPath[7]), (homePath+"\\"+lnchHTC[cbApp7.SelectedIndex, 2]), true);
                                } catch {
                                }
                            }
                        }
                        if (cbApp8.SelectedIndex >= 0) {
                            if (cbApp8.SelectedIndex < 6 && New.AppIconPath[8]!=lnchHTC[cbApp8.SelectedIndex, 2] && New.AppIconPath[8] != Old.AppIconPath[8]){
                                try {
                                    File.Copy((New.AppIconPath[8]), (homePath+"\\"+lnchHTC[cbApp8.SelectedIndex, 2]), true);
                                } catch {
                                }
                            }
                        }

                        // do a reset?
                        if (needReset) {
                            result = MessageBox.Show("A reset is required to activate your changes.  Would you like to reset now?","Reset Device?",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1);
                            if (result == DialogResult.Yes) {
                                rk = Registry.LocalMachine.OpenSubKey(skHTCToday, true);
                                rk.SetValue("Enabled",1);
                                rk.Close();
                                SoftReset();
                            }
                            // needReset is cleared whatever the answer, so the prompt is not
                            // repeated within this save.
                            needReset = false;
                        }
                        
                        //reload today plugin
                        rk = Registry.LocalMachine.OpenSubKey(skHTCToday, true);
                        rk.SetValue("Enabled",1);
                        rk.Close();
                        SendMessage((IntPtr)HWND_BROADCAST,WM_WININICHANGE,242,0);

                    } else {

                        // do a reset?
                        if (needReset) {
                            result = MessageBox.Show("A reset is required to activate your changes.  Would you like to reset now?","Reset Device?",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1);
                            if (result == DialogResult.Yes) {
                                rk = Registry.LocalMachine.OpenSubKey(skHTCToday, true);
                                rk.SetValue("Enabled",1);
                                rk.Close();
                                SoftReset();
                            }
                        }
                    }

                    // Every confirmed save ends the application, reset or not; an exception
                    // earlier in the block skips this exit.
                    Application.Exit();
                }
            }
		}

        private void MainMenu_Load(object sender, System.EventArgs e)
		{
		}
        
        /// <summary>
        /// Cancel path: on Yes the application exits without writing anything, so every value
        /// collected in New is discarded.
        /// </summary>
        private void menuItem2_Click(object sender, System.EventArgs e)
		{
			DialogResult result;
            result = MessageBox.Show("Are you sure you want to exit and cancel ALL changes you have made?","Cancel and Exit?",MessageBoxButtons.YesNo,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1);
 			if (result == DialogResult.Yes) {
                Application.Exit();
				}
		}
		
        private void MainMenu_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
            if (e.KeyCode == Keys.Up) {
            }
            if (e.KeyCode == Keys.Down) {
            }
            if (e.KeyCode == Keys.Left) {
            }
            if (e.KeyCode == Keys.Right) {
            }
            if (e.KeyCode == Keys.Return) {
            }
		}

        /// <summary>
        /// Shows the embedded browser on the preview page and hides the button and the internet
        /// warning. dlHost is joined directly to "preview/index.html", so it must end with its own
        /// separator.
        /// </summary>
        private void btnPrvCnt_Click(object sender, System.EventArgs e)
		{
			wbPrvWnd.Visible = true;
            wbPrvWnd.Url = new Uri(dlHost + "preview/index.html");
			btnPrvCnt.Visible = false;
			lblInetWarn.Visible = false;
		}
		
		/// <summary>
		/// Checked stores today type "5" and unchecked "4"; the save converts it with int.Parse and
		/// raises reloadPlg if it differs from Old.
		/// </summary>
		private void chbHopTlock_CheckStateChanged(object sender, System.EventArgs e)
		{
			if (chbHopTlock.Checked) {
				New.TdyType = "5";
			} else {
				New.TdyType = "4";
			}
		}

		/// <summary>
		/// Stored as "1" or "0"; a change makes the save ask for a device reset rather than a
		/// plugin reload.
		/// </summary>
		private void chbShowTclk_CheckStateChanged(object sender, System.EventArgs e)
		{
			if (chbShowTclk.Checked) {
				New.ShowTclk = "1";
			}
            else New.ShowTclk = "0";
		}

		/// <summary>
		/// Only the radio button that becomes checked records its value, so the unchecking event of
		/// the other button leaves MusicP alone.
		/// </summary>
		private void rbHopMusic1_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rbHopMusic1.Checked) {	
				New.MusicP = "1";
			}
		}

		private void rbHopMusic2_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rbHopMusic2.Checked) {
				New.MusicP= "2";
			}
		}
	
		/// <summary>
		/// btnApp1 fills launcher slot 0. FilterIndex is 1-based, so 2 opens the dialog on
		/// shortcuts. On cancel neither New.AppPath[0] nor the combo box text changes.
		/// </summary>
		private void btnApp1_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.InitialDirectory = pgmsPath;
			ofd.Filter = "Executables (*.exe)|*.exe|Shortcuts (*.lnk)|*.lnk";
			ofd.FilterIndex = 2;
			if (ofd.ShowDialog() == DialogResult.OK) {
                New.AppPath[0] = ofd.FileName;
				cbApp0.Text = FileName(ofd.FileName, true, false);
			} 
		}

        /// <summary>
        /// Switches the city list between the two databases. Only the exact text "Default" selects
        /// the default list and any other text is treated as Custom. Each database file is read at
        /// most once, guarded by dftWthRead and cstWthRead, and only the custom database enables
        /// the city editing controls.
        /// </summary>
        private void cbWthDB_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            using (new CWaitCursor()){
                cbWthCity.Items.Clear();
                if (cbWthDB.Text=="Default") {
                    if(!dftWthRead) ReadDftWth();
                    New.WthDBSel = "Default";
                    btnNewCity.Enabled = false;
                    btnNetCity.Enabled = false;
                    btnAddCity.Enabled = false;
                    btnDelCity.Enabled = false;
                    btnEditCity.Enabled = false;
                    tbCityName.Enabled = false;
                    tbCityCode.Enabled = false;
                    tbCityLand.Enabled = false;
                    pnlNetCity.Enabled = false;
                    int i = 0;
                    // The item count comes from xmlCity while the names come from wthNames, so
                    // wthNames needs at least as many rows as xmlCity.
                    foreach (object item in xmlCity) {
                        cbWthCity.Items.Add(wthNames[i][0]);
                        i++;
                    }
                } else {
                    if(!cstWthRead) ReadCstWth();
                    New.WthDBSel = "Custom";
                    btnNewCity.Enabled = true;
                    btnNetCity.Enabled = true;
                    btnAddCity.Enabled = true;
                    btnDelCity.Enabled = true;
                    btnEditCity.Enabled = true;
                    tbCityName.Enabled = true;
                    tbCityCode.Enabled = true;
                    tbCityLand.Enabled = true;
                    pnlNetCity.Enabled = true;
                    int i = 0;
                    // Likewise cstNames must have a row for each entry in cstCity.
                    foreach (object item in cstCity) {
                        cbWthCity.Items.Add(cstNames[i][0]);
                        i++;
                    }
                }
            }
        }

        /// <summary>
        /// Records the chosen background in New. When clrThm is set, a manual change stops matching
        /// a named theme, so the name becomes "&lt;Modified&gt;" and the theme list selection is
        /// cleared; fills with clrThm false keep the theme name.
        /// </summary>
        private void cbAprBG_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            New.ThmBG = cbAprBG.Text;
            if (clrThm) {
                New.ThmName = "<Modified>";
                lbAprThm.SelectedIndex = -1;
            }
        }

        private void cbAprClk_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            New.ThmCLK = cbAprClk.Text;
            if (clrThm) {
                New.ThmName = "<Modified>";
                lbAprThm.SelectedIndex = -1;
            }
        }

        private void cbAprIco_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            New.ThmICO = cbAprIco.Text;
            if (clrThm) {
                New.ThmName = "<Modified>";
                lbAprThm.SelectedIndex = -1;
            }
            // Icon previews are redrawn for all nine launcher slots, except while firstLoad is
            // true during the initial fill.
            if (firstLoad != true) {
                RedrawIcon0();
                RedrawIcon1();
                RedrawIcon2();
                RedrawIcon3();
                RedrawIcon4();
                RedrawIcon5();
                RedrawIcon6();
                RedrawIcon7();
                RedrawIcon8();            
            }
        }

        /// <summary>
        /// Records the chosen weather icon set, with the same "&lt;Modified&gt;" handling as the
        /// other theme components.
        /// </summary>
        private void cbAprWth_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            New.ThmWTH = cbAprWth.Text;
            if (clrThm) {
                New.ThmName = "<Modified>";
                lbAprThm.SelectedIndex = -1;
            }
        }
	}
}
