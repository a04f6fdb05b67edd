/*
 * Event handlers for the settings form. They copy control choices into the New settings object and
 * keep lists, arrays and list controls in step with each other. City and theme entries are each
 * held three ways: parallel ArrayLists, a jagged string array and a list control. Each add or
 * delete rebuilds the array and the control from the ArrayLists, in the same index order. Launcher
 * slots 0 to 8 map a combo index either to a built-in row of lnchHTC (0 to 5) or to a program in
 * allPgms (6 and up), then redraw their icon. Weather lookups run in a chain: a region download
 * fills the countries, and a country download fills the cities.
 */
using System;
using System.Drawing;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.Win32;

using ICSharpCode.SharpZipLib.Zip;

using Common;
using ExplorerPNG;
using ExplorerDIR;

namespace homecust
{
	public partial class homecust : System.Windows.Forms.Form
	{

		// <summary>
		// Event Handlers
		// </summary>

		private void cbWthCity_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Picking a saved city clears the manual entry boxes, so stale text from an earlier
			// edit cannot be saved against the newly selected row.
			int cBoxIndex = cbWthCity.SelectedIndex;
			if(tbCityName.Text != String.Empty)
				{tbCityName.Text = String.Empty;}
			if(tbCityCode.Text != String.Empty)
				{tbCityCode.Text = String.Empty;}
			if(tbCityLand.Text != String.Empty)
				{tbCityLand.Text = String.Empty;}
			// Only the Custom weather database takes its location from cstNames. Row layout is [0]
			// name, [1] code, [2] country, and the row index matches the combo index. An index of
			// -1 (cleared selection) leaves New untouched.
			if(New.WthDBSel == "Custom" && cBoxIndex >= 0)
			{
				New.WthLoca = cstNames[cBoxIndex][0];
				New.WthLocaCd = cstNames[cBoxIndex][1];
			}
		}

		private void cbApp0_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Combo indices 0 to 5 are the built-in launcher entries, and lnchHTC columns hold
			// display name, type and icon path. Indices from 6 up are programs from allPgms,
			// shifted by 6, so index 8 gives allPgms[2]. A negative index changes nothing but
			// still redraws.
			int i = cbApp0.SelectedIndex;
			if (i >= 0 && i < 6)
			{
				New.AppPath[0] = String.Empty;
				New.AppDispName[0] = lnchHTC[i,0];
				New.AppType[0] = lnchHTC[i,1];
				// While firstLoad is set, the icon path and custom icon are left as they are, so
				// values already in New survive the initial selection of the combo.
				if (!firstLoad)
				{
					New.AppIconPath[0] = lnchHTC[i,2];
					New.CustomIcon[0] = String.Empty;
				}
			}
			if (i >= 6)
			{
				// A program entry has no display name and type "1". Its icon path is cleared, so
				// the redraw has no icon path to use.
				New.AppPath[0] = allPgms[i-6].ToString();
				New.AppDispName[0] = String.Empty;
				New.AppType[0] = "1";
				if (!firstLoad)
				{
					New.AppIconPath[0] = String.Empty;
					New.CustomIcon[0] = String.Empty;
				}
			}
			// Redraw runs even when nothing was changed, for example for index -1.
			RedrawIcon0();
		}

		private void cbApp1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Same mapping as slot 0, writing to index 1 of the New arrays. Combo indices 0 to 5
			// are lnchHTC rows, and index 6 and up are allPgms[i-6].
			int i = cbApp1.SelectedIndex;
			if (i >= 0 && i < 6)
			{
				New.AppPath[1] = String.Empty;
				New.AppDispName[1] = lnchHTC[i,0];
				New.AppType[1] = lnchHTC[i,1];
				if (!firstLoad)
				{
					New.AppIconPath[1] = lnchHTC[i,2];
					New.CustomIcon[1] = String.Empty;
				}
			}
			if (i >= 6)
			{
				New.AppPath[1] = allPgms[i-6].ToString();
				New.AppDispName[1] = String.Empty;
				New.AppType[1] = "1";
				if (!firstLoad)
				{
					New.AppIconPath[1] = String.Empty;
					New.CustomIcon[1] = String.Empty;
				}
			}
			RedrawIcon1();
		}

		private void cbApp2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Same mapping as slot 0, writing to index 2 of the New arrays.
			int i = cbApp2.SelectedIndex;
			if (i >= 0 && i < 6)
			{
				New.AppPath[2] = String.Empty;
				New.AppDispName[2] = lnchHTC[i,0];
				New.AppType[2] = lnchHTC[i,1];
				if (!firstLoad)
				{
					New.AppIconPath[2] = lnchHTC[i,2];
					New.CustomIcon[2] = String.Empty;
				}
			}
			if (i >= 6)
			{
				New.AppPath[2] = allPgms[i-6].ToString();
				New.AppDispName[2] = String.Empty;
				New.AppType[2] = "1";
				if (!firstLoad)
				{
					New.AppIconPath[2] = String.Empty;
					New.CustomIcon[2] = String.Empty;
				}
			}
			RedrawIcon2();
		}

		private void cbApp3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Same mapping as slot 0, writing to index 3 of the New arrays.
			int i = cbApp3.SelectedIndex;
			if (i >= 0 && i < 6)
			{
				New.AppPath[3] = String.Empty;
				New.AppDispName[3] = lnchHTC[i,0];
				New.AppType[3] = lnchHTC[i,1];
				if (!firstLoad)
				{
					New.AppIconPath[3] = lnchHTC[i,2];
					New.CustomIcon[3] = String.Empty;
				}
			}
			if (i >= 6)
			{
				New.AppPath[3] = allPgms[i-6].ToString();
				New.AppDispName[3] = String.Empty;
				New.AppType[3] = "1";
				if (!firstLoad)
				{
					New.AppIconPath[3] = String.Empty;
					New.CustomIcon[3] = String.Empty;
				}
			}
			RedrawIcon3();
		}

		private void cbApp4_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Same mapping as slot 0, writing to index 4 of the New arrays.
			int i = cbApp4.SelectedIndex;
			if (i >= 0 && i < 6)
			{
				New.AppPath[4] = String.Empty;
				New.AppDispName[4] = lnchHTC[i,0];
				New.AppType[4] = lnchHTC[i,1];
				if (!firstLoad)
				{
					New.AppIconPath[4] = lnchHTC[i,2];
					New.CustomIcon[4] = String.Empty;
				}
			}
			if (i >= 6)
			{
				New.AppPath[4] = allPgms[i-6].ToString();
				New.AppDispName[4] = String.Empty;
				New.AppType[4] = "1";
				if (!firstLoad)
				{
					New.AppIconPath[4] = String.Empty;
					New.CustomIcon[4] = String.Empty;
				}
			}
			RedrawIcon4();
		}

		private void cbApp5_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Same mapping as slot 0, writing to index 5 of the New arrays.
			int i = cbApp5.SelectedIndex;
			if (i >= 0 && i < 6)
			{
				New.AppPath[5] = String.Empty;
				New.AppDispName[5] = lnchHTC[i,0];
				New.AppType[5] = lnchHTC[i,1];
				if (!firstLoad)
				{
					New.AppIconPath[5] = lnchHTC[i,2];
					New.CustomIcon[5] = String.Empty;
				}
			}
			if (i >= 6)
			{
				New.AppPath[5] = allPgms[i-6].ToString();
				New.AppDispName[5] = String.Empty;
				New.AppType[5] = "1";
				if (!firstLoad)
				{
					New.AppIconPath[5] = String.Empty;
					New.CustomIcon[5] = String.Empty;
				}
			}
			RedrawIcon5();
		}

		private void cbApp6_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Same mapping as slot 0, writing to index 6 of the New arrays.
			int i = cbApp6.SelectedIndex;
			if (i >= 0 && i < 6)
			{
				New.AppPath[6] = String.Empty;
				New.AppDispName[6] = lnchHTC[i,0];
				New.AppType[6] = lnchHTC[i,1];
				if (!firstLoad)
				{
					New.AppIconPath[6] = lnchHTC[i,2];
					New.CustomIcon[6] = String.Empty;
				}
			}
			if (i >= 6)
			{
				New.AppPath[6] = allPgms[i-6].ToString();
				New.AppDispName[6] = String.Empty;
				New.AppType[6] = "1";
				if (!firstLoad)
				{
					New.AppIconPath[6] = String.Empty;
					New.CustomIcon[6] = String.Empty;
				}
			}
			RedrawIcon6();
		}

		private void cbApp7_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Same mapping as slot 0, writing to index 7 of the New arrays.
			int i = cbApp7.SelectedIndex;
			if (i >= 0 && i < 6)
			{
				New.AppPath[7] = String.Empty;
				New.AppDispName[7] = lnchHTC[i,0];
				New.AppType[7] = lnchHTC[i,1];
				if (!firstLoad)
				{
					New.AppIconPath[7] = lnchHTC[i,2];
					New.CustomIcon[7] = String.Empty;
				}
			}
			if (i >= 6)
			{
				New.AppPath[7] = allPgms[i-6].ToString();
				New.AppDispName[7] = String.Empty;
				New.AppType[7] = "1";
				if (!firstLoad)
				{
					New.AppIconPath[7] = String.Empty;
					New.CustomIcon[7] = String.Empty;
				}
			}
			RedrawIcon7();
		}

		private void cbApp8_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Same mapping as slot 0, writing to index 8 of the New arrays.
			int i = cbApp8.SelectedIndex;
			if (i >= 0 && i < 6)
			{
				New.AppPath[8] = String.Empty;
				New.AppDispName[8] = lnchHTC[i,0];
				New.AppType[8] = lnchHTC[i,1];
				if (!firstLoad)
				{
					New.AppIconPath[8] = lnchHTC[i,2];
					New.CustomIcon[8] = String.Empty;
				}
			}
			if (i >= 6)
			{
				New.AppPath[8] = allPgms[i-6].ToString();
				New.AppDispName[8] = String.Empty;
				New.AppType[8] = "1";
				if (!firstLoad)
				{
					New.AppIconPath[8] = String.Empty;
					New.CustomIcon[8] = String.Empty;
				}
			}
			RedrawIcon8();
		}

		//
		// City Maintenance
		//

		private void btnAddCity_Click(object sender, System.EventArgs e)
		{
			// wthManEntry chooses the source. When true, the three text boxes are used, as set by
			// Edit City or New City. When false, the online region/country/city combos are used,
			// as set by the online city button.
			if(wthManEntry)
			{
				string Cty = tbCityName.Text;
				if(Cty != String.Empty &&
				   tbCityCode.Text != String.Empty &&
				   tbCityLand.Text != String.Empty)
				{
					// The ArrayLists are rebuilt from cstNames, not reused. This relies on
					// cstNames holding one row per item of cbWthCity.
					cstCity = new ArrayList();
					cstLoca = new ArrayList();
					cstLand = new ArrayList();
					int cCount = 0;
					int i = cbWthCity.SelectedIndex;
					// With a city selected, the text boxes overwrite that row in place before the
					// copy. With none selected (index -1, as New City leaves it), the entry is
					// appended after the copy.
					if(i >= 0)
					{
						cstNames[i][0] = Cty;
						cstNames[i][1] = tbCityCode.Text;
						cstNames[i][2] = tbCityLand.Text;
					}
					for(int j=0; j<cbWthCity.Items.Count; j++)
					{
						cstCity.Add(cstNames[j][0]);
						cstLoca.Add(cstNames[j][1]);
						cstLand.Add(cstNames[j][2]);
						cCount++;
					}
					if(i < 0)
					{
						cstCity.Add(Cty);
						cstLoca.Add(tbCityCode.Text);
						cstLand.Add(tbCityLand.Text);
					}

					cbWthCity.Items.Clear();
					// The array gets cCount+1 rows, but only as many rows as cstCity holds are
					// filled and listed. In the append case that is all of them: 3 cities plus 1
					// new gives 4.
					cstNames = new string[cCount+1][];
					for(int k=0; k<(cCount+1); k++)
					{
						cstNames[k] = new string[3];
					}
					int l = 0;
					foreach (object cty in cstCity)
					{
						cstNames[l][0] = cstCity[l].ToString();
						cstNames[l][1] = cstLoca[l].ToString();
						cstNames[l][2] = cstLand[l].ToString();
						cbWthCity.Items.Add(cstNames[l][0]);
						l++;
					}
					// Reselects the saved city by its text, which still holds the new name because
					// the boxes are cleared only afterwards.
					cbWthCity.SelectedItem = tbCityName.Text;
					tbCityName.Text = String.Empty;
					tbCityCode.Text = String.Empty;
					tbCityLand.Text = String.Empty;
					// Marks the custom city list as changed.
					rbCstXml = true;
				}
				else
				{
					MessageBox.Show("Please enter a city before you save.","No City Entered",
						 MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				}
			}
			else
			{
				int Sel = cbWthIcity.SelectedIndex;
				if (Sel >= 0)
				{
					// Online mode always appends. The name comes from cbWthIcity, the code from
					// icityCode at the same index, and the country from the selected text of
					// cbWthIcntry.
					string Cty = cbWthIcity.SelectedItem.ToString();
					cstCity = new ArrayList();
					cstLoca = new ArrayList();
					cstLand = new ArrayList();
					int cCount = 0;
					for(int j=0; j<cbWthCity.Items.Count; j++)
					{
						cstCity.Add(cstNames[j][0]);
						cstLoca.Add(cstNames[j][1]);
						cstLand.Add(cstNames[j][2]);
						cCount++;
					}
					cstCity.Add(Cty);
					cstLoca.Add(icityCode[Sel]);
					// cbWthIcntry must have a selection here, which holds once the city list has
					// been filled from a chosen country.
					cstLand.Add(cbWthIcntry.SelectedItem.ToString());

					cbWthCity.Items.Clear();
					cstNames = new string[cCount+1][];
					for(int k=0; k<(cCount+1); k++)
					{
						cstNames[k] = new string[3];
					}
					int l = 0;
					foreach (object cty in cstCity)
					{
						cstNames[l][0] = cstCity[l].ToString();
						cstNames[l][1] = cstLoca[l].ToString();
						cstNames[l][2] = cstLand[l].ToString();
						cbWthCity.Items.Add(cstNames[l][0]);
						l++;
					}
					cbWthCity.SelectedItem = Cty;
                    rbCstXml = true;
				}
				else
				{
					MessageBox.Show("Please select a city before you save.","No City Selected",
						 MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				}
			}
		}

		private void btnEditCity_Click(object sender, System.EventArgs e)
		{
			// Copies the selected row into the text boxes. It then switches to manual entry, so
			// the next Save City overwrites that row.
			int i = cbWthCity.SelectedIndex;
			if(i >= 0)
			{
				tbCityName.Text = cstNames[i][0];
				tbCityCode.Text = cstNames[i][1];
				tbCityLand.Text = cstNames[i][2];
			}
			pnlNetCity.Visible = false;
			wthManEntry = true;
		}

		private void btnDelCity_Click(object sender, System.EventArgs e)
		{
			// Items are removed by the same index from the combo and from cstCity, cstLoca and
			// cstLand, so those lists must line up with the combo entries. cstNames is then
			// rebuilt from the lists.
			int Sel = cbWthCity.SelectedIndex;
			if (Sel >= 0)
			{
				cbWthCity.Items.RemoveAt(Sel);
				cstCity.RemoveAt(Sel);
				cstLoca.RemoveAt(Sel);
				cstLand.RemoveAt(Sel);

				int cCount = cbWthCity.Items.Count;

				cbWthCity.Items.Clear();
				cstNames = new string[cCount][];
				for(int k=0; k<(cCount); k++)
				{
					cstNames[k] = new string[3];
				}
				int l = 0;
				foreach (object cty in cstCity)
				{
					cstNames[l][0] = cstCity[l].ToString();
					cstNames[l][1] = cstLoca[l].ToString();
					cstNames[l][2] = cstLand[l].ToString();
					cbWthCity.Items.Add(cstNames[l][0]);
					l++;
				}
				// The selection is cleared, so a following manual save appends rather than
				// overwrites.
				cbWthCity.SelectedIndex = -1;
				rbCstXml = true;
			}
		}

		private void btnNewCity_Click(object sender, System.EventArgs e)
		{
			// Clearing the selection to -1 makes the next manual Save City take the append branch.
			// Clearing it also triggers the selection handler, which empties the boxes again.
			pnlNetCity.Visible = false;
			tbCityName.Text = String.Empty;
			tbCityCode.Text = String.Empty;
			tbCityLand.Text = String.Empty;
			tbCityName.Focus();
			cbWthCity.SelectedIndex = -1;
			wthManEntry = true;
		}

		//
		// Language
		//
		private void cbLang_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// langNames rows hold [0] the HP code and [1] the language code. The row index follows
			// the combo order.
			int i = cbLang.SelectedIndex;
			New.LangCode = langNames[i][1];
			New.LangCodeHP = langNames[i][0];
		}

		//
		// Donate
		//

		private void pictureBox2_Click(object sender, System.EventArgs e)
		{
			// Fixed donation URL, with its query values percent-encoded.
			string DonateURL = "https://www.paypal.com/cgi-bin/webscr?cmd=_xclick&business="+
					"donations%40maker%2eexample&item_name=Software%2FSupport&page_style=PayPal"+
					"&no_shipping=1&cn=Comments&tax=0&currency_code=USD&bn=PP%2dDonationsBF&charset=UTF%2d8";
			// The embedded browser is made visible, and setting Url starts the navigation.
			wbDonate.Visible = true;
			wbDonate.Url = new System.Uri(DonateURL);
		}

		//
		// Appearance
		//

		private void btnSaveThm_Click(object sender, System.EventArgs e)
		{
			newThmNm = tbThmName.Text;
			if (newThmNm != String.Empty)
			{
				// The xml lists are rebuilt from thmNames, one row per entry of lbAprThm, and the
				// new theme is appended last. Row layout is [0] name, [1] background, [2] clock,
				// [3] icons, [4] weather.
				xmlThm.Clear();
				xmlBG.Clear();
				xmlCLK.Clear();
				xmlICO.Clear();
				xmlWTH.Clear();

				int cntThm = 0;
				int cnt = lbAprThm.Items.Count;
				for (int j=0; j<cnt; j++)
				{
					xmlThm.Add(thmNames[j][0]);
					xmlBG.Add(thmNames[j][1]);
					xmlCLK.Add(thmNames[j][2]);
					xmlICO.Add(thmNames[j][3]);
					xmlWTH.Add(thmNames[j][4]);
					cntThm++;
				}
					xmlThm.Add(newThmNm);
					// All four appearance combos need a selection. SelectedItem is dereferenced
					// with no null check.
					xmlBG.Add(cbAprBG.SelectedItem.ToString());
					xmlCLK.Add(cbAprClk.SelectedItem.ToString());
					xmlICO.Add(cbAprIco.SelectedItem.ToString());
					xmlWTH.Add(cbAprWth.SelectedItem.ToString());

				lbAprThm.Items.Clear();
				// Sized cntThm+1 for the appended theme. With 2 saved themes, 3 rows are built and
				// listed.
				thmNames = new string[cntThm+1][];
				for (int m=0; m<(cntThm+1); m++)
				{
					thmNames[m] = new string[5];
				}
				int n = 0;
				foreach (object thm in xmlThm)
				{
					thmNames[n][0] = xmlThm[n].ToString();
					thmNames[n][1] = xmlBG[n].ToString();
					thmNames[n][2] = xmlCLK[n].ToString();
					thmNames[n][3] = xmlICO[n].ToString();
					thmNames[n][4] = xmlWTH[n].ToString();
					lbAprThm.Items.Add(thmNames[n][0]);
					n++;
				}
				// Selection is by text. If the name was already in the list, the first matching
				// entry is selected.
				lbAprThm.SelectedItem = newThmNm;
				New.ThmName = lbAprThm.SelectedItem.ToString();
                tbThmName.Text = String.Empty;
				rbThmXml = true;
			}
			else
			{
				MessageBox.Show("Please enter a name for the theme and save again."
				, "Try Again");
			}
		}

		/// <summary>
		/// Applies a saved theme by selecting its four parts in the combos by text. A part that is
		/// no longer listed does not match, and that combo keeps its current selection.
		/// </summary>
		private void btnLoadThm_Click(object sender, System.EventArgs e)
		{
			int Index = lbAprThm.SelectedIndex;
			if (Index < 0)
				return;
			New.ThmName = thmNames[Index][0];
			cbAprBG.SelectedItem = thmNames[Index][1];
			cbAprClk.SelectedItem = thmNames[Index][2];
			cbAprIco.SelectedItem = thmNames[Index][3];
			cbAprWth.SelectedItem = thmNames[Index][4];
			lbAprThm.SelectedIndex = Index;
			New.ThmName = lbAprThm.SelectedItem.ToString();
		}

		private void btnDelThm_Click(object sender, System.EventArgs e)
		{
			int index = lbAprThm.SelectedIndex;
			if (index < 0)
				return;
			// Removes the same index from the list box and from all five xml lists, then rebuilds
			// thmNames from those lists.
			lbAprThm.Items.RemoveAt(index);
			xmlThm.RemoveAt(index);
			xmlBG.RemoveAt(index);
			xmlCLK.RemoveAt(index);
			xmlICO.RemoveAt(index);
			xmlWTH.RemoveAt(index);

			int cntThm = lbAprThm.Items.Count;

			lbAprThm.Items.Clear();
			thmNames = new string[cntThm][];
			for (int m=0; m<(cntThm); m++)
			{
				thmNames[m] = new string[5];
			}
			int n = 0;
			foreach (object thm in xmlThm)
			{
				thmNames[n][0] = xmlThm[n].ToString();
				thmNames[n][1] = xmlBG[n].ToString();
				thmNames[n][2] = xmlCLK[n].ToString();
				thmNames[n][3] = xmlICO[n].ToString();
				thmNames[n][4] = xmlWTH[n].ToString();
				lbAprThm.Items.Add(thmNames[n][0]);
				n++;
			}
			lbAprThm.SelectedIndex = -1;
			rbThmXml = true;
		}

		/// <summary>
		/// The outer catch covers an empty selection: SelectedItem is null, ToString throws, and
		/// nothing happens.
		/// </summary>
		private void btnDelBG_Click(object sender, System.EventArgs e)
		{
			try{
				string delBG = cbAprBG.SelectedItem.ToString();
				DialogResult result;
				result = MessageBox.Show ("Are you sure you want to delete the background " + delBG + "?",
				    "Delete Background?",
				     MessageBoxButtons.YesNo,
				     MessageBoxIcon.Warning,
				     MessageBoxDefaultButton.Button2);
				 if (result == DialogResult.Yes)
				 {
					try{
						using (new Common.CWaitCursor())
						{
						// The whole set folder is deleted recursively. The name then leaves the
						// combo and listOfBg and is added to dlBG before PopDl is called.
						System.IO.Directory.Delete(bgPath + @"\" + delBG, true);
						cbAprBG.Items.Remove(delBG);
						listOfBg.Remove(delBG);
						dlBG.Add(delBG);
						// The combo falls back to the background of the current theme, and the
						// theme selection is cleared because the loaded theme may now be
						// incomplete.
						cbAprBG.SelectedItem = New.ThmBG;
						lbAprThm.SelectedIndex = -1;
						PopDl();
						}
						MessageBox.Show(delBG + " has been removed.", "Background Removed");
					}
					catch
					{MessageBox.Show(delBG + " could not be deleted.  Please remove this set manually","Delete Error");}
				 }
			}
			catch
			{}
		}

		/// <summary>
		/// Same flow as background deletion, for clock sets under clkPath. The outer catch ignores
		/// an empty selection.
		/// </summary>
		private void btnDelCLK_Click(object sender, System.EventArgs e)
		{
			try{
				string delClk = cbAprClk.SelectedItem.ToString();
				DialogResult result;
				result = MessageBox.Show ("Are you sure you want to delete the clock " + delClk + "?",
				    "Delete Clock?",
				     MessageBoxButtons.YesNo,
				     MessageBoxIcon.Warning,
				     MessageBoxDefaultButton.Button2);
				 if (result == DialogResult.Yes)
				 {
					try{
						using (new Common.CWaitCursor())
						{
						System.IO.Directory.Delete(clkPath + @"\" + delClk, true);
						cbAprClk.Items.Remove(delClk);
						listOfClk.Remove(delClk);
						dlCLK.Add(delClk);
						cbAprClk.SelectedItem = New.ThmCLK;
						lbAprThm.SelectedIndex = -1;
						PopDl();
						}
						MessageBox.Show(delClk + " has been removed.", "Clock Removed");
					}
					catch
					{MessageBox.Show(delClk + " could not be deleted.  Please remove this set manually","Delete Error");}
				 }
			}
			catch
			{}
		}

		/// <summary>
		/// Same flow as background deletion, for icon sets under icoPath.
		/// </summary>
		private void btnDelICO_Click(object sender, System.EventArgs e)
		{
			try{
				string delIco = cbAprIco.SelectedItem.ToString();
				DialogResult result;
				result = MessageBox.Show ("Are you sure you want to delete the icon set " + delIco + "?",
				    "Delete Icon Set?",
				     MessageBoxButtons.YesNo,
				     MessageBoxIcon.Warning,
				     MessageBoxDefaultButton.Button2);
				 if (result == DialogResult.Yes)
				 {
					try{
						using (new Common.CWaitCursor())
						{
						System.IO.Directory.Delete(icoPath + @"\" + delIco, true);
						cbAprIco.Items.Remove(delIco);
						listOfIco.Remove(delIco);
						dlICO.Add(delIco);
						cbAprIco.SelectedItem = New.ThmICO;
						lbAprThm.SelectedIndex = -1;
						PopDl();
						}
						MessageBox.Show(delIco + " has been removed.", " Icon Set Removed");
					}
					catch
					{MessageBox.Show(delIco + " could not be deleted.  Please remove this set manually","Delete Error");}
				 }
			}
			catch
			{}
		}

		/// <summary>
		/// Same flow as background deletion, for weather icon sets under wthPath.
		/// </summary>
		private void btnDelWTH_Click(object sender, System.EventArgs e)
		{
			try{
				string delWth = cbAprWth.SelectedItem.ToString();
				DialogResult result;
				result = MessageBox.Show ("Are you sure you want to delete the weather icon set " + delWth + "?",
				    "Delete Weather Set?",
				     MessageBoxButtons.YesNo,
				     MessageBoxIcon.Warning,
				     MessageBoxDefaultButton.Button2);
				 if (result == DialogResult.Yes)
				 {
					try{
						using (new Common.CWaitCursor())
						{
						System.IO.Directory.Delete(wthPath + @"\" + delWth, true);
						cbAprWth.Items.Remove(delWth);
						listOfWth.Remove(delWth);
						dlWTH.Add(delWth);
						cbAprWth.SelectedItem = New.ThmWTH;
						lbAprThm.SelectedIndex = -1;
						PopDl();
						}
						MessageBox.Show(delWth + " has been removed.", "Weather Set Removed");
					}
					catch
					{MessageBox.Show(delWth + " could not be deleted.  Please remove this set manually","Delete Error");}
				 }
			}
			catch
			{}
		}

		//
		// Tabbed Menu
		//

		private void btnMvTabA_Click(object sender, System.EventArgs e)
		{
			String Sel;
			// A null SelectedItem makes ToString throw, and the catch turns that into null, so an
			// empty selection moves nothing.
			try{Sel = lbTabsB.SelectedItem.ToString();}catch{Sel = null;}
			if (Sel != null)
			{
				// Remove takes the first equal string, and the item is appended to the end of
				// tabsA. Both list boxes are then rebuilt from tabsA and tabsB.
				tabsB.Remove(Sel);
				tabsA.Add(Sel);
				lbTabsB.Items.Clear();
				lbTabsA.Items.Clear();
				int aCnt = tabsA.Count;
				int bCnt = tabsB.Count;
				if (aCnt > 0)
				{
					for ( int i=0; i<aCnt; i++ )
					{
						lbTabsA.Items.Add(tabsA[i]);
					}
				}
				if (bCnt > 0)
				{
					for ( int i=0; i<bCnt; i++ )
					{
						lbTabsB.Items.Add(tabsB[i]);
					}
				}
				bCnt = tabsB.Count;
				// When list B is empty, the buttons that pull from B are disabled and the ones
				// that push to B stay on.
				if (bCnt == 0)
				{
					btnMvAllA.Enabled = false;
					btnMvTabA.Enabled = false;
					btnMvAllB.Enabled = true;
					btnMvTabB.Enabled = true;
				}
				else
				{
					btnMvAllA.Enabled = true;
					btnMvTabA.Enabled = true;
					btnMvAllB.Enabled = true;
					btnMvTabB.Enabled = true;
				}
			}
		}

		private void btnMvTabB_Click(object sender, System.EventArgs e)
		{
			String Sel;
			// Mirror of the move to A: the selected item of list A is appended to tabsB.
			try{Sel = lbTabsA.SelectedItem.ToString();}catch{Sel = null;}
			if (Sel != null)
			{
				tabsA.Remove(Sel);
				tabsB.Add(Sel);
				lbTabsA.Items.Clear();
				lbTabsB.Items.Clear();
				int aCnt = tabsA.Count;
				int bCnt = tabsB.Count;
				if (aCnt > 0)
				{
					for ( int i=0; i<aCnt; i++ )
					{
						lbTabsA.Items.Add(tabsA[i]);
					}
				}
				if (bCnt > 0)
				{
					for ( int i=0; i<bCnt; i++ )
					{
						lbTabsB.Items.Add(tabsB[i]);
					}
				}
				aCnt = tabsA.Count;
				// When list A is empty, the buttons that take from A are disabled.
				if (aCnt == 0)
				{
					btnMvAllA.Enabled = true;
					btnMvTabA.Enabled = true;
					btnMvAllB.Enabled = false;
					btnMvTabB.Enabled = false;
				}
				else
				{
					btnMvAllA.Enabled = true;
					btnMvTabA.Enabled = true;
					btnMvAllB.Enabled = true;
					btnMvTabB.Enabled = true;
				}
			}
		}

		private void btnMvAllA_Click(object sender, System.EventArgs e)
		{
			// Appends every B entry to tabsA and lbTabsA in order. lbTabsA is not cleared, since
			// it already mirrors tabsA.
			int bCnt = tabsB.Count;
			if(bCnt > 0)
			{
				lbTabsB.Items.Clear();
				for (int i=0; i<bCnt; i++)
				{
					tabsA.Add(tabsB[i]);
					lbTabsA.Items.Add(tabsB[i]);
				}
				tabsB.Clear();
				btnMvAllB.Enabled = true;
				btnMvTabB.Enabled = true;
				btnMvAllA.Enabled = false;
				btnMvTabA.Enabled = false;
			}
		}

		private void btnMvAllB_Click(object sender, System.EventArgs e)
		{
			// Mirror of moving all to A: every A entry is appended to B, and A ends up empty.
			int aCnt = tabsA.Count;
			if(aCnt > 0)
			{
				lbTabsA.Items.Clear();
				for (int i=0; i<aCnt; i++)
				{
					tabsB.Add(tabsA[i]);
					lbTabsB.Items.Add(tabsA[i]);
				}
				tabsA.Clear();
				btnMvAllB.Enabled = false;
				btnMvTabB.Enabled = false;
				btnMvAllA.Enabled = true;
				btnMvTabA.Enabled = true;
			}
		}

		private void btnTabAUp_Click(object sender, System.EventArgs e)
		{
			int Sel;
			int Max = tabsA.Count;
			try{Sel = lbTabsA.SelectedIndex;}catch{Sel = -1;}

			// Index 0 cannot move up, and -1 (no selection) is rejected.
			if(Sel > 0 && Sel < Max)
			{
				int Top = Sel - 1;
				ArrayList Dup = new ArrayList();
				String Text = tabsA[Sel].ToString();
				int Cnt = tabsA.Count;
				if (Cnt > 1)
				{
					for (int i=0; i<Cnt; i++)
					{
						Dup.Add(tabsA[i]);
					}
					tabsA.Clear();
					// The item is removed from the copy and reinserted at Top. For [a,b,c] with c
					// selected, Top is 1, Dup becomes [a,b], and the result is [a,c,b]. With
					// duplicate names, Remove takes the first equal entry.
					Dup.Remove(Text);
					for (int i=0; i<Cnt; i++)
					{
						if (i < Top)
						{
							tabsA.Add(Dup[i]);
						}
						else if(i == Top)
						{
							tabsA.Add(Text);
						}
						else
						{
							tabsA.Add(Dup[i-1]);
						}
					}
					Cnt = tabsA.Count;
					lbTabsA.Items.Clear();
					for (int i=0; i<Cnt; i++)
					{
						lbTabsA.Items.Add(tabsA[i]);
					}
					// Reselects the moved entry by its text, so repeated clicks keep moving the
					// same entry.
					lbTabsA.SelectedItem = Text;
				}
			}
		}
		/// <summary>
		/// Same reordering as btnTabAUp, applied to tabsB and lbTabsB.
		/// </summary>
		private void btnTabBUp_Click(object sender, System.EventArgs e)
		{
			int Sel;
			int Max = tabsB.Count;
			try{Sel = lbTabsB.SelectedIndex;}catch{Sel = -1;}

			if(Sel > 0 && Sel < Max)
			{
				int Top = Sel - 1;
				ArrayList Dup = new ArrayList();
				String Text = tabsB[Sel].ToString();
				int Cnt = tabsB.Count;
				if (Cnt > 1)
				{
					for (int i=0; i<Cnt; i++)
					{
						Dup.Add(tabsB[i]);
					}
					tabsB.Clear();
					Dup.Remove(Text);
					for (int i=0; i<Cnt; i++)
					{
						if (i < Top)
						{
							tabsB.Add(Dup[i]);
						}
						else if(i == Top)
						{
							tabsB.Add(Text);
						}
						else
						{
							tabsB.Add(Dup[i-1]);
						}
					}
					Cnt = tabsB.Count;
					lbTabsB.Items.Clear();
					for (int i=0; i<Cnt; i++)
					{
						lbTabsB.Items.Add(tabsB[i]);
					}
					lbTabsB.SelectedItem = Text;
				}
			}
		}

		private void btnTabADn_Click(object sender, System.EventArgs e)
		{
			int Sel;
			int Max = tabsA.Count;
			try{Sel = lbTabsA.SelectedIndex;}catch{Sel = -1;}

			// Any valid selection passes here. The check below rejects the last entry, because Top
			// would equal Max.
			if (Sel >= 0 && Sel < Max)
			{
				int Top = Sel + 1;
				ArrayList Dup = new ArrayList();
				String Text = tabsA[Sel].ToString();
				int Cnt = tabsA.Count;
				if (Cnt > 1 && Top <= (Max - 1))
				{
					for (int i=0; i<Cnt; i++)
					{
						Dup.Add(tabsA[i]);
					}
					tabsA.Clear();
					// For [a,b,c] with a selected, Top is 1, Dup becomes [b,c], and the loop adds
					// b, a, c in that order.
					Dup.Remove(Text);
					for (int i=0; i<Cnt; i++)
					{
						if (i < Top)
						{
							tabsA.Add(Dup[i]);
						}
						else if(i == Top)
						{
							tabsA.Add(Text);
						}
						else
						{
							tabsA.Add(Dup[i-1]);
						}
					}
					Cnt = tabsA.Count;
					lbTabsA.Items.Clear();
					for (int i=0; i<Cnt; i++)
					{
						lbTabsA.Items.Add(tabsA[i]);
					}
					lbTabsA.SelectedItem = Text;
				}
			}
		}

		/// <summary>
		/// Same reordering as btnTabADn, applied to tabsB and lbTabsB.
		/// </summary>
		private void btnTabBDn_Click(object sender, System.EventArgs e)
		{
			int Sel;
			int Max = tabsB.Count;
			try{Sel = lbTabsB.SelectedIndex;}catch{Sel = -1;}

			if (Sel >= 0 && Sel < Max)
			{
				int Top = Sel + 1;
				ArrayList Dup = new ArrayList();
				String Text = tabsB[Sel].ToString();
				int Cnt = tabsB.Count;
				if (Cnt > 1 && Top <= (Max - 1))
				{
					for (int i=0; i<Cnt; i++)
					{
						Dup.Add(tabsB[i]);
					}
					tabsB.Clear();
					Dup.Remove(Text);
					for (int i=0; i<Cnt; i++)
					{
						if (i < Top)
						{
							tabsB.Add(Dup[i]);
						}
						else if(i == Top)
						{
							tabsB.Add(Text);
						}
						else
						{
							tabsB.Add(Dup[i-1]);
						}
					}
					Cnt = tabsB.Count;
					lbTabsB.Items.Clear();
					for (int i=0; i<Cnt; i++)
					{
						lbTabsB.Items.Add(tabsB[i]);
					}
					lbTabsB.SelectedItem = Text;
				}
			}
		}

		//
		// Appearance
		//

		private void btnRldApr_Click(object sender, System.EventArgs e)
		{
			// Save copies every chosen set again, changed or not, and reloads the plugin.
			reapplyThm = true;
			reloadPlg = true;
		}

		//
		// Launcher Icons
		//

		/// <summary>
		/// Offers every PNG under icoPath and mydocPath; the chosen one becomes the custom icon of
		/// the slot, and redraw shows it.
		/// </summary>
		private void SelectIcon(int slot, MethodInvoker redraw)
		{
			// The PNG lists are cleared first, so each dialog shows only the current scan. allPNGs
			// and allPNGsPth stay parallel by index.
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
				// The chosen path is stored both as the icon path and as the custom icon. A
				// cancelled dialog leaves the slot unchanged.
				New.AppIconPath[slot] = pngExplorer.SelectedPath;
				New.CustomIcon[slot] = pngExplorer.SelectedPath;
				redraw();
			}
			pngExplorer.Dispose();
		}

		private void scanForPNG_FileEvent(object sender, Common.FileEventArgs e)
		{
			// Each PNG found is loaded as a Bitmap right away, and its full path is added at the
			// same index.
			allPNGs.Add(new Bitmap(e.Info.FullName));
			allPNGsPth.Add(e.Info.FullName);
		}

		private void btnIcoSel0_Click(object sender, System.EventArgs e)
		{
			// Slots 0 to 8 differ only in the index and the redraw method passed to SelectIcon.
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

		//
		// Weather
		//

		private void cbWthTmp_SelectedIndexChanged_1(object sender, System.EventArgs e)
		{
			// Index 0 of the temperature combo means Celsius. Settings flags are stored as the
			// strings "1" and "0".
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
			// Stored as "1" when checked and "0" otherwise.
			if (chbWthAutoDL.Checked)
			{
				New.WthAutoDL = "1";
			}
			else New.WthAutoDL = "0";
		}

		private void chbWthRoamDL_CheckStateChanged_1(object sender, System.EventArgs e)
		{
			// Stored as "1" when checked and "0" otherwise.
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
			// wthRegions column 1 holds the code that names the download. The region file is saved
			// into tmpPath as countries.xml before ReadCntry runs.
			int i = cbWthIreg.SelectedIndex;
			if (i < 0)
				return;
			wthRegCode = wthRegions[i, 1];
			// If the download fails, the country and city combos keep their old contents.
			if (!DownloadFile("weather/" + wthRegCode + ".xml", tmpPath, "countries.xml"))
				return;
			ReadCntry();
			cbWthIcntry.Items.Clear();
			foreach (string cntry in cntryName)
			{
				cbWthIcntry.Items.Add(cntry);
			}
			// Cities belong to the previous country, so they are cleared until a new country is
			// chosen.
			cbWthIcity.Items.Clear();
		}

		private void cbWthIcntry_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int i = cbWthIcntry.SelectedIndex;
			if (i < 0)
				return;
			// cntryCode is indexed like the country combo. The download path nests the country
			// under the region, for example weather/R/C.xml.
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

		//
		// Backup Path
		//

		private void btnSelBkPth_Click(object sender, System.EventArgs e)
		{
			// allPNGs is cleared before the directory walk over mydocPath and is then handed to
			// DIRExplorer.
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
			// Runs on every text change, whether typed or set by the folder dialog. Restore All is
			// enabled only while that folder exists.
			New.BkupPath = txtBkPath.Text;
			btnRstAll.Enabled = Directory.Exists(New.BkupPath);
		}
	}
}
