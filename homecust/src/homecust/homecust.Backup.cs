/*
 * Backs up and restores the customizer's settings through two button handlers on the homecust
 * form. The backup handler writes the general, app, contact, weather and theme values held in New
 * into settings.xml under New.BkupPath. It then copies the custom weather city file into a wdb
 * subfolder and themes.xml into an xml subfolder. The restore handler copies those two files back
 * and rebuilds the custom city list from Custom.xml. It then reads settings.xml line by line,
 * assigning each value to New and to its control, and refreshes the launcher combo boxes and tab
 * lists. Both handlers share this folder layout and the one-option-per-line format, so a change on
 * one side must be matched on the other.
 */
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using System.Xml;
using System.Security.Permissions;
using System.Collections.Generic;
using ICSharpCode.SharpZipLib.Zip;
using ExplorerPNG;
using ExplorerDIR;

namespace homecust
{
    public partial class homecust : System.Windows.Forms.Form
    {
    		/// <summary>
    		/// Writes a fresh backup of the current New settings. If a backup folder already
    		/// exists, the user is asked before it is replaced. The handler then writes
    		/// settings.xml, copies Custom.xml and themes.xml, and enables the restore button. Any
    		/// exception, such as a missing source file or a folder that cannot be written, goes to
    		/// the single catch and shows a generic failure message. Files written before the
    		/// failure stay on disk.
    		/// </summary>
    		private void btnBkAll_Click_1(object sender, System.EventArgs e)
        {
                try
                {
                    
                    // Starts true, so a first backup with no existing folder goes ahead without a
                    // prompt. Only a No answer to the overwrite prompt clears it.
                    bool doBkup = true;                    
                    if (Directory.Exists(New.BkupPath) == true)
                    {
                        DialogResult overw;
                        overw = MessageBox.Show("Previous backup exists, would you like to overwrite it?", "Overwrite Backup?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        if (overw == DialogResult.Yes)
                        {
                            // The recursive delete removes the old settings.xml and the wdb and
                            // xml subfolders, so nothing from the earlier backup survives beside
                            // the new files.
                            Directory.Delete(New.BkupPath, true);
                        }
                        else
                        {
                            doBkup = false;
                        }
                    }
                    if (doBkup == true)
                    {
                        // Recreates the folder deleted above, or creates it the first time. The
                        // two subfolders are created later, just before their files are copied in.
                        Directory.CreateDirectory(New.BkupPath);
                        // FileMode.Create makes a new settings.xml or truncates an existing one.
                        // The writer below ends every line with a bare newline character.
                        FileStream xmlf = new FileStream(New.BkupPath + "\\settings.xml", FileMode.Create, FileAccess.Write);
    				    StreamWriter xmlw = new StreamWriter(xmlf);       
    				    // The restore reads this file with ReadLine and compares trimmed lines, so
    				    // every section tag and every option must stay on a line of its own. The
    				    // declaration line also contains double quotes, but the restore ignores it
    				    // because no section flag is set when it is read.
    				    xmlw.Write("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n");
    				    xmlw.Write("<settings>\n");
    				
    				    // Section tags are indented by two spaces and options by four. The restore
    				    // trims each line, so indentation may change, but the tag text itself, for
    				    // example <General>, must match exactly.
    				    xmlw.Write("  <General>\n");
    				    // Each option carries its name and value in double quotes. The restore
    				    // splits each line on the quote character and reads piece 1 as the name
    				    // and piece 3 as the value. For example, <option name="Tabsetting"
    				    // value="1,2,3"/> splits into <option name=, Tabsetting, value=, 1,2,3 and
    				    // />.
    				    xmlw.Write("    <option name=\"Tabsetting\" value=\"" + New.TabSet + "\"/>\n");
    				    xmlw.Write("    <option name=\"MusicPlayer\" value=\"" + New.MusicP + "\"/>\n");
    				    xmlw.Write("    <option name=\"TodayLock\" value=\"" + New.TdyType + "\"/>\n");
    				    xmlw.Write("    <option name=\"ShowClock\" value=\"" + New.ShowTclk + "\"/>\n");
    				    xmlw.Write("    <option name=\"Language\" value=\"" + New.LangCodeHP + "\"/>\n");
    				    xmlw.Write("  </General>\n");
    				
    				    xmlw.Write("  <Apps>\n");
    					// Writes nine launcher slots, indexes 0 to 8, each as four options whose
    					// names end in the slot index, for example AppPath3. The restore has one
    					// explicit branch for each of these 36 names, so the slot count here must
    					// match it.
    					for (int x=0; x<9; x++)
    						{
    					    xmlw.Write("    <option name=\"AppType" + x + "\" value=\"" + New.AppType[x] + "\"/>\n");
    					    xmlw.Write("    <option name=\"AppPath" + x + "\" value=\"" + New.AppPath[x] + "\"/>\n");
    					    xmlw.Write("    <option name=\"AppIcon" + x + "\" value=\"" + New.AppIconPath[x] + "\"/>\n");
    					    xmlw.Write("    <option name=\"AppName" + x + "\" value=\"" + New.AppDispName[x] + "\"/>\n");
    					}					
    				    xmlw.Write("  </Apps>\n");
    				    
    				    xmlw.Write("  <Contacts>\n");
    					// Writes nine contacts, indexes 0 to 8, each as Contact, Phone and
    					// PhoneType plus the index. The restore maps these back to Cntct, Cntct1
    					// and Cntct2 at the same index.
    					for (int x=0; x<9; x++)
    						{
    					    xmlw.Write("    <option name=\"Contact" + x + "\" value=\"" + New.Cntct[x] + "\"/>\n");
    					    xmlw.Write("    <option name=\"Phone" + x + "\" value=\"" + New.Cntct1[x] + "\"/>\n");
    					    xmlw.Write("    <option name=\"PhoneType" + x + "\" value=\"" + New.Cntct2[x] + "\"/>\n");
    					}					
    				    xmlw.Write("  </Contacts>\n");
    				    
    				    xmlw.Write("  <Weather>\n");
    				    // WeatherDB comes before Location in the file, and the restore depends on
    				    // that order. The WeatherDB line rebuilds the city combo box before the
    				    // Location line selects a city in it.
    				    xmlw.Write("    <option name=\"WeatherDB\" value=\"" + New.WthDBSel + "\"/>\n");
    				    xmlw.Write("    <option name=\"Location\" value=\"" + New.WthLoca + "\"/>\n");
    				    xmlw.Write("    <option name=\"LocationCode\" value=\"" + New.WthLocaCd + "\"/>\n");
    				    xmlw.Write("    <option name=\"CityIndex\" value=\"" + 0 + "\"/>\n");
    				    xmlw.Write("    <option name=\"Celsius\" value=\"" + New.WthCelsius + "\"/>\n");
    				    xmlw.Write("    <option name=\"AutoDownload\" value=\"" + New.WthAutoDL + "\"/>\n");
    				    xmlw.Write("    <option name=\"RoamDownload\" value=\"" + New.WthRoamDL + "\"/>\n");
    				    xmlw.Write("  </Weather>\n");
    				    
    				    xmlw.Write("  <Theme>\n");
    				    // Theme values are item names. The restore selects them in lbAprThm and in
    				    // the four appearance combo boxes, and for the combo boxes it falls back
    				    // to the first entry when nothing ends up selected.
    				    xmlw.Write("    <option name=\"Theme\" value=\"" + New.ThmName + "\"/>\n");
    				    xmlw.Write("    <option name=\"BG\" value=\"" + New.ThmBG + "\"/>\n");
    				    xmlw.Write("    <option name=\"CLK\" value=\"" + New.ThmCLK + "\"/>\n");
    				    xmlw.Write("    <option name=\"ICO\" value=\"" + New.ThmICO + "\"/>\n");
    				    xmlw.Write("    <option name=\"WTH\" value=\"" + New.ThmWTH + "\"/>\n");
    				    xmlw.Write("  </Theme>\n");
    				
    				    xmlw.Write("</settings>");
    				    // Closing the writer flushes its buffered text and closes the FileStream
    				    // beneath it. Without this, settings.xml could be left empty or cut short
    				    // before the copies below run.
    				    xmlw.Close();
    				
    				    // The wdb subfolder must exist before File.Copy writes into it. With
    				    // overwrite set to true, an existing file of that name is replaced, while
    				    // a missing source file throws into the catch below.
    				    Directory.CreateDirectory(New.BkupPath + "\\wdb");
    				    File.Copy(wdbPath + "\\Custom.xml", New.BkupPath + "\\wdb\\Custom.xml", true);
    				
                        Directory.CreateDirectory(New.BkupPath + "\\xml");
                        // Copies the theme list into the xml subfolder. The restore copies this
                        // same file back and calls ReadThm before it applies any theme option.
                        File.Copy(xmlPath + "\\themes.xml", New.BkupPath + "\\xml\\themes.xml", true);
    				
                        // This handler enables the restore button only after settings.xml and both
                        // copies have succeeded.
                        btnRstAll.Enabled = true;
                        MessageBox.Show("Backup complete.");
                    }
                }
                catch
                {
                    // Every failure in the backup reaches this one message, whether it came from
                    // the prompt, the delete, the writes or the copies. No detail of the exception
                    // is shown.
                    MessageBox.Show("Backup failed.  Please report this error.", "Backup Failed");
                }
                
          }
    	
    		  /// <summary>
    		  /// Restores a backup in two stages. First it copies the weather city file and
    		  /// themes.xml back and rebuilds the custom city list. Then it applies settings.xml,
    		  /// refreshes the app combo boxes and rebuilds the tab lists. Each stage has its own
    		  /// catch and message. Some steps also swallow their own errors, so a bad value in one
    		  /// app slot or in the tab list does not stop the rest of the restore.
    		  /// </summary>
    		  private void btnRstAll_Click_1(object sender, System.EventArgs e)
          {
                try
                {
                    // Stays true for the whole restore and is set back to false when the handler
                    // ends, whichever way it ends.
                    firstLoad = true;
    				
                    // Only the folder is checked here. Missing files inside it show up later as
                    // exceptions, which the nested handlers catch.
                    if (Directory.Exists(New.BkupPath) == true)
                    {
                        DialogResult dlgRst;
                        dlgRst = MessageBox.Show("Are you sure you want to restore your backup?", "Restore Backup?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        if (dlgRst == DialogResult.Yes)
                        {
                            // Errors while copying or parsing Custom.xml, or while copying
                            // themes.xml, end in the Restore Failed message. Errors during the
                            // settings.xml stage are caught by the inner handler instead.
                            try
                            {
                                // Restore the weather db            
    				            File.Copy(New.BkupPath + "\\wdb\\Custom.xml", wdbPath + "\\Custom.xml", true);
    				            // New.WthDBSel still holds the selection from before the restore,
    				            // because settings.xml has not been read yet. When that value is
    				            // Custom, the restored city file is also copied over the file in
    				            // winPath whose name is built from New.LangCode.
    				            if (New.WthDBSel == "Custom")
    				            {
    					            File.Copy(wdbPath + "\\Custom.xml", winPath + "\\HH_" + New.LangCode + "_WeatherCities.xml", true);
    				            }
    				            // The three lists run in parallel: entry i of each comes from the
    				            // same element of Custom.xml. Replacing them drops the city list
    				            // held before the restore.
    				            cstCity = new ArrayList();
    				            cstLoca = new ArrayList();
    				            cstLand = new ArrayList();
    							int iCit = 0;
    							XmlTextReader cty = new XmlTextReader(wdbPath + "\\Custom.xml");
    							// With no resolver, the reader does not fetch external resources,
    							// such as a DTD, that the file may refer to.
    							cty.XmlResolver = null;
                                while (cty.Read())
                                {
                                    int cntr;
                                    cntr = cty.AttributeCount;
                                    switch (cty.NodeType)
                                    {
                                        case XmlNodeType.Element:
                                            // Only elements with exactly three attributes count as
                                            // cities; the root and elements with any other
                                            // attribute count are skipped. An element with three
                                            // attributes but without name, loca or land makes
                                            // GetAttribute return null. The ToString calls below
                                            // then throw into the Restore Failed handler.
                                            if (cntr == 3)
                                            {
                                                cstCity.Add(cty.GetAttribute("name"));
                                                cstLoca.Add(cty.GetAttribute("loca"));
                                                cstLand.Add(cty.GetAttribute("land"));
                                                iCit++;
                                            }
                                            break;
                                        // Text, end tags and every other node type need no action;
                                        // only the attributes of city elements are collected.
                                        case XmlNodeType.Text:
                                            break;

                                        case XmlNodeType.EndElement:
                                            break;

                                        case XmlNodeType.Attribute:
                                            break;
                                    }
                                }
    							// Builds a jagged array of iCit rows with three columns: 0 for
    							// name, 1 for loca and 2 for land. With two city elements, iCit is
    							// 2 and cstNames holds two arrays of three strings each.
    							cstNames = new string[iCit][];
    							for (int x=0; x<iCit; x++)
    							{
    								cstNames[x] = new string[3];
    							}
    							int runCityAdd = 0;
    							// The foreach over cstCity only sets how many times the loop runs.
    							// The counter runCityAdd indexes all three parallel lists, copying
    							// row by row.
    							foreach (string wcN in cstCity)
    							{
    				                cstNames[runCityAdd][0] = cstCity[runCityAdd].ToString();
    				                cstNames[runCityAdd][1] = cstLoca[runCityAdd].ToString();
    				                cstNames[runCityAdd][2] = cstLand[runCityAdd].ToString();
    								runCityAdd++;
    							}
    							// The reader is closed only after the whole file has been read. If
    							// anything above throws, control jumps to the Restore Failed
    							// handler before this line runs.
    							cty.Close();
    				            // Refills the city combo box with the names from column 0 so it
    				            // matches the restored custom file. A WeatherDB line in
    				            // settings.xml may replace this list again later.
    				            cbWthCity.Items.Clear();
    				            runCityAdd = 0;
    				            foreach(string wcN in cstCity)
    				            {
    					            cbWthCity.Items.Add(cstNames[runCityAdd][0]);
    					            runCityAdd++;
    				            }
    					
    				        // Restore settings
    					
    				            File.Copy(New.BkupPath + "\\xml\\themes.xml", xmlPath + "\\themes.xml", true);
                                // ReadThm runs after the restored themes.xml is back in place and
                                // before any Theme option from settings.xml selects items.
                                ReadThm();
    				
                                // One flag per section of settings.xml: an opening tag sets its
                                // flag and the matching closing tag clears it. Option lines are
                                // applied only while a flag is set, tested in the order General,
                                // Apps, Contacts, Weather, Theme. Lines outside every section,
                                // such as the declaration and <settings>, pass through all the
                                // tests and are ignored.
                                bool genf = false;
                                bool appf = false;
                                bool cntf = false;
                                bool wthf = false;
                                bool thmf = false;
    					
    				            // Each option line replaces this array with the result of Split,
    				            // so its starting size has no effect.
    				            string[] xLine = new string[4];
    				            // When settings.xml is absent, the weather and theme files
    				            // restored above stay in place and no message is shown. The
    				            // handler then ends with firstLoad reset.
    				            if (File.Exists(New.BkupPath + "\\settings.xml"))
    				            {
                                try
                                {
                                // The using block disposes the reader even when a line throws and
                                // control moves to the settings.xml error handler.
                                using (StreamReader xmlr = new StreamReader(New.BkupPath + "\\settings.xml"))
                                {
                                string xLiner;
                                while ((xLiner = xmlr.ReadLine()) != null)
                                {				
                                    // Trimming removes the indentation written by the backup, so
                                    // tag lines compare equal to strings such as <Apps>.
                                    xLiner = xLiner.Trim();					
                                    if (xLiner == "<General>") { genf = true; }
                                    else if (xLiner == "<Apps>") { appf = true; }
                                    else if (xLiner == "<Contacts>") { cntf = true; }
                                    else if (xLiner == "<Weather>") { wthf = true; }
                                    else if (xLiner == "<Theme>") { thmf = true; }
                                    else if (xLiner == "</General>") { genf = false; }
                                    else if (xLiner == "</Apps>") { appf = false; }
                                    else if (xLiner == "</Contacts>") { cntf = false; }
                                    else if (xLiner == "</Weather>") { wthf = false; }
                                    else if (xLiner == "</Theme>") { thmf = false; }
                                    else if (genf == true)
                                    {
                                        // A line inside a section needs at least three double
                                        // quotes, because pieces 1 and 3 are read. With fewer,
                                        // indexing throws, reading stops and the settings.xml
                                        // error is shown. An empty value, as in value="", fails
                                        // the string.Empty test and leaves the current setting
                                        // unchanged.
                                        xLine = xLiner.Split('"');
                                        
                                        // The tab string is stored as it is here. It is split and
                                        // matched against tabsHTC only after the whole file has
                                        // been read.
                                        if (xLine[1] == "Tabsetting" && xLine[3] != null && xLine[3] != string.Empty)
                                        { New.TabSet = xLine[3];}
                                    	
                                        else if (xLine[1] == "MusicPlayer" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        	New.MusicP = xLine[3];
                                        	// The value 1 checks the first music radio button; any
                                        	// other non-empty value checks the second.
                                        	if (New.MusicP == "1")
                                        	{
                                        		rbHopMusic1.Checked = true;
                                        	}
                                        	else
                                        	{
                                        		rbHopMusic2.Checked = true;
                                        	}                                        	
                                        }
                                        else if (xLine[1] == "TodayLock" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        	New.TdyType = xLine[3];
                                        	// Only the value 5 checks the today-lock box; every
                                        	// other value clears it.
                                        	if (New.TdyType == "5")
                                        	{
                                        		chbHopTlock.Checked = true;
                                        	}
                                        	else
                                        	{
                                        		chbHopTlock.Checked = false;
                                        	}                                        	
                                        }
                                        else if (xLine[1] == "ShowClock" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        	New.ShowTclk = xLine[3];
                                        	// The value 1 checks the clock box; every other value
                                        	// clears it.
                                        	if (New.ShowTclk == "1")
                                        	{
                                        		chbShowTclk.Checked = true;
                                        	}
                                        	else
                                        	{
                                        		chbShowTclk.Checked = false;
                                        	}                                        	
                                        }
                                        else if (xLine[1] == "Language" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        	New.LangCodeHP = xLine[3];
                                        	// The language is chosen by matching the restored code
                                        	// against the items in cbLang.
                                        	cbLang.SelectedItem = New.LangCodeHP;
                                        }                                        
                                    }
                                    else if (appf == true)
                                    {
                                    	// Each App name carries its slot index, and a name outside
                                    	// the 36 listed is ignored. Values overwrite the array
                                    	// entries in place, so a slot missing from the file keeps
                                    	// its current values.
                                    	xLine = xLiner.Split('"');
                                        
    					                if (xLine[1]=="AppType0" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.AppType[0] = xLine[3];
                                        }
                                        else if (xLine[1]=="AppPath0" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.AppPath[0] = xLine[3];
                                        }
                                        else if (xLine[1]=="AppIcon0" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.AppIconPath[0] = xLine[3];
                                        }
                                        else if (xLine[1]=="AppName0" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.AppDispName[0] = xLine[3];
                                        }
                                        
                                        else if (xLine[1]=="AppType1" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.AppType[1] = xLine[3];
                                        }
                                        else if (xLine[1]=="AppPath1" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.AppPath[1] = xLine[3];
                                        }
                                        else if (xLine[1]=="AppIcon1" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.AppIconPath[1] = xLine[3];
                                        }
                                        else if (xLine[1]=="AppName1" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.AppDispName[1] = xLine[3];
                                        }

                                        else if (xLine[1]=="AppType2" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.AppType[2] = xLine[3];
                                        }
                                        else if (xLine[1]=="AppPath2" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.AppPath[2] = xLine[3];
                                        }
                                        else if (xLine[1]=="AppIcon2" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.AppIconPath[2] = xLine[3];
                                        }
                                        else if (xLine[1]=="AppName2" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.AppDispName[2] = xLine[3];
                                        }

    					                // A second if chain starts here. Each line carries only
    					                // one name, so at most one branch across both chains
    					                // matches it.
    					                if (xLine[1]=="AppType3" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.AppType[3] = xLine[3];
                                        }
                                        else if (xLine[1]=="AppPath3" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.AppPath[3] = xLine[3];
                                        }
                                        else if (xLine[1]=="AppIcon3" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.AppIconPath[3] = xLine[3];
                                        }
                                        else if (xLine[1]=="AppName3" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.AppDispName[3] = xLine[3];
                                        }
                                        
                                        else if (xLine[1]=="AppType4" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.AppType[4] = xLine[3];
                                        }
                                        else if (xLine[1]=="AppPath4" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.AppPath[4] = xLine[3];
                                        }
                                        else if (xLine[1]=="AppIcon4" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.AppIconPath[4] = xLine[3];
                                        }
                                        else if (xLine[1]=="AppName4" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.AppDispName[4] = xLine[3];
                                        }

                                        else if (xLine[1]=="AppType5" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.AppType[5] = xLine[3];
                                        }
                                        else if (xLine[1]=="AppPath5" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.AppPath[5] = xLine[3];
                                        }
                                        else if (xLine[1]=="AppIcon5" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.AppIconPath[5] = xLine[3];
                                        }
                                        else if (xLine[1]=="AppName5" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.AppDispName[5] = xLine[3];
                                        }

                                        else if (xLine[1]=="AppType6" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.AppType[6] = xLine[3];
                                        }
                                        else if (xLine[1]=="AppPath6" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.AppPath[6] = xLine[3];
                                        }
                                        else if (xLine[1]=="AppIcon6" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.AppIconPath[6] = xLine[3];
                                        }
                                        else if (xLine[1]=="AppName6" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.AppDispName[6] = xLine[3];
                                        }

                                        else if (xLine[1]=="AppType7" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.AppType[7] = xLine[3];
                                        }
                                        else if (xLine[1]=="AppPath7" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.AppPath[7] = xLine[3];
                                        }
                                        else if (xLine[1]=="AppIcon7" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.AppIconPath[7] = xLine[3];
                                        }
                                        else if (xLine[1]=="AppName7" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.AppDispName[7] = xLine[3];
                                        }

                                        else if (xLine[1]=="AppType8" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.AppType[8] = xLine[3];
                                        }
                                        else if (xLine[1]=="AppPath8" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.AppPath[8] = xLine[3];
                                        }
                                        else if (xLine[1]=="AppIcon8" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.AppIconPath[8] = xLine[3];
                                        }
                                        else if (xLine[1]=="AppName8" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.AppDispName[8] = xLine[3];
                                        }
                                    }
                                    else if (cntf == true)
                                    {
                                    	// Contact, Phone and PhoneType plus the index fill Cntct,
                                    	// Cntct1 and Cntct2 at that index. Names that match no
                                    	// branch are ignored.
                                    	xLine = xLiner.Split('"');
                                        
    					                if(xLine[1]=="Contact0" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.Cntct[0] = xLine[3];
                                        }
                                        else if (xLine[1]=="Phone0" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.Cntct1[0] = xLine[3];
                                        }
                                        else if (xLine[1]=="PhoneType0" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.Cntct2[0] = xLine[3];
                                        }

    					                else if(xLine[1]=="Contact1" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.Cntct[1] = xLine[3];
                                        }
                                        else if (xLine[1]=="Phone1" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.Cntct1[1] = xLine[3];
                                        }
                                        else if (xLine[1]=="PhoneType1" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.Cntct2[1] = xLine[3];
                                        }

    					                else if(xLine[1]=="Contact2" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.Cntct[2] = xLine[3];
                                        }
                                        else if (xLine[1]=="Phone2" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.Cntct1[2] = xLine[3];
                                        }
                                        else if (xLine[1]=="PhoneType2" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.Cntct2[2] = xLine[3];
                                        }

    					                else if(xLine[1]=="Contact3" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.Cntct[3] = xLine[3];
                                        }
                                        else if (xLine[1]=="Phone3" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.Cntct1[3] = xLine[3];
                                        }
                                        else if (xLine[1]=="PhoneType3" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.Cntct2[3] = xLine[3];
                                        }

    					                else if(xLine[1]=="Contact4" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.Cntct[4] = xLine[3];
                                        }
                                        else if (xLine[1]=="Phone4" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.Cntct1[4] = xLine[3];
                                        }
                                        else if (xLine[1]=="PhoneType4" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.Cntct2[4] = xLine[3];
                                        }

    					                else if(xLine[1]=="Contact5" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.Cntct[5] = xLine[3];
                                        }
                                        else if (xLine[1]=="Phone5" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.Cntct1[5] = xLine[3];
                                        }
                                        else if (xLine[1]=="PhoneType5" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.Cntct2[5] = xLine[3];
                                        }

    					                else if(xLine[1]=="Contact6" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.Cntct[6] = xLine[3];
                                        }
                                        else if (xLine[1]=="Phone6" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.Cntct1[6] = xLine[3];
                                        }
                                        else if (xLine[1]=="PhoneType6" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.Cntct2[6] = xLine[3];
                                        }

    					                else if(xLine[1]=="Contact7" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.Cntct[7] = xLine[3];
                                        }
                                        else if (xLine[1]=="Phone7" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.Cntct1[7] = xLine[3];
                                        }
                                        else if (xLine[1]=="PhoneType7" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.Cntct2[7] = xLine[3];
                                        }

    					                else if(xLine[1]=="Contact8" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.Cntct[8] = xLine[3];
                                        }
                                        else if (xLine[1]=="Phone8" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.Cntct1[8] = xLine[3];
                                        }
                                        else if (xLine[1]=="PhoneType8" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.Cntct2[8] = xLine[3];
                                        }
                                    }
                                    else if (wthf == true)
                                    {
                                    	xLine = xLiner.Split('"');
                                        
                                        // Options in the Weather section are applied in file
                                        // order, so WeatherDB, written first by the backup, sets
                                        // up the city list that Location then selects from.
                                        if (xLine[1] == "WeatherDB" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                            New.WthDBSel = xLine[3];
                                            cbWthDB.SelectedItem = New.WthDBSel;
                                            // The list is rebuilt when the restored database
                                            // differs from Old.WthDBSel or is Default. Otherwise the
                                            // list filled from the custom file above is kept.
                                            if (New.WthDBSel != Old.WthDBSel || cbWthDB.Text == "Default")
                                            {
                                            cbWthCity.Items.Clear();
                                            	// The branch follows the combo box text, not the
                                            	// restored string. New.WthDBSel is then rewritten to
                                            	// Default or Custom so that it agrees with the box.
                                            	if (cbWthDB.Text == "Default")
                                            	{
                                            	New.WthDBSel = "Default";
                                                // With the default database, the city editing
                                                // buttons and text boxes are disabled.
                                                btnNewCity.Enabled = false;
                                                btnAddCity.Enabled = false;
                                                btnDelCity.Enabled = false;
                                                btnEditCity.Enabled = false;
                                                tbCityName.Enabled = false;
                                                tbCityCode.Enabled = false;
                                                tbCityLand.Enabled = false;

                                                // xmlCity only sets how many rows are read, and the
                                                // names come from column 0 of wthNames. So wthNames
                                                // needs at least as many rows as xmlCity has
                                                // entries.
                                                int iCity = 0;
                                                foreach (string xNames in xmlCity)
                                                {
                                                    cbWthCity.Items.Add(wthNames[iCity][0]);
                                                    iCity++;
                                                }
                                            	}
                                            	else
                                            	{
                                            	  New.WthDBSel = "Custom";
                                                  // With the custom database, the city editing buttons
                                                  // and text boxes are enabled again.
                                                  btnNewCity.Enabled = true;
                                                  btnAddCity.Enabled = true;
                                                  btnDelCity.Enabled = true;
                                                  btnEditCity.Enabled = true;
                                                  tbCityName.Enabled = true;
                                                  tbCityCode.Enabled = true;
                                                  tbCityLand.Enabled = true;

                                                  // Uses cstNames built from the restored Custom.xml
                                                  // above, which is why the city file is parsed before
                                                  // settings.xml is read.
                                                  int iCity = 0;
                                                  foreach (string xNames in cstCity)
                                                  {
                                                      cbWthCity.Items.Add(cstNames[iCity][0]);
                                                      iCity++;
                                                  }
                                            	}
                                            }
                                        }
                                        else if (xLine[1] == "Location" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        New.WthLoca = xLine[3];
                                        // The city is selected by name in the list built from the
                                        // WeatherDB line or, if that line did not rebuild it, from
                                        // the custom file.
                                        cbWthCity.SelectedItem = New.WthLoca;
                                        }
                                        else if (xLine[1] == "LocationCode" && xLine[3] != null && xLine[3] != string.Empty)
                                        { New.WthLocaCd = xLine[3]; }
                                        
                                        else if (xLine[1] == "Celsius" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        // The value 1 selects the first temperature entry; every
                                        // other value selects the second.
                                        New.WthCelsius = xLine[3];
                                        if (New.WthCelsius == "1")
                                        {
                                        cbWthTmp.SelectedIndex = 0;
                                        }
                                        else
                                        {
                                        cbWthTmp.SelectedIndex = 1;
                                        }

                                        }
                                        else if (xLine[1] == "AutoDownload" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        	// The value 1 checks automatic download; every other
                                        	// value clears it.
                                        	New.WthAutoDL = xLine[3];
                                            if (New.WthAutoDL == "1")
                                            {
                                            	chbWthAutoDL.Checked = true;
                                            }
                                            else
                                            {
                                            	chbWthAutoDL.Checked = false;
                                            }                                        	
                                        }
                                        else if (xLine[1] == "RoamDownload" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        	// The value 1 checks roaming download; every other
                                        	// value clears it.
                                        	New.WthRoamDL = xLine[3];
                                            if (New.WthRoamDL == "1")
                                            {
                                            	chbWthRoamDL.Checked = true;
                                            }
                                            else
                                            {
                                            	chbWthRoamDL.Checked = false;
                                            }                                        	
                                        }
                                    }
                                    else if (thmf == true)
                                    {
                                    	xLine = xLiner.Split('"');
                                        
                                        // Theme options select items by name. ReadThm has already
                                        // run on the restored themes.xml before these lines are
                                        // reached.
                                        if (xLine[1] == "Theme" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                        	New.ThmName = xLine[3];
                                        	lbAprThm.SelectedItem = New.ThmName;
                                        }
                                        else if (xLine[1] == "BG" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                            New.ThmBG = xLine[3];
                                            cbAprBG.SelectedItem = New.ThmBG;
                                            // If no entry is selected after the name is assigned,
                                            // the first entry is selected, so the box is not left
                                            // empty.
                                            if (cbAprBG.SelectedIndex == -1)
                                            {
                                            	cbAprBG.SelectedIndex = 0;
                                            }
                                        }
                                        else if (xLine[1] == "CLK" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                            New.ThmCLK = xLine[3];
                                            // Same rule as the background box: the clock name is
                                            // assigned, and the first entry is used when nothing
                                            // ends up selected.
                                            cbAprClk.SelectedItem = New.ThmCLK;
                                            if (cbAprClk.SelectedIndex == -1)
                                            {
                                            	cbAprClk.SelectedIndex = 0;
                                            }
                                        }
                                        else if (xLine[1] == "ICO" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                            New.ThmICO = xLine[3];
                                            // Same rule for the icon set.
                                            cbAprIco.SelectedItem = New.ThmICO;
                                            if (cbAprIco.SelectedIndex == -1)
                                            {
                                            	cbAprIco.SelectedIndex = 0;
                                            }
                                        }
                                        else if (xLine[1] == "WTH" && xLine[3] != null && xLine[3] != string.Empty)
                                        {
                                            New.ThmWTH = xLine[3];
                                            // Same rule for the weather style.
                                            cbAprWth.SelectedItem = New.ThmWTH;
                                            if (cbAprWth.SelectedIndex == -1)
                                            {
                                            	cbAprWth.SelectedIndex = 0;
                                            }
                                        }
                                    }
                                }
                                // Runs after the loop, so the App values from the file are already
                                // in place. Each slot has its own try, so a non-numeric type or a
                                // missing lnchHTC row leaves only that combo box's text unchanged.
                                // A type above 1 selects a row of lnchHTC offset by 2: for
                                // example, type 4 reads lnchHTC[2,0]. Types 0 and 1 show the text
                                // FileName returns for the slot's path.
                                try
                                {
                                if(Int32.Parse(New.AppType[0]) > 1)
                                {
                                cbApp0.Text = lnchHTC[Int32.Parse(New.AppType[0])-2,0];
                                }
                                else
                                {
                                cbApp0.Text = FileName(New.AppPath[0], true, false);
                                }
                                }
                                catch{}
                                
    							// Slot 1 uses the same type-to-row mapping and the same FileName
    							// fallback.
    							try
    							{
                                if (Int32.Parse(New.AppType[1]) > 1)
                                {
                                cbApp1.Text = lnchHTC[Int32.Parse(New.AppType[1])-2,0];
                                }
                                else
                                {
                                cbApp1.Text = FileName(New.AppPath[1], true, false);
                                }
    							}
    							catch{}

    							try
    							{
                                if (Int32.Parse(New.AppType[2]) > 1)
                                {
                                cbApp2.Text = lnchHTC[Int32.Parse(New.AppType[2])-2,0];
                                }
                                else
                                {
                                cbApp2.Text = FileName(New.AppPath[2], true, false);
                                }
    							}
    							catch{}

    							try
    							{
                                if (Int32.Parse(New.AppType[3]) > 1)
                                {
                                cbApp3.Text = lnchHTC[Int32.Parse(New.AppType[3])-2,0];
                                }
                                else
                                {
                                cbApp3.Text = FileName(New.AppPath[3], true, false);
                                }
    							}
    							catch{}

    							try
    							{
                                if (Int32.Parse(New.AppType[4]) > 1)
                                {
                                cbApp4.Text = lnchHTC[Int32.Parse(New.AppType[4])-2,0];
                                }
                                else
                                {
                                cbApp4.Text = FileName(New.AppPath[4], true, false);
                                }
    							}
    							catch{}

    							try
    							{
                                if (Int32.Parse(New.AppType[5]) > 1)
                                {
                                cbApp5.Text = lnchHTC[Int32.Parse(New.AppType[5])-2,0];
                                }
                                else
                                {
                                cbApp5.Text = FileName(New.AppPath[5], true, false);
                                }
    							}
    							catch{}

    							// Slot 6; the same rules hold through slot 8 below.
    							try
    							{
                                if (Int32.Parse(New.AppType[6]) > 1)
                                {
                                cbApp6.Text = lnchHTC[Int32.Parse(New.AppType[6])-2,0];
                                }
                                else
                                {
                                cbApp6.Text = FileName(New.AppPath[6], true, false);
                                }
    							}
    							catch{}

    							try
    							{
                                if (Int32.Parse(New.AppType[7]) > 1)
                                {
                                cbApp7.Text = lnchHTC[Int32.Parse(New.AppType[7])-2,0];
                                }
                                else
                                {
                                cbApp7.Text = FileName(New.AppPath[7], true, false);
                                }
    							}
    							catch{}

    							try
    							{
                                if (Int32.Parse(New.AppType[8]) > 1)
                                {
                                cbApp8.Text = lnchHTC[Int32.Parse(New.AppType[8])-2,0];
                                }
                                else
                                {
                                cbApp8.Text = FileName(New.AppPath[8], true, false);
                                }
    							}
    							catch{}
    							
    							// Rebuilds the two tab lists from TabSet. tabsA starts with every
    							// tab in tabsHTC, and each listed tab moves to tabsB. Any
    							// exception, such as an empty or non-numeric entry, is swallowed
    							// here, and the list boxes may then not be refilled.
    							try
    							{
    								// TabSet is a comma-separated list of 1-based positions in
    								// tabsHTC. For example, 3,1 moves tabsHTC[2] and then
    								// tabsHTC[0] into tabsB in that order, and the rest stay in
    								// tabsA in tabsHTC order.
    								string[] newTabN = New.TabSet.Split(',');
    								tabsA.Clear();
    								tabsB.Clear();
    								foreach(string wTabs in tabsHTC)
    								{
    									tabsA.Add(wTabs);
    								}
    								foreach(string nTabs in newTabN)
    								{
    									tabsB.Add(tabsHTC[Int32.Parse(nTabs)-1]);
    									// Remove drops the first matching item. A position listed
    									// twice adds that tab to tabsB twice but removes it from
    									// tabsA only once.
    									tabsA.Remove(tabsHTC[Int32.Parse(nTabs)-1]);
    								}
    								int cntA = tabsA.Count;
    								int cntB = tabsB.Count;
    								lbTabsA.Items.Clear();
    								lbTabsB.Items.Clear();
    								// When no tab is left on side A, the buttons that move tabs
    								// from A to B are disabled instead of filling the list.
    								if (cntA > 0)
    								{
                             		for(int cAloop = 0; cAloop < cntA; cAloop++)
                              		{
                               		lbTabsA.Items.Add(tabsA[cAloop]);
                              		}                              		
    								}
    								else
    								{
    								btnMvAllB.Enabled = false;
    								btnMvTabB.Enabled = false;
    								}
    								// When side B is empty, the buttons that move tabs back to A
    								// are disabled.
    								if (cntB > 0)
    								{
                             		for(int cBloop = 0; cBloop < cntB; cBloop++)
                              		{
                               		lbTabsB.Items.Add(tabsB[cBloop]);
                              		}                              		
    								}
    								else
    								{
    								btnMvAllA.Enabled = false;
    								btnMvTabA.Enabled = false;
    								}
    							}
    							catch{}
    							
    							// Reached only when the whole settings file and the tab restore
    							// completed.
    							firstLoad = false;
    							// The restored values are held in New and in the controls at this
    							// point, and the message asks the user to save and exit to apply
    							// them.
    							MessageBox.Show("The restore will not be fully applied until you save your changes and exit.", "Warning");
                                }
    						}
    						catch
    						{
    							// Covers errors from reading settings.xml, the app refresh and the
    							// tab restore that were not swallowed in their own try blocks. The
    							// weather and theme files restored earlier stay in place.
    							MessageBox.Show("An error occurred while reading the settings.xml file.");
    						}
    					}
    				}
    				catch
    				{
    					// Reached when copying or parsing the weather file, or copying themes.xml,
    					// throws. settings.xml has not been read at this point.
    					MessageBox.Show("Backup could not be restored.  It is possible some backup files are missing.", "Restore Failed");
    				}

                        }
                    }
                    else
                    {
                        // Shown when the backup folder itself does not exist. No files are
                        // touched.
                        MessageBox.Show("No previous theme backup found.", "No Backup Found");
                    }
                }
                catch
                {
                    // Catches anything thrown outside the nested handlers, such as from the
                    // existence check or the confirmation dialog.
                    MessageBox.Show("Restore failed.  Please report this error.");
                }
                firstLoad = false;
          }
    }
}
