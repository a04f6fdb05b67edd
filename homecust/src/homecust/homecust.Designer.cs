using System;
using System.Resources;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using ICSharpCode.SharpZipLib.Zip;
using System.IO;
using System.Text;

namespace homecust {
	public partial class homecust : System.Windows.Forms.Form {

        #region excessive code
        /// <summary>
        /// Builds every control; the handlers wired here are the only link between controls and
        /// settings logic.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(homecust));
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.tabApr = new System.Windows.Forms.TabControl();
            this.tabAppr = new System.Windows.Forms.TabPage();
            this.btnRldApr = new System.Windows.Forms.Button();
            this.btnDelWTH = new System.Windows.Forms.Button();
            this.btnDelICO = new System.Windows.Forms.Button();
            this.btnDelCLK = new System.Windows.Forms.Button();
            this.btnDelBG = new System.Windows.Forms.Button();
            this.cbAprWth = new System.Windows.Forms.ComboBox();
            this.cbAprIco = new System.Windows.Forms.ComboBox();
            this.cbAprClk = new System.Windows.Forms.ComboBox();
            this.cbAprBG = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.btnSaveThm = new System.Windows.Forms.Button();
            this.btnDelThm = new System.Windows.Forms.Button();
            this.btnLoadThm = new System.Windows.Forms.Button();
            this.tbThmName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lbAprThm = new System.Windows.Forms.ListBox();
            this.lblAprThm = new System.Windows.Forms.Label();
            this.tabDL = new System.Windows.Forms.TabPage();
            this.btnDLAM = new System.Windows.Forms.Button();
            this.lbDlSets = new System.Windows.Forms.ListBox();
            this.btnDlAll = new System.Windows.Forms.Button();
            this.btnDlOne = new System.Windows.Forms.Button();
            this.cbAprType = new System.Windows.Forms.ComboBox();
            this.lblAprType = new System.Windows.Forms.Label();
            this.lblDlWarn = new System.Windows.Forms.Label();
            this.btnDlWarn = new System.Windows.Forms.Button();
            this.tabPrv = new System.Windows.Forms.TabPage();
            this.lblInetWarn = new System.Windows.Forms.Label();
            this.btnPrvCnt = new System.Windows.Forms.Button();
            this.wbPrvWnd = new System.Windows.Forms.WebBrowser();
            this.tabLnch = new System.Windows.Forms.TabPage();
            this.pbAppIco8 = new System.Windows.Forms.PictureBox();
            this.pbAppIco7 = new System.Windows.Forms.PictureBox();
            this.pbAppIco6 = new System.Windows.Forms.PictureBox();
            this.pbAppIco5 = new System.Windows.Forms.PictureBox();
            this.pbAppIco4 = new System.Windows.Forms.PictureBox();
            this.pbAppIco3 = new System.Windows.Forms.PictureBox();
            this.pbAppIco2 = new System.Windows.Forms.PictureBox();
            this.pbAppIco1 = new System.Windows.Forms.PictureBox();
            this.pbAppIco0 = new System.Windows.Forms.PictureBox();
            this.lblLnchMesg = new System.Windows.Forms.Label();
            this.btnIcoSel8 = new System.Windows.Forms.Button();
            this.btnIcoSel7 = new System.Windows.Forms.Button();
            this.btnIcoSel6 = new System.Windows.Forms.Button();
            this.btnIcoSel5 = new System.Windows.Forms.Button();
            this.btnIcoSel4 = new System.Windows.Forms.Button();
            this.btnIcoSel3 = new System.Windows.Forms.Button();
            this.btnIcoSel2 = new System.Windows.Forms.Button();
            this.btnIcoSel1 = new System.Windows.Forms.Button();
            this.btnIcoSel0 = new System.Windows.Forms.Button();
            this.cbApp8 = new System.Windows.Forms.ComboBox();
            this.lblApp9 = new System.Windows.Forms.Label();
            this.cbApp7 = new System.Windows.Forms.ComboBox();
            this.lblApp8 = new System.Windows.Forms.Label();
            this.cbApp6 = new System.Windows.Forms.ComboBox();
            this.lblApp7 = new System.Windows.Forms.Label();
            this.cbApp5 = new System.Windows.Forms.ComboBox();
            this.lblApp6 = new System.Windows.Forms.Label();
            this.cbApp4 = new System.Windows.Forms.ComboBox();
            this.lblApp5 = new System.Windows.Forms.Label();
            this.cbApp3 = new System.Windows.Forms.ComboBox();
            this.lblApp4 = new System.Windows.Forms.Label();
            this.cbApp2 = new System.Windows.Forms.ComboBox();
            this.lblApp3 = new System.Windows.Forms.Label();
            this.cbApp1 = new System.Windows.Forms.ComboBox();
            this.cbApp0 = new System.Windows.Forms.ComboBox();
            this.lblApp1 = new System.Windows.Forms.Label();
            this.tabTabs = new System.Windows.Forms.TabPage();
            this.label22 = new System.Windows.Forms.Label();
            this.btnTabBDn = new System.Windows.Forms.Button();
            this.btnTabBUp = new System.Windows.Forms.Button();
            this.btnTabADn = new System.Windows.Forms.Button();
            this.btnTabAUp = new System.Windows.Forms.Button();
            this.btnMvAllB = new System.Windows.Forms.Button();
            this.btnMvTabB = new System.Windows.Forms.Button();
            this.btnMvTabA = new System.Windows.Forms.Button();
            this.btnMvAllA = new System.Windows.Forms.Button();
            this.lbTabsB = new System.Windows.Forms.ListBox();
            this.lbTabsA = new System.Windows.Forms.ListBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tabWth = new System.Windows.Forms.TabPage();
            this.label18 = new System.Windows.Forms.Label();
            this.btnNetCity = new System.Windows.Forms.Button();
            this.btnNewCity = new System.Windows.Forms.Button();
            this.btnAddCity = new System.Windows.Forms.Button();
            this.pnlNetCity = new System.Windows.Forms.Panel();
            this.cbWthIcity = new System.Windows.Forms.ComboBox();
            this.cbWthIcntry = new System.Windows.Forms.ComboBox();
            this.cbWthIreg = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.cbWthCity = new System.Windows.Forms.ComboBox();
            this.tbCityCode = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbCityLand = new System.Windows.Forms.TextBox();
            this.tbCityName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblWthCity = new System.Windows.Forms.Label();
            this.btnEditCity = new System.Windows.Forms.Button();
            this.btnDelCity = new System.Windows.Forms.Button();
            this.cbWthDB = new System.Windows.Forms.ComboBox();
            this.lblWthDB = new System.Windows.Forms.Label();
            this.tabOpt = new System.Windows.Forms.TabPage();
            this.btnSelBkPth = new System.Windows.Forms.Button();
            this.cbLang = new System.Windows.Forms.ComboBox();
            this.cbWthTmp = new System.Windows.Forms.ComboBox();
            this.lblWthTmp = new System.Windows.Forms.Label();
            this.chbWthRoamDL = new System.Windows.Forms.CheckBox();
            this.chbWthAutoDL = new System.Windows.Forms.CheckBox();
            this.txtBkPath = new System.Windows.Forms.TextBox();
            this.lblBkPath = new System.Windows.Forms.Label();
            this.btnRstAll = new System.Windows.Forms.Button();
            this.btnBkAll = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.chbShowTclk = new System.Windows.Forms.CheckBox();
            this.rbHopMusic2 = new System.Windows.Forms.RadioButton();
            this.rbHopMusic1 = new System.Windows.Forms.RadioButton();
            this.chbHopTlock = new System.Windows.Forms.CheckBox();
            this.lblHopMusic = new System.Windows.Forms.Label();
            this.lblHopLang = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.tabAbout = new System.Windows.Forms.TabPage();
            this.wbDonate = new System.Windows.Forms.WebBrowser();
            this.lblPthHP = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.lblVerHP = new System.Windows.Forms.Label();
            this.lblVerOS = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList();
            Label label43;
            label43 = new System.Windows.Forms.Label();
            this.tabApr.SuspendLayout();
            this.tabAppr.SuspendLayout();
            this.tabDL.SuspendLayout();
            this.tabPrv.SuspendLayout();
            this.tabLnch.SuspendLayout();
            this.tabTabs.SuspendLayout();
            this.tabWth.SuspendLayout();
            this.pnlNetCity.SuspendLayout();
            this.tabOpt.SuspendLayout();
            this.tabAbout.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblApp2
            // 
            label43.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            label43.Location = new System.Drawing.Point(3, 67);
            label43.Name = "lblApp2";
            label43.Size = new System.Drawing.Size(34, 20);
            label43.Text = "App2";
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            this.mainMenu1.MenuItems.Add(this.menuItem2);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "Save";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Text = "Cancel All";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
            // 
            // tabApr
            // 
            this.tabApr.Controls.Add(this.tabAppr);
            this.tabApr.Controls.Add(this.tabDL);
            this.tabApr.Controls.Add(this.tabPrv);
            this.tabApr.Controls.Add(this.tabLnch);
            this.tabApr.Controls.Add(this.tabTabs);
            this.tabApr.Controls.Add(this.tabWth);
            this.tabApr.Controls.Add(this.tabOpt);
            this.tabApr.Controls.Add(this.tabAbout);
            this.tabApr.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.tabApr.Location = new System.Drawing.Point(0, 0);
            this.tabApr.Name = "tabApr";
            this.tabApr.SelectedIndex = 0;
            this.tabApr.Size = new System.Drawing.Size(240, 268);
            this.tabApr.TabIndex = 0;
            // 
            // tabAppr
            // 
            this.tabAppr.Controls.Add(this.btnRldApr);
            this.tabAppr.Controls.Add(this.btnDelWTH);
            this.tabAppr.Controls.Add(this.btnDelICO);
            this.tabAppr.Controls.Add(this.btnDelCLK);
            this.tabAppr.Controls.Add(this.btnDelBG);
            this.tabAppr.Controls.Add(this.cbAprWth);
            this.tabAppr.Controls.Add(this.cbAprIco);
            this.tabAppr.Controls.Add(this.cbAprClk);
            this.tabAppr.Controls.Add(this.cbAprBG);
            this.tabAppr.Controls.Add(this.label16);
            this.tabAppr.Controls.Add(this.label15);
            this.tabAppr.Controls.Add(this.label14);
            this.tabAppr.Controls.Add(this.label13);
            this.tabAppr.Controls.Add(this.btnSaveThm);
            this.tabAppr.Controls.Add(this.btnDelThm);
            this.tabAppr.Controls.Add(this.btnLoadThm);
            this.tabAppr.Controls.Add(this.tbThmName);
            this.tabAppr.Controls.Add(this.label1);
            this.tabAppr.Controls.Add(this.lbAprThm);
            this.tabAppr.Controls.Add(this.lblAprThm);
            this.tabAppr.Location = new System.Drawing.Point(0, 0);
            this.tabAppr.Name = "tabAppr";
            this.tabAppr.Size = new System.Drawing.Size(240, 241);
            this.tabAppr.Text = "Appearance";
            // 
            // btnRldApr
            // 
            this.btnRldApr.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.btnRldApr.Location = new System.Drawing.Point(6, 3);
            this.btnRldApr.Name = "btnRldApr";
            this.btnRldApr.Size = new System.Drawing.Size(227, 23);
            this.btnRldApr.TabIndex = 15;
            this.btnRldApr.Text = "Re-Apply Appearances on Exit";
            this.btnRldApr.Click += new System.EventHandler(this.btnRldApr_Click);
            // 
            // btnDelWTH
            // 
            this.btnDelWTH.BackColor = System.Drawing.Color.Red;
            this.btnDelWTH.ForeColor = System.Drawing.Color.White;
            this.btnDelWTH.Location = new System.Drawing.Point(214, 99);
            this.btnDelWTH.Name = "btnDelWTH";
            this.btnDelWTH.Size = new System.Drawing.Size(20, 20);
            this.btnDelWTH.TabIndex = 7;
            this.btnDelWTH.Text = "X";
            this.btnDelWTH.Click += new System.EventHandler(this.btnDelWTH_Click);
            // 
            // btnDelICO
            // 
            this.btnDelICO.BackColor = System.Drawing.Color.Red;
            this.btnDelICO.ForeColor = System.Drawing.Color.White;
            this.btnDelICO.Location = new System.Drawing.Point(214, 76);
            this.btnDelICO.Name = "btnDelICO";
            this.btnDelICO.Size = new System.Drawing.Size(20, 20);
            this.btnDelICO.TabIndex = 5;
            this.btnDelICO.Text = "X";
            this.btnDelICO.Click += new System.EventHandler(this.btnDelICO_Click);
            // 
            // btnDelCLK
            // 
            this.btnDelCLK.BackColor = System.Drawing.Color.Red;
            this.btnDelCLK.ForeColor = System.Drawing.Color.White;
            this.btnDelCLK.Location = new System.Drawing.Point(214, 53);
            this.btnDelCLK.Name = "btnDelCLK";
            this.btnDelCLK.Size = new System.Drawing.Size(20, 20);
            this.btnDelCLK.TabIndex = 3;
            this.btnDelCLK.Text = "X";
            this.btnDelCLK.Click += new System.EventHandler(this.btnDelCLK_Click);
            // 
            // btnDelBG
            // 
            this.btnDelBG.BackColor = System.Drawing.Color.Red;
            this.btnDelBG.ForeColor = System.Drawing.Color.White;
            this.btnDelBG.Location = new System.Drawing.Point(214, 30);
            this.btnDelBG.Name = "btnDelBG";
            this.btnDelBG.Size = new System.Drawing.Size(20, 20);
            this.btnDelBG.TabIndex = 1;
            this.btnDelBG.Text = "X";
            this.btnDelBG.Click += new System.EventHandler(this.btnDelBG_Click);
            // 
            // cbAprWth
            // 
            this.cbAprWth.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cbAprWth.Location = new System.Drawing.Point(68, 99);
            this.cbAprWth.Name = "cbAprWth";
            this.cbAprWth.Size = new System.Drawing.Size(142, 20);
            this.cbAprWth.TabIndex = 6;
            this.cbAprWth.SelectedIndexChanged += new System.EventHandler(this.cbAprWth_SelectedIndexChanged);
            // 
            // cbAprIco
            // 
            this.cbAprIco.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cbAprIco.Location = new System.Drawing.Point(68, 76);
            this.cbAprIco.Name = "cbAprIco";
            this.cbAprIco.Size = new System.Drawing.Size(142, 20);
            this.cbAprIco.TabIndex = 4;
            this.cbAprIco.SelectedIndexChanged += new System.EventHandler(this.cbAprIco_SelectedIndexChanged);
            // 
            // cbAprClk
            // 
            this.cbAprClk.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cbAprClk.Location = new System.Drawing.Point(68, 53);
            this.cbAprClk.Name = "cbAprClk";
            this.cbAprClk.Size = new System.Drawing.Size(142, 20);
            this.cbAprClk.TabIndex = 2;
            this.cbAprClk.SelectedIndexChanged += new System.EventHandler(this.cbAprClk_SelectedIndexChanged);
            // 
            // cbAprBG
            // 
            this.cbAprBG.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cbAprBG.Location = new System.Drawing.Point(68, 30);
            this.cbAprBG.Name = "cbAprBG";
            this.cbAprBG.Size = new System.Drawing.Size(142, 20);
            this.cbAprBG.TabIndex = 0;
            this.cbAprBG.SelectedIndexChanged += new System.EventHandler(this.cbAprBG_SelectedIndexChanged);
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label16.Location = new System.Drawing.Point(4, 101);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(72, 20);
            this.label16.Text = "Weather";
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label15.Location = new System.Drawing.Point(4, 78);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(72, 20);
            this.label15.Text = "Icons";
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label14.Location = new System.Drawing.Point(4, 55);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(72, 20);
            this.label14.Text = "Clock";
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label13.Location = new System.Drawing.Point(4, 32);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(72, 20);
            this.label13.Text = "Background";
            // 
            // btnSaveThm
            // 
            this.btnSaveThm.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.btnSaveThm.Location = new System.Drawing.Point(189, 138);
            this.btnSaveThm.Name = "btnSaveThm";
            this.btnSaveThm.Size = new System.Drawing.Size(46, 19);
            this.btnSaveThm.TabIndex = 9;
            this.btnSaveThm.Text = "Save";
            this.btnSaveThm.Click += new System.EventHandler(this.btnSaveThm_Click);
            // 
            // btnDelThm
            // 
            this.btnDelThm.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.btnDelThm.Location = new System.Drawing.Point(188, 220);
            this.btnDelThm.Name = "btnDelThm";
            this.btnDelThm.Size = new System.Drawing.Size(46, 20);
            this.btnDelThm.TabIndex = 12;
            this.btnDelThm.Text = "Delete";
            this.btnDelThm.Click += new System.EventHandler(this.btnDelThm_Click);
            // 
            // btnLoadThm
            // 
            this.btnLoadThm.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.btnLoadThm.Location = new System.Drawing.Point(188, 173);
            this.btnLoadThm.Name = "btnLoadThm";
            this.btnLoadThm.Size = new System.Drawing.Size(46, 20);
            this.btnLoadThm.TabIndex = 11;
            this.btnLoadThm.Text = "Load";
            this.btnLoadThm.Click += new System.EventHandler(this.btnLoadThm_Click);
            // 
            // tbThmName
            // 
            this.tbThmName.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.tbThmName.Location = new System.Drawing.Point(7, 138);
            this.tbThmName.Name = "tbThmName";
            this.tbThmName.Size = new System.Drawing.Size(175, 19);
            this.tbThmName.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(7, 123);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(117, 37);
            this.label1.Text = "Name for New Theme";
            // 
            // lbAprThm
            // 
            this.lbAprThm.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lbAprThm.Location = new System.Drawing.Point(7, 173);
            this.lbAprThm.Name = "lbAprThm";
            this.lbAprThm.Size = new System.Drawing.Size(175, 67);
            this.lbAprThm.TabIndex = 10;
            // 
            // lblAprThm
            // 
            this.lblAprThm.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblAprThm.Location = new System.Drawing.Point(6, 159);
            this.lblAprThm.Name = "lblAprThm";
            this.lblAprThm.Size = new System.Drawing.Size(70, 20);
            this.lblAprThm.Text = "Theme List";
            // 
            // tabDL
            // 
            this.tabDL.Controls.Add(this.btnDLAM);
            this.tabDL.Controls.Add(this.lbDlSets);
            this.tabDL.Controls.Add(this.btnDlAll);
            this.tabDL.Controls.Add(this.btnDlOne);
            this.tabDL.Controls.Add(this.cbAprType);
            this.tabDL.Controls.Add(this.lblAprType);
            this.tabDL.Controls.Add(this.lblDlWarn);
            this.tabDL.Controls.Add(this.btnDlWarn);
            this.tabDL.Location = new System.Drawing.Point(0, 0);
            this.tabDL.Name = "tabDL";
            this.tabDL.Size = new System.Drawing.Size(232, 239);
            this.tabDL.Text = "Downloads";
            // 
            // btnDLAM
            // 
            this.btnDLAM.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.btnDLAM.Location = new System.Drawing.Point(7, 4);
            this.btnDLAM.Name = "btnDLAM";
            this.btnDLAM.Size = new System.Drawing.Size(226, 20);
            this.btnDLAM.TabIndex = 33;
            this.btnDLAM.Text = "Download Audio Manager";
            this.btnDLAM.Visible = false;
            this.btnDLAM.Click += new System.EventHandler(this.btnDLAM_Click);
            // 
            // lbDlSets
            // 
            this.lbDlSets.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lbDlSets.Location = new System.Drawing.Point(7, 57);
            this.lbDlSets.Name = "lbDlSets";
            this.lbDlSets.Size = new System.Drawing.Size(226, 158);
            this.lbDlSets.TabIndex = 2;
            this.lbDlSets.Visible = false;
            this.lbDlSets.SelectedIndexChanged += new System.EventHandler(this.lbDlSets_SelectedIndexChanged);
            // 
            // btnDlAll
            // 
            this.btnDlAll.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.btnDlAll.Location = new System.Drawing.Point(126, 220);
            this.btnDlAll.Name = "btnDlAll";
            this.btnDlAll.Size = new System.Drawing.Size(107, 20);
            this.btnDlAll.TabIndex = 4;
            this.btnDlAll.Text = "Download List";
            this.btnDlAll.Visible = false;
            this.btnDlAll.Click += new System.EventHandler(this.btnDlAll_Click);
            // 
            // btnDlOne
            // 
            this.btnDlOne.Enabled = false;
            this.btnDlOne.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.btnDlOne.Location = new System.Drawing.Point(7, 220);
            this.btnDlOne.Name = "btnDlOne";
            this.btnDlOne.Size = new System.Drawing.Size(107, 20);
            this.btnDlOne.TabIndex = 3;
            this.btnDlOne.Text = "Download";
            this.btnDlOne.Visible = false;
            this.btnDlOne.Click += new System.EventHandler(this.btnDlOne_Click);
            // 
            // cbAprType
            // 
            this.cbAprType.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cbAprType.Items.Add("Backgrounds");
            this.cbAprType.Items.Add("Clocks");
            this.cbAprType.Items.Add("Icons");
            this.cbAprType.Items.Add("Weather Icons");
            this.cbAprType.Location = new System.Drawing.Point(100, 32);
            this.cbAprType.Name = "cbAprType";
            this.cbAprType.Size = new System.Drawing.Size(133, 20);
            this.cbAprType.TabIndex = 1;
            this.cbAprType.Visible = false;
            this.cbAprType.SelectedIndexChanged += new System.EventHandler(this.cbAprType_SelectedIndexChanged);
            // 
            // lblAprType
            // 
            this.lblAprType.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblAprType.Location = new System.Drawing.Point(7, 34);
            this.lblAprType.Name = "lblAprType";
            this.lblAprType.Size = new System.Drawing.Size(100, 20);
            this.lblAprType.Text = "Appearance Type";
            this.lblAprType.Visible = false;
            // 
            // lblDlWarn
            // 
            this.lblDlWarn.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblDlWarn.Location = new System.Drawing.Point(5, 6);
            this.lblDlWarn.Name = "lblDlWarn";
            this.lblDlWarn.Size = new System.Drawing.Size(232, 152);
            this.lblDlWarn.Text = resources.GetString("lblDlWarn.Text");
            // 
            // btnDlWarn
            // 
            this.btnDlWarn.BackColor = System.Drawing.Color.RoyalBlue;
            this.btnDlWarn.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btnDlWarn.ForeColor = System.Drawing.Color.White;
            this.btnDlWarn.Location = new System.Drawing.Point(7, 172);
            this.btnDlWarn.Name = "btnDlWarn";
            this.btnDlWarn.Size = new System.Drawing.Size(226, 56);
            this.btnDlWarn.TabIndex = 7;
            this.btnDlWarn.Text = "Connect to Download Server";
            this.btnDlWarn.Click += new System.EventHandler(this.btnDlWarn_Click);
            // 
            // tabPrv
            // 
            this.tabPrv.Controls.Add(this.lblInetWarn);
            this.tabPrv.Controls.Add(this.btnPrvCnt);
            this.tabPrv.Controls.Add(this.wbPrvWnd);
            this.tabPrv.Location = new System.Drawing.Point(0, 0);
            this.tabPrv.Name = "tabPrv";
            this.tabPrv.Size = new System.Drawing.Size(232, 239);
            this.tabPrv.Text = "Previews";
            // 
            // lblInetWarn
            // 
            this.lblInetWarn.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblInetWarn.Location = new System.Drawing.Point(5, 6);
            this.lblInetWarn.Name = "lblInetWarn";
            this.lblInetWarn.Size = new System.Drawing.Size(232, 152);
            this.lblInetWarn.Text = resources.GetString("lblInetWarn.Text");
            // 
            // btnPrvCnt
            // 
            this.btnPrvCnt.BackColor = System.Drawing.Color.RoyalBlue;
            this.btnPrvCnt.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btnPrvCnt.ForeColor = System.Drawing.Color.White;
            this.btnPrvCnt.Location = new System.Drawing.Point(7, 172);
            this.btnPrvCnt.Name = "btnPrvCnt";
            this.btnPrvCnt.Size = new System.Drawing.Size(226, 56);
            this.btnPrvCnt.TabIndex = 1;
            this.btnPrvCnt.Text = "Connect to Preview Website";
            this.btnPrvCnt.Click += new System.EventHandler(this.btnPrvCnt_Click);
            // 
            // wbPrvWnd
            // 
            this.wbPrvWnd.Location = new System.Drawing.Point(0, 0);
            this.wbPrvWnd.Name = "wbPrvWnd";
            this.wbPrvWnd.Size = new System.Drawing.Size(240, 242);
            this.wbPrvWnd.Visible = false;
            // 
            // tabLnch
            // 
            this.tabLnch.Controls.Add(this.pbAppIco8);
            this.tabLnch.Controls.Add(this.pbAppIco7);
            this.tabLnch.Controls.Add(this.pbAppIco6);
            this.tabLnch.Controls.Add(this.pbAppIco5);
            this.tabLnch.Controls.Add(this.pbAppIco4);
            this.tabLnch.Controls.Add(this.pbAppIco3);
            this.tabLnch.Controls.Add(this.pbAppIco2);
            this.tabLnch.Controls.Add(this.pbAppIco1);
            this.tabLnch.Controls.Add(this.pbAppIco0);
            this.tabLnch.Controls.Add(this.lblLnchMesg);
            this.tabLnch.Controls.Add(this.btnIcoSel8);
            this.tabLnch.Controls.Add(this.btnIcoSel7);
            this.tabLnch.Controls.Add(this.btnIcoSel6);
            this.tabLnch.Controls.Add(this.btnIcoSel5);
            this.tabLnch.Controls.Add(this.btnIcoSel4);
            this.tabLnch.Controls.Add(this.btnIcoSel3);
            this.tabLnch.Controls.Add(this.btnIcoSel2);
            this.tabLnch.Controls.Add(this.btnIcoSel1);
            this.tabLnch.Controls.Add(this.btnIcoSel0);
            this.tabLnch.Controls.Add(this.cbApp8);
            this.tabLnch.Controls.Add(this.lblApp9);
            this.tabLnch.Controls.Add(this.cbApp7);
            this.tabLnch.Controls.Add(this.lblApp8);
            this.tabLnch.Controls.Add(this.cbApp6);
            this.tabLnch.Controls.Add(this.lblApp7);
            this.tabLnch.Controls.Add(this.cbApp5);
            this.tabLnch.Controls.Add(this.lblApp6);
            this.tabLnch.Controls.Add(this.cbApp4);
            this.tabLnch.Controls.Add(this.lblApp5);
            this.tabLnch.Controls.Add(this.cbApp3);
            this.tabLnch.Controls.Add(this.lblApp4);
            this.tabLnch.Controls.Add(this.cbApp2);
            this.tabLnch.Controls.Add(this.lblApp3);
            this.tabLnch.Controls.Add(this.cbApp1);
            this.tabLnch.Controls.Add(label43);
            this.tabLnch.Controls.Add(this.cbApp0);
            this.tabLnch.Controls.Add(this.lblApp1);
            this.tabLnch.Location = new System.Drawing.Point(0, 0);
            this.tabLnch.Name = "tabLnch";
            this.tabLnch.Size = new System.Drawing.Size(232, 239);
            this.tabLnch.Text = "Launcher";
            // 
            // pbAppIco8
            // 
            this.pbAppIco8.Location = new System.Drawing.Point(184, 221);
            this.pbAppIco8.Name = "pbAppIco8";
            this.pbAppIco8.Size = new System.Drawing.Size(16, 16);
            this.pbAppIco8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // pbAppIco7
            // 
            this.pbAppIco7.Location = new System.Drawing.Point(184, 199);
            this.pbAppIco7.Name = "pbAppIco7";
            this.pbAppIco7.Size = new System.Drawing.Size(16, 16);
            this.pbAppIco7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // pbAppIco6
            // 
            this.pbAppIco6.Location = new System.Drawing.Point(184, 177);
            this.pbAppIco6.Name = "pbAppIco6";
            this.pbAppIco6.Size = new System.Drawing.Size(16, 16);
            this.pbAppIco6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // pbAppIco5
            // 
            this.pbAppIco5.Location = new System.Drawing.Point(184, 155);
            this.pbAppIco5.Name = "pbAppIco5";
            this.pbAppIco5.Size = new System.Drawing.Size(16, 16);
            this.pbAppIco5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // pbAppIco4
            // 
            this.pbAppIco4.Location = new System.Drawing.Point(184, 133);
            this.pbAppIco4.Name = "pbAppIco4";
            this.pbAppIco4.Size = new System.Drawing.Size(16, 16);
            this.pbAppIco4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // pbAppIco3
            // 
            this.pbAppIco3.Location = new System.Drawing.Point(184, 111);
            this.pbAppIco3.Name = "pbAppIco3";
            this.pbAppIco3.Size = new System.Drawing.Size(16, 16);
            this.pbAppIco3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // pbAppIco2
            // 
            this.pbAppIco2.Location = new System.Drawing.Point(184, 89);
            this.pbAppIco2.Name = "pbAppIco2";
            this.pbAppIco2.Size = new System.Drawing.Size(16, 16);
            this.pbAppIco2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // pbAppIco1
            // 
            this.pbAppIco1.Location = new System.Drawing.Point(184, 67);
            this.pbAppIco1.Name = "pbAppIco1";
            this.pbAppIco1.Size = new System.Drawing.Size(16, 16);
            this.pbAppIco1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // pbAppIco0
            // 
            this.pbAppIco0.Location = new System.Drawing.Point(184, 45);
            this.pbAppIco0.Name = "pbAppIco0";
            this.pbAppIco0.Size = new System.Drawing.Size(16, 16);
            this.pbAppIco0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // lblLnchMesg
            // 
            this.lblLnchMesg.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblLnchMesg.Location = new System.Drawing.Point(6, 1);
            this.lblLnchMesg.Name = "lblLnchMesg";
            this.lblLnchMesg.Size = new System.Drawing.Size(229, 41);
            this.lblLnchMesg.Text = "     Select an application from the dropdown boxes below.  v2.0 plugin users can use" +
    " the \"...\" button to select a custom icon.";
            // 
            // btnIcoSel8
            // 
            this.btnIcoSel8.Location = new System.Drawing.Point(209, 219);
            this.btnIcoSel8.Name = "btnIcoSel8";
            this.btnIcoSel8.Size = new System.Drawing.Size(25, 20);
            this.btnIcoSel8.TabIndex = 50;
            this.btnIcoSel8.Text = "...";
            this.btnIcoSel8.Click += new System.EventHandler(this.btnIcoSel8_Click);
            // 
            // btnIcoSel7
            // 
            this.btnIcoSel7.Location = new System.Drawing.Point(209, 197);
            this.btnIcoSel7.Name = "btnIcoSel7";
            this.btnIcoSel7.Size = new System.Drawing.Size(25, 20);
            this.btnIcoSel7.TabIndex = 49;
            this.btnIcoSel7.Text = "...";
            this.btnIcoSel7.Click += new System.EventHandler(this.btnIcoSel7_Click);
            // 
            // btnIcoSel6
            // 
            this.btnIcoSel6.Location = new System.Drawing.Point(209, 175);
            this.btnIcoSel6.Name = "btnIcoSel6";
            this.btnIcoSel6.Size = new System.Drawing.Size(25, 20);
            this.btnIcoSel6.TabIndex = 48;
            this.btnIcoSel6.Text = "...";
            this.btnIcoSel6.Click += new System.EventHandler(this.btnIcoSel6_Click);
            // 
            // btnIcoSel5
            // 
            this.btnIcoSel5.Location = new System.Drawing.Point(209, 153);
            this.btnIcoSel5.Name = "btnIcoSel5";
            this.btnIcoSel5.Size = new System.Drawing.Size(25, 20);
            this.btnIcoSel5.TabIndex = 47;
            this.btnIcoSel5.Text = "...";
            this.btnIcoSel5.Click += new System.EventHandler(this.btnIcoSel5_Click);
            // 
            // btnIcoSel4
            // 
            this.btnIcoSel4.Location = new System.Drawing.Point(209, 131);
            this.btnIcoSel4.Name = "btnIcoSel4";
            this.btnIcoSel4.Size = new System.Drawing.Size(25, 20);
            this.btnIcoSel4.TabIndex = 46;
            this.btnIcoSel4.Text = "...";
            this.btnIcoSel4.Click += new System.EventHandler(this.btnIcoSel4_Click);
            // 
            // btnIcoSel3
            // 
            this.btnIcoSel3.Location = new System.Drawing.Point(209, 109);
            this.btnIcoSel3.Name = "btnIcoSel3";
            this.btnIcoSel3.Size = new System.Drawing.Size(25, 20);
            this.btnIcoSel3.TabIndex = 45;
            this.btnIcoSel3.Text = "...";
            this.btnIcoSel3.Click += new System.EventHandler(this.btnIcoSel3_Click);
            // 
            // btnIcoSel2
            // 
            this.btnIcoSel2.Location = new System.Drawing.Point(209, 87);
            this.btnIcoSel2.Name = "btnIcoSel2";
            this.btnIcoSel2.Size = new System.Drawing.Size(25, 20);
            this.btnIcoSel2.TabIndex = 44;
            this.btnIcoSel2.Text = "...";
            this.btnIcoSel2.Click += new System.EventHandler(this.btnIcoSel2_Click);
            // 
            // btnIcoSel1
            // 
            this.btnIcoSel1.Location = new System.Drawing.Point(209, 65);
            this.btnIcoSel1.Name = "btnIcoSel1";
            this.btnIcoSel1.Size = new System.Drawing.Size(25, 20);
            this.btnIcoSel1.TabIndex = 43;
            this.btnIcoSel1.Text = "...";
            this.btnIcoSel1.Click += new System.EventHandler(this.btnIcoSel1_Click);
            // 
            // btnIcoSel0
            // 
            this.btnIcoSel0.Location = new System.Drawing.Point(209, 43);
            this.btnIcoSel0.Name = "btnIcoSel0";
            this.btnIcoSel0.Size = new System.Drawing.Size(25, 20);
            this.btnIcoSel0.TabIndex = 42;
            this.btnIcoSel0.Text = "...";
            this.btnIcoSel0.Click += new System.EventHandler(this.btnIcoSel0_Click);
            // 
            // cbApp8
            // 
            this.cbApp8.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cbApp8.Location = new System.Drawing.Point(40, 219);
            this.cbApp8.Name = "cbApp8";
            this.cbApp8.Size = new System.Drawing.Size(136, 20);
            this.cbApp8.TabIndex = 32;
            this.cbApp8.SelectedIndexChanged += new System.EventHandler(this.cbApp8_SelectedIndexChanged);
            // 
            // lblApp9
            // 
            this.lblApp9.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblApp9.Location = new System.Drawing.Point(3, 221);
            this.lblApp9.Name = "lblApp9";
            this.lblApp9.Size = new System.Drawing.Size(34, 20);
            this.lblApp9.Text = "App9";
            // 
            // cbApp7
            // 
            this.cbApp7.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cbApp7.Location = new System.Drawing.Point(40, 197);
            this.cbApp7.Name = "cbApp7";
            this.cbApp7.Size = new System.Drawing.Size(136, 20);
            this.cbApp7.TabIndex = 28;
            this.cbApp7.SelectedIndexChanged += new System.EventHandler(this.cbApp7_SelectedIndexChanged);
            // 
            // lblApp8
            // 
            this.lblApp8.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblApp8.Location = new System.Drawing.Point(3, 199);
            this.lblApp8.Name = "lblApp8";
            this.lblApp8.Size = new System.Drawing.Size(34, 20);
            this.lblApp8.Text = "App8";
            // 
            // cbApp6
            // 
            this.cbApp6.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cbApp6.Location = new System.Drawing.Point(40, 175);
            this.cbApp6.Name = "cbApp6";
            this.cbApp6.Size = new System.Drawing.Size(136, 20);
            this.cbApp6.TabIndex = 24;
            this.cbApp6.SelectedIndexChanged += new System.EventHandler(this.cbApp6_SelectedIndexChanged);
            // 
            // lblApp7
            // 
            this.lblApp7.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblApp7.Location = new System.Drawing.Point(3, 177);
            this.lblApp7.Name = "lblApp7";
            this.lblApp7.Size = new System.Drawing.Size(34, 20);
            this.lblApp7.Text = "App7";
            // 
            // cbApp5
            // 
            this.cbApp5.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cbApp5.Location = new System.Drawing.Point(40, 153);
            this.cbApp5.Name = "cbApp5";
            this.cbApp5.Size = new System.Drawing.Size(136, 20);
            this.cbApp5.TabIndex = 20;
            this.cbApp5.SelectedIndexChanged += new System.EventHandler(this.cbApp5_SelectedIndexChanged);
            // 
            // lblApp6
            // 
            this.lblApp6.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblApp6.Location = new System.Drawing.Point(3, 155);
            this.lblApp6.Name = "lblApp6";
            this.lblApp6.Size = new System.Drawing.Size(34, 20);
            this.lblApp6.Text = "App6";
            // 
            // cbApp4
            // 
            this.cbApp4.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cbApp4.Location = new System.Drawing.Point(40, 131);
            this.cbApp4.Name = "cbApp4";
            this.cbApp4.Size = new System.Drawing.Size(136, 20);
            this.cbApp4.TabIndex = 16;
            this.cbApp4.SelectedIndexChanged += new System.EventHandler(this.cbApp4_SelectedIndexChanged);
            // 
            // lblApp5
            // 
            this.lblApp5.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblApp5.Location = new System.Drawing.Point(3, 133);
            this.lblApp5.Name = "lblApp5";
            this.lblApp5.Size = new System.Drawing.Size(34, 20);
            this.lblApp5.Text = "App5";
            // 
            // cbApp3
            // 
            this.cbApp3.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cbApp3.Location = new System.Drawing.Point(40, 109);
            this.cbApp3.Name = "cbApp3";
            this.cbApp3.Size = new System.Drawing.Size(136, 20);
            this.cbApp3.TabIndex = 12;
            this.cbApp3.SelectedIndexChanged += new System.EventHandler(this.cbApp3_SelectedIndexChanged);
            // 
            // lblApp4
            // 
            this.lblApp4.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblApp4.Location = new System.Drawing.Point(3, 111);
            this.lblApp4.Name = "lblApp4";
            this.lblApp4.Size = new System.Drawing.Size(34, 20);
            this.lblApp4.Text = "App4";
            // 
            // cbApp2
            // 
            this.cbApp2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cbApp2.Location = new System.Drawing.Point(40, 87);
            this.cbApp2.Name = "cbApp2";
            this.cbApp2.Size = new System.Drawing.Size(136, 20);
            this.cbApp2.TabIndex = 8;
            this.cbApp2.SelectedIndexChanged += new System.EventHandler(this.cbApp2_SelectedIndexChanged);
            // 
            // lblApp3
            // 
            this.lblApp3.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblApp3.Location = new System.Drawing.Point(3, 89);
            this.lblApp3.Name = "lblApp3";
            this.lblApp3.Size = new System.Drawing.Size(34, 20);
            this.lblApp3.Text = "App3";
            // 
            // cbApp1
            // 
            this.cbApp1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cbApp1.Location = new System.Drawing.Point(40, 65);
            this.cbApp1.Name = "cbApp1";
            this.cbApp1.Size = new System.Drawing.Size(136, 20);
            this.cbApp1.TabIndex = 4;
            this.cbApp1.SelectedIndexChanged += new System.EventHandler(this.cbApp1_SelectedIndexChanged);
            // 
            // cbApp0
            // 
            this.cbApp0.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cbApp0.Location = new System.Drawing.Point(40, 43);
            this.cbApp0.Name = "cbApp0";
            this.cbApp0.Size = new System.Drawing.Size(136, 20);
            this.cbApp0.TabIndex = 1;
            this.cbApp0.SelectedIndexChanged += new System.EventHandler(this.cbApp0_SelectedIndexChanged);
            // 
            // lblApp1
            // 
            this.lblApp1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblApp1.Location = new System.Drawing.Point(3, 45);
            this.lblApp1.Name = "lblApp1";
            this.lblApp1.Size = new System.Drawing.Size(34, 20);
            this.lblApp1.Text = "App1";
            // 
            // tabTabs
            // 
            this.tabTabs.Controls.Add(this.label22);
            this.tabTabs.Controls.Add(this.btnTabBDn);
            this.tabTabs.Controls.Add(this.btnTabBUp);
            this.tabTabs.Controls.Add(this.btnTabADn);
            this.tabTabs.Controls.Add(this.btnTabAUp);
            this.tabTabs.Controls.Add(this.btnMvAllB);
            this.tabTabs.Controls.Add(this.btnMvTabB);
            this.tabTabs.Controls.Add(this.btnMvTabA);
            this.tabTabs.Controls.Add(this.btnMvAllA);
            this.tabTabs.Controls.Add(this.lbTabsB);
            this.tabTabs.Controls.Add(this.lbTabsA);
            this.tabTabs.Controls.Add(this.label7);
            this.tabTabs.Controls.Add(this.label6);
            this.tabTabs.Controls.Add(this.label5);
            this.tabTabs.Location = new System.Drawing.Point(0, 0);
            this.tabTabs.Name = "tabTabs";
            this.tabTabs.Size = new System.Drawing.Size(232, 239);
            this.tabTabs.Text = "Tabs";
            // 
            // label22
            // 
            this.label22.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label22.Location = new System.Drawing.Point(8, 46);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(224, 40);
            this.label22.Text = "     The \"<<\" key will move all tabs back to \"Available\".  The \">>\" button will move " +
    "all tabs to \"Selected\".";
            // 
            // btnTabBDn
            // 
            this.btnTabBDn.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.btnTabBDn.Location = new System.Drawing.Point(193, 210);
            this.btnTabBDn.Name = "btnTabBDn";
            this.btnTabBDn.Size = new System.Drawing.Size(39, 24);
            this.btnTabBDn.TabIndex = 15;
            this.btnTabBDn.Text = "Down";
            this.btnTabBDn.Click += new System.EventHandler(this.btnTabBDn_Click);
            // 
            // btnTabBUp
            // 
            this.btnTabBUp.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.btnTabBUp.Location = new System.Drawing.Point(152, 210);
            this.btnTabBUp.Name = "btnTabBUp";
            this.btnTabBUp.Size = new System.Drawing.Size(39, 24);
            this.btnTabBUp.TabIndex = 14;
            this.btnTabBUp.Text = "Up";
            this.btnTabBUp.Click += new System.EventHandler(this.btnTabBUp_Click);
            // 
            // btnTabADn
            // 
            this.btnTabADn.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.btnTabADn.Location = new System.Drawing.Point(47, 210);
            this.btnTabADn.Name = "btnTabADn";
            this.btnTabADn.Size = new System.Drawing.Size(39, 24);
            this.btnTabADn.TabIndex = 13;
            this.btnTabADn.Text = "Down";
            this.btnTabADn.Click += new System.EventHandler(this.btnTabADn_Click);
            // 
            // btnTabAUp
            // 
            this.btnTabAUp.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.btnTabAUp.Location = new System.Drawing.Point(6, 210);
            this.btnTabAUp.Name = "btnTabAUp";
            this.btnTabAUp.Size = new System.Drawing.Size(39, 24);
            this.btnTabAUp.TabIndex = 12;
            this.btnTabAUp.Text = "Up";
            this.btnTabAUp.Click += new System.EventHandler(this.btnTabAUp_Click);
            // 
            // btnMvAllB
            // 
            this.btnMvAllB.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.btnMvAllB.Location = new System.Drawing.Point(104, 180);
            this.btnMvAllB.Name = "btnMvAllB";
            this.btnMvAllB.Size = new System.Drawing.Size(32, 24);
            this.btnMvAllB.TabIndex = 9;
            this.btnMvAllB.Text = ">>";
            this.btnMvAllB.Click += new System.EventHandler(this.btnMvAllB_Click);
            // 
            // btnMvTabB
            // 
            this.btnMvTabB.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.btnMvTabB.Location = new System.Drawing.Point(104, 157);
            this.btnMvTabB.Name = "btnMvTabB";
            this.btnMvTabB.Size = new System.Drawing.Size(32, 24);
            this.btnMvTabB.TabIndex = 8;
            this.btnMvTabB.Text = ">";
            this.btnMvTabB.Click += new System.EventHandler(this.btnMvTabB_Click);
            // 
            // btnMvTabA
            // 
            this.btnMvTabA.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.btnMvTabA.Location = new System.Drawing.Point(104, 129);
            this.btnMvTabA.Name = "btnMvTabA";
            this.btnMvTabA.Size = new System.Drawing.Size(32, 24);
            this.btnMvTabA.TabIndex = 7;
            this.btnMvTabA.Text = "<";
            this.btnMvTabA.Click += new System.EventHandler(this.btnMvTabA_Click);
            // 
            // btnMvAllA
            // 
            this.btnMvAllA.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.btnMvAllA.Location = new System.Drawing.Point(104, 106);
            this.btnMvAllA.Name = "btnMvAllA";
            this.btnMvAllA.Size = new System.Drawing.Size(32, 24);
            this.btnMvAllA.TabIndex = 6;
            this.btnMvAllA.Text = "<<";
            this.btnMvAllA.Click += new System.EventHandler(this.btnMvAllA_Click);
            // 
            // lbTabsB
            // 
            this.lbTabsB.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lbTabsB.Location = new System.Drawing.Point(152, 106);
            this.lbTabsB.Name = "lbTabsB";
            this.lbTabsB.Size = new System.Drawing.Size(80, 98);
            this.lbTabsB.TabIndex = 1;
            // 
            // lbTabsA
            // 
            this.lbTabsA.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lbTabsA.Location = new System.Drawing.Point(6, 106);
            this.lbTabsA.Name = "lbTabsA";
            this.lbTabsA.Size = new System.Drawing.Size(80, 98);
            this.lbTabsA.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.label7.Location = new System.Drawing.Point(164, 91);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(69, 20);
            this.label7.Text = "Selected";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.label6.Location = new System.Drawing.Point(17, 91);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(69, 20);
            this.label6.Text = "Available";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(7, 3);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(225, 47);
            this.label5.Text = "     Move the tabs you would like visible to the \"Selected\" side.  You can then set" +
    " the tab order using the \"Up\" and \"Down\" buttons.";
            // 
            // tabWth
            // 
            this.tabWth.Controls.Add(this.label18);
            this.tabWth.Controls.Add(this.btnNetCity);
            this.tabWth.Controls.Add(this.btnNewCity);
            this.tabWth.Controls.Add(this.btnAddCity);
            this.tabWth.Controls.Add(this.pnlNetCity);
            this.tabWth.Controls.Add(this.cbWthCity);
            this.tabWth.Controls.Add(this.tbCityCode);
            this.tabWth.Controls.Add(this.label4);
            this.tabWth.Controls.Add(this.tbCityLand);
            this.tabWth.Controls.Add(this.tbCityName);
            this.tabWth.Controls.Add(this.label3);
            this.tabWth.Controls.Add(this.label2);
            this.tabWth.Controls.Add(this.lblWthCity);
            this.tabWth.Controls.Add(this.btnEditCity);
            this.tabWth.Controls.Add(this.btnDelCity);
            this.tabWth.Controls.Add(this.cbWthDB);
            this.tabWth.Controls.Add(this.lblWthDB);
            this.tabWth.Location = new System.Drawing.Point(0, 0);
            this.tabWth.Name = "tabWth";
            this.tabWth.Size = new System.Drawing.Size(240, 241);
            this.tabWth.Text = "Weather";
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.label18.Location = new System.Drawing.Point(8, 83);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(212, 14);
            this.label18.Text = "Add New City to Custom Database";
            // 
            // btnNetCity
            // 
            this.btnNetCity.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.btnNetCity.Location = new System.Drawing.Point(123, 101);
            this.btnNetCity.Name = "btnNetCity";
            this.btnNetCity.Size = new System.Drawing.Size(110, 22);
            this.btnNetCity.TabIndex = 34;
            this.btnNetCity.Text = "Search City";
            this.btnNetCity.Click += new System.EventHandler(this.btnNetCity_Click);
            // 
            // btnNewCity
            // 
            this.btnNewCity.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.btnNewCity.Location = new System.Drawing.Point(6, 101);
            this.btnNewCity.Name = "btnNewCity";
            this.btnNewCity.Size = new System.Drawing.Size(110, 22);
            this.btnNewCity.TabIndex = 27;
            this.btnNewCity.Text = "Enter New City";
            this.btnNewCity.Click += new System.EventHandler(this.btnNewCity_Click);
            // 
            // btnAddCity
            // 
            this.btnAddCity.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.btnAddCity.Location = new System.Drawing.Point(6, 212);
            this.btnAddCity.Name = "btnAddCity";
            this.btnAddCity.Size = new System.Drawing.Size(227, 22);
            this.btnAddCity.TabIndex = 3;
            this.btnAddCity.Text = "Save City to Custom Database";
            this.btnAddCity.Click += new System.EventHandler(this.btnAddCity_Click);
            // 
            // pnlNetCity
            // 
            this.pnlNetCity.Controls.Add(this.cbWthIcity);
            this.pnlNetCity.Controls.Add(this.cbWthIcntry);
            this.pnlNetCity.Controls.Add(this.cbWthIreg);
            this.pnlNetCity.Controls.Add(this.label21);
            this.pnlNetCity.Controls.Add(this.label20);
            this.pnlNetCity.Controls.Add(this.label19);
            this.pnlNetCity.Location = new System.Drawing.Point(6, 128);
            this.pnlNetCity.Name = "pnlNetCity";
            this.pnlNetCity.Size = new System.Drawing.Size(227, 78);
            this.pnlNetCity.Visible = false;
            // 
            // cbWthIcity
            // 
            this.cbWthIcity.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cbWthIcity.Location = new System.Drawing.Point(46, 54);
            this.cbWthIcity.Name = "cbWthIcity";
            this.cbWthIcity.Size = new System.Drawing.Size(178, 20);
            this.cbWthIcity.TabIndex = 5;
            // 
            // cbWthIcntry
            // 
            this.cbWthIcntry.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cbWthIcntry.Location = new System.Drawing.Point(46, 29);
            this.cbWthIcntry.Name = "cbWthIcntry";
            this.cbWthIcntry.Size = new System.Drawing.Size(178, 20);
            this.cbWthIcntry.TabIndex = 4;
            this.cbWthIcntry.SelectedIndexChanged += new System.EventHandler(this.cbWthIcntry_SelectedIndexChanged);
            // 
            // cbWthIreg
            // 
            this.cbWthIreg.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cbWthIreg.Location = new System.Drawing.Point(46, 5);
            this.cbWthIreg.Name = "cbWthIreg";
            this.cbWthIreg.Size = new System.Drawing.Size(178, 20);
            this.cbWthIreg.TabIndex = 3;
            this.cbWthIreg.SelectedIndexChanged += new System.EventHandler(this.cbWthIreg_SelectedIndexChanged);
            // 
            // label21
            // 
            this.label21.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label21.Location = new System.Drawing.Point(0, 55);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(100, 20);
            this.label21.Text = "City";
            // 
            // label20
            // 
            this.label20.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label20.Location = new System.Drawing.Point(0, 31);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(100, 20);
            this.label20.Text = "Country";
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label19.Location = new System.Drawing.Point(0, 7);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(100, 20);
            this.label19.Text = "Region";
            // 
            // cbWthCity
            // 
            this.cbWthCity.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cbWthCity.Location = new System.Drawing.Point(53, 27);
            this.cbWthCity.Name = "cbWthCity";
            this.cbWthCity.Size = new System.Drawing.Size(177, 20);
            this.cbWthCity.TabIndex = 42;
            this.cbWthCity.SelectedIndexChanged += new System.EventHandler(this.cbWthCity_SelectedIndexChanged);
            // 
            // tbCityCode
            // 
            this.tbCityCode.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.tbCityCode.Location = new System.Drawing.Point(7, 178);
            this.tbCityCode.Name = "tbCityCode";
            this.tbCityCode.Size = new System.Drawing.Size(226, 19);
            this.tbCityCode.TabIndex = 21;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(6, 164);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(99, 20);
            this.label4.Text = "Zip/Location Code";
            // 
            // tbCityLand
            // 
            this.tbCityLand.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.tbCityLand.Location = new System.Drawing.Point(144, 142);
            this.tbCityLand.Name = "tbCityLand";
            this.tbCityLand.Size = new System.Drawing.Size(89, 19);
            this.tbCityLand.TabIndex = 20;
            // 
            // tbCityName
            // 
            this.tbCityName.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.tbCityName.Location = new System.Drawing.Point(7, 142);
            this.tbCityName.Name = "tbCityName";
            this.tbCityName.Size = new System.Drawing.Size(131, 19);
            this.tbCityName.TabIndex = 19;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(142, 128);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 20);
            this.label3.Text = "Country";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(6, 128);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 20);
            this.label2.Text = "City, State";
            // 
            // lblWthCity
            // 
            this.lblWthCity.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblWthCity.Location = new System.Drawing.Point(7, 29);
            this.lblWthCity.Name = "lblWthCity";
            this.lblWthCity.Size = new System.Drawing.Size(82, 20);
            this.lblWthCity.Text = "City";
            // 
            // btnEditCity
            // 
            this.btnEditCity.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.btnEditCity.Location = new System.Drawing.Point(6, 52);
            this.btnEditCity.Name = "btnEditCity";
            this.btnEditCity.Size = new System.Drawing.Size(110, 22);
            this.btnEditCity.TabIndex = 5;
            this.btnEditCity.Text = "Edit Selected";
            this.btnEditCity.Click += new System.EventHandler(this.btnEditCity_Click);
            // 
            // btnDelCity
            // 
            this.btnDelCity.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.btnDelCity.Location = new System.Drawing.Point(123, 52);
            this.btnDelCity.Name = "btnDelCity";
            this.btnDelCity.Size = new System.Drawing.Size(110, 22);
            this.btnDelCity.TabIndex = 4;
            this.btnDelCity.Text = "Delete Selected";
            this.btnDelCity.Click += new System.EventHandler(this.btnDelCity_Click);
            // 
            // cbWthDB
            // 
            this.cbWthDB.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cbWthDB.Items.Add("Default");
            this.cbWthDB.Items.Add("Custom");
            this.cbWthDB.Location = new System.Drawing.Point(106, 4);
            this.cbWthDB.Name = "cbWthDB";
            this.cbWthDB.Size = new System.Drawing.Size(124, 20);
            this.cbWthDB.TabIndex = 2;
            this.cbWthDB.SelectedIndexChanged += new System.EventHandler(this.cbWthDB_SelectedIndexChanged);
            // 
            // lblWthDB
            // 
            this.lblWthDB.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblWthDB.Location = new System.Drawing.Point(7, 6);
            this.lblWthDB.Name = "lblWthDB";
            this.lblWthDB.Size = new System.Drawing.Size(100, 20);
            this.lblWthDB.Text = "Database Type:";
            // 
            // tabOpt
            // 
            this.tabOpt.Controls.Add(this.btnSelBkPth);
            this.tabOpt.Controls.Add(this.cbLang);
            this.tabOpt.Controls.Add(this.cbWthTmp);
            this.tabOpt.Controls.Add(this.lblWthTmp);
            this.tabOpt.Controls.Add(this.chbWthRoamDL);
            this.tabOpt.Controls.Add(this.chbWthAutoDL);
            this.tabOpt.Controls.Add(this.txtBkPath);
            this.tabOpt.Controls.Add(this.lblBkPath);
            this.tabOpt.Controls.Add(this.btnRstAll);
            this.tabOpt.Controls.Add(this.btnBkAll);
            this.tabOpt.Controls.Add(this.label11);
            this.tabOpt.Controls.Add(this.chbShowTclk);
            this.tabOpt.Controls.Add(this.rbHopMusic2);
            this.tabOpt.Controls.Add(this.rbHopMusic1);
            this.tabOpt.Controls.Add(this.chbHopTlock);
            this.tabOpt.Controls.Add(this.lblHopMusic);
            this.tabOpt.Controls.Add(this.lblHopLang);
            this.tabOpt.Controls.Add(this.label12);
            this.tabOpt.Location = new System.Drawing.Point(0, 0);
            this.tabOpt.Name = "tabOpt";
            this.tabOpt.Size = new System.Drawing.Size(240, 241);
            this.tabOpt.Text = "Options";
            // 
            // btnSelBkPth
            // 
            this.btnSelBkPth.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.btnSelBkPth.Location = new System.Drawing.Point(160, 170);
            this.btnSelBkPth.Name = "btnSelBkPth";
            this.btnSelBkPth.Size = new System.Drawing.Size(72, 22);
            this.btnSelBkPth.TabIndex = 43;
            this.btnSelBkPth.Text = "Select";
            this.btnSelBkPth.Click += new System.EventHandler(this.btnSelBkPth_Click);
            // 
            // cbLang
            // 
            this.cbLang.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cbLang.Location = new System.Drawing.Point(97, 17);
            this.cbLang.Name = "cbLang";
            this.cbLang.Size = new System.Drawing.Size(134, 20);
            this.cbLang.TabIndex = 1;
            this.cbLang.SelectedIndexChanged += new System.EventHandler(this.cbLang_SelectedIndexChanged);
            // 
            // cbWthTmp
            // 
            this.cbWthTmp.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cbWthTmp.Items.Add("Celsius");
            this.cbWthTmp.Items.Add("Fahrenheit");
            this.cbWthTmp.Location = new System.Drawing.Point(97, 40);
            this.cbWthTmp.Name = "cbWthTmp";
            this.cbWthTmp.Size = new System.Drawing.Size(134, 20);
            this.cbWthTmp.TabIndex = 41;
            this.cbWthTmp.SelectedIndexChanged += new System.EventHandler(this.cbWthTmp_SelectedIndexChanged_1);
            // 
            // lblWthTmp
            // 
            this.lblWthTmp.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblWthTmp.Location = new System.Drawing.Point(5, 40);
            this.lblWthTmp.Name = "lblWthTmp";
            this.lblWthTmp.Size = new System.Drawing.Size(100, 20);
            this.lblWthTmp.Text = "Temp Display:";
            // 
            // chbWthRoamDL
            // 
            this.chbWthRoamDL.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.chbWthRoamDL.Location = new System.Drawing.Point(135, 63);
            this.chbWthRoamDL.Name = "chbWthRoamDL";
            this.chbWthRoamDL.Size = new System.Drawing.Size(101, 20);
            this.chbWthRoamDL.TabIndex = 34;
            this.chbWthRoamDL.Text = "When Roaming";
            this.chbWthRoamDL.CheckStateChanged += new System.EventHandler(this.chbWthRoamDL_CheckStateChanged_1);
            // 
            // chbWthAutoDL
            // 
            this.chbWthAutoDL.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.chbWthAutoDL.Location = new System.Drawing.Point(2, 63);
            this.chbWthAutoDL.Name = "chbWthAutoDL";
            this.chbWthAutoDL.Size = new System.Drawing.Size(237, 20);
            this.chbWthAutoDL.TabIndex = 33;
            this.chbWthAutoDL.Text = "Auto Weather Update";
            this.chbWthAutoDL.CheckStateChanged += new System.EventHandler(this.chbWthAutoDL_CheckStateChanged_1);
            // 
            // txtBkPath
            // 
            this.txtBkPath.Enabled = false;
            this.txtBkPath.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtBkPath.Location = new System.Drawing.Point(7, 195);
            this.txtBkPath.Name = "txtBkPath";
            this.txtBkPath.Size = new System.Drawing.Size(224, 19);
            this.txtBkPath.TabIndex = 27;
            this.txtBkPath.TextChanged += new System.EventHandler(this.txtBkPath_TextChanged);
            // 
            // lblBkPath
            // 
            this.lblBkPath.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblBkPath.Location = new System.Drawing.Point(7, 180);
            this.lblBkPath.Name = "lblBkPath";
            this.lblBkPath.Size = new System.Drawing.Size(135, 20);
            this.lblBkPath.Text = "Path to backup folder:";
            // 
            // btnRstAll
            // 
            this.btnRstAll.BackColor = System.Drawing.Color.RoyalBlue;
            this.btnRstAll.Enabled = false;
            this.btnRstAll.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.btnRstAll.ForeColor = System.Drawing.Color.Yellow;
            this.btnRstAll.Location = new System.Drawing.Point(124, 217);
            this.btnRstAll.Name = "btnRstAll";
            this.btnRstAll.Size = new System.Drawing.Size(107, 22);
            this.btnRstAll.TabIndex = 24;
            this.btnRstAll.Text = "Restore";
            this.btnRstAll.Click += new System.EventHandler(this.btnRstAll_Click_1);
            // 
            // btnBkAll
            // 
            this.btnBkAll.BackColor = System.Drawing.Color.Green;
            this.btnBkAll.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.btnBkAll.ForeColor = System.Drawing.Color.Yellow;
            this.btnBkAll.Location = new System.Drawing.Point(7, 217);
            this.btnBkAll.Name = "btnBkAll";
            this.btnBkAll.Size = new System.Drawing.Size(107, 22);
            this.btnBkAll.TabIndex = 23;
            this.btnBkAll.Text = "Backup";
            this.btnBkAll.Click += new System.EventHandler(this.btnBkAll_Click_1);
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.label11.Location = new System.Drawing.Point(6, 165);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(119, 20);
            this.label11.Text = "Backup Options";
            // 
            // chbShowTclk
            // 
            this.chbShowTclk.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.chbShowTclk.Location = new System.Drawing.Point(2, 104);
            this.chbShowTclk.Name = "chbShowTclk";
            this.chbShowTclk.Size = new System.Drawing.Size(224, 20);
            this.chbShowTclk.TabIndex = 19;
            this.chbShowTclk.Text = "Show Titlebar Clock";
            this.chbShowTclk.CheckStateChanged += new System.EventHandler(this.chbShowTclk_CheckStateChanged);
            // 
            // rbHopMusic2
            // 
            this.rbHopMusic2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.rbHopMusic2.Location = new System.Drawing.Point(120, 142);
            this.rbHopMusic2.Name = "rbHopMusic2";
            this.rbHopMusic2.Size = new System.Drawing.Size(114, 20);
            this.rbHopMusic2.TabIndex = 16;
            this.rbHopMusic2.Text = "Audio Manager";
            this.rbHopMusic2.CheckedChanged += new System.EventHandler(this.rbHopMusic2_CheckedChanged);
            // 
            // rbHopMusic1
            // 
            this.rbHopMusic1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.rbHopMusic1.Location = new System.Drawing.Point(120, 124);
            this.rbHopMusic1.Name = "rbHopMusic1";
            this.rbHopMusic1.Size = new System.Drawing.Size(114, 20);
            this.rbHopMusic1.TabIndex = 15;
            this.rbHopMusic1.Text = "Windows Media";
            this.rbHopMusic1.CheckedChanged += new System.EventHandler(this.rbHopMusic1_CheckedChanged);
            // 
            // chbHopTlock
            // 
            this.chbHopTlock.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.chbHopTlock.Location = new System.Drawing.Point(2, 84);
            this.chbHopTlock.Name = "chbHopTlock";
            this.chbHopTlock.Size = new System.Drawing.Size(224, 20);
            this.chbHopTlock.TabIndex = 13;
            this.chbHopTlock.Text = "Lock plugin on Today screen";
            this.chbHopTlock.CheckStateChanged += new System.EventHandler(this.chbHopTlock_CheckStateChanged);
            // 
            // lblHopMusic
            // 
            this.lblHopMusic.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblHopMusic.Location = new System.Drawing.Point(8, 134);
            this.lblHopMusic.Name = "lblHopMusic";
            this.lblHopMusic.Size = new System.Drawing.Size(226, 20);
            this.lblHopMusic.Text = "Select Music Player:";
            // 
            // lblHopLang
            // 
            this.lblHopLang.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblHopLang.Location = new System.Drawing.Point(5, 19);
            this.lblHopLang.Name = "lblHopLang";
            this.lblHopLang.Size = new System.Drawing.Size(226, 20);
            this.lblHopLang.Text = "Plugin language:";
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.label12.Location = new System.Drawing.Point(5, 2);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(119, 20);
            this.label12.Text = "Plugin Options";
            // 
            // tabAbout
            // 
            this.tabAbout.Controls.Add(this.wbDonate);
            this.tabAbout.Controls.Add(this.lblPthHP);
            this.tabAbout.Controls.Add(this.label25);
            this.tabAbout.Controls.Add(this.lblVerHP);
            this.tabAbout.Controls.Add(this.lblVerOS);
            this.tabAbout.Controls.Add(this.label24);
            this.tabAbout.Controls.Add(this.label23);
            this.tabAbout.Controls.Add(this.pictureBox2);
            this.tabAbout.Controls.Add(this.label17);
            this.tabAbout.Controls.Add(this.label10);
            this.tabAbout.Controls.Add(this.pictureBox1);
            this.tabAbout.Controls.Add(this.label9);
            this.tabAbout.Controls.Add(this.label8);
            this.tabAbout.Location = new System.Drawing.Point(0, 0);
            this.tabAbout.Name = "tabAbout";
            this.tabAbout.Size = new System.Drawing.Size(240, 241);
            this.tabAbout.Text = "About";
            // 
            // wbDonate
            // 
            this.wbDonate.Location = new System.Drawing.Point(0, 0);
            this.wbDonate.Name = "wbDonate";
            this.wbDonate.Size = new System.Drawing.Size(240, 243);
            this.wbDonate.Visible = false;
            // 
            // lblPthHP
            // 
            this.lblPthHP.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblPthHP.Location = new System.Drawing.Point(115, 216);
            this.lblPthHP.Name = "lblPthHP";
            this.lblPthHP.Size = new System.Drawing.Size(122, 20);
            this.lblPthHP.Text = "Not Detected";
            this.lblPthHP.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label25
            // 
            this.label25.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.label25.Location = new System.Drawing.Point(115, 202);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(122, 20);
            this.label25.Text = "Plugin Path";
            this.label25.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblVerHP
            // 
            this.lblVerHP.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblVerHP.Location = new System.Drawing.Point(115, 182);
            this.lblVerHP.Name = "lblVerHP";
            this.lblVerHP.Size = new System.Drawing.Size(122, 20);
            this.lblVerHP.Text = "Not Detected";
            this.lblVerHP.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblVerOS
            // 
            this.lblVerOS.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblVerOS.Location = new System.Drawing.Point(115, 147);
            this.lblVerOS.Name = "lblVerOS";
            this.lblVerOS.Size = new System.Drawing.Size(122, 20);
            this.lblVerOS.Text = "Not Detected";
            this.lblVerOS.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label24
            // 
            this.label24.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.label24.Location = new System.Drawing.Point(115, 168);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(122, 20);
            this.label24.Text = "Plugin Version";
            this.label24.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label23
            // 
            this.label23.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.label23.Location = new System.Drawing.Point(115, 134);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(122, 20);
            this.label23.Text = "OS Version";
            this.label23.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(94, 91);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(64, 33);
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // label17
            // 
            this.label17.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label17.ForeColor = System.Drawing.Color.ForestGreen;
            this.label17.Location = new System.Drawing.Point(26, 68);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(193, 20);
            this.label17.Text = "www.ralvotec.com";
            this.label17.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label10.ForeColor = System.Drawing.Color.Red;
            this.label10.Location = new System.Drawing.Point(26, 48);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(193, 20);
            this.label10.Text = "by telladex";
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 115);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(128, 128);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label9.ForeColor = System.Drawing.Color.RoyalBlue;
            this.label9.Location = new System.Drawing.Point(26, 29);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(193, 21);
            this.label9.Text = "Version: 1.0b5";
            this.label9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.label8.Location = new System.Drawing.Point(26, 5);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(193, 20);
            this.label8.Text = "HTC Home Customizer";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // imageList1
            // 
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            // 
            // homecust
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.tabApr);
            this.KeyPreview = true;
            this.Menu = this.mainMenu1;
            this.Name = "homecust";
            this.Text = "HTC Home Customizer";
            this.Load += new System.EventHandler(this.MainMenu_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainMenu_KeyDown);
            this.tabApr.ResumeLayout(false);
            this.tabAppr.ResumeLayout(false);
            this.tabDL.ResumeLayout(false);
            this.tabPrv.ResumeLayout(false);
            this.tabLnch.ResumeLayout(false);
            this.tabTabs.ResumeLayout(false);
            this.tabWth.ResumeLayout(false);
            this.pnlNetCity.ResumeLayout(false);
            this.tabOpt.ResumeLayout(false);
            this.tabAbout.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
