/*
 * Declares all the state the customization form keeps, with no logic beyond one path property. A
 * nested Vars class, split across two partial parts, holds one snapshot of settings. Two
 * instances, Old and New, keep two snapshots of the same shape, so code can compare or copy them
 * field by field. Fixed lookup tables pair display names with file names, codes or colours by row,
 * and registry and file-system path strings are meant to be joined by concatenation. ArrayList
 * fields hold lists built at run time, several of them in name/code pairs that agree only while
 * kept index-aligned, and the rest are form controls and two native imports.
 */
using ExplorerPNG;
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using ExplorerDIR;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Win32;
using System.Media;
namespace homecust;

public partial class homecust : Form
{
    /// <summary>
    /// Holds one full snapshot of the home-screen settings. Two instances exist, Old and New, with
    /// the same shape. Reference fields start as null and Color fields as Color.Empty, so a field
    /// is unset until something assigns it, and the arrays have no length until created.
    /// </summary>
    private partial class Vars
    {
        /// <summary>
        /// This field is separate from ThmName in the other part of Vars. Both start null, and
        /// nothing in these declarations copies one into the other, so a value written to one is
        /// not seen through the other.
        /// </summary>
        public string varThmName;

        /// <summary>
        /// The nine Color fields from here to varNBLineColor start as Color.Empty. Color equality
        /// compares name and state as well as ARGB, so Color.Empty does not equal Color.FromArgb(0,
        /// 0, 0, 0), and Color.White does not equal Color.FromArgb(255, 255, 255, 255). Comparing
        /// Old and New colours with == or Equals can therefore report a change where the visible
        /// colour is the same. Compare ToArgb() values to test the colour alone.
        /// </summary>
        public Color varLnOther;

        /// <summary>
        /// varMnLighter, varMnDarker, varMnInvert and varMnSub are independent fields. Assigning
        /// one never updates the others, so any relation between them holds only if the code that
        /// sets them keeps it.
        /// </summary>
        public Color varMnLighter;

        public Color varMnDarker;

        public Color varMnInvert;

        public Color varMnSub;

        public Color varHbarPri;

        public Color varHbarCustom;

        public Color varHbarTxtSec;

        /// <summary>
        /// This one is a Color, while varHopNBannerColor and the other banner colour fields further
        /// down are strings. Converting between the two forms is left to whatever code reads them.
        /// </summary>
        public Color varNBLineColor;

        /// <summary>
        /// varCClockName and varCMsgName are plain strings with no check on assignment, so any
        /// text, or null, can sit here until something reads it.
        /// </summary>
        public string varCClockName;

        public string varCMsgName;

        /// <summary>
        /// The eight colour fields from varCClockColor to varCBusyColor are strings, not Color. No
        /// parsing happens on assignment, so malformed text is stored without error and fails only
        /// where it is later converted.
        /// </summary>
        public string varCClockColor;

        public string varCMsgColor;

        public string varCYedColor;

        public string varCTodColor;

        public string varCTmrColor;

        public string varCAlrColor;

        public string varCWthColor;

        public string varCBusyColor;

        /// <summary>
        /// varCCMain through varCTBLight are five ints that start at 0. A stored 0 and a field that
        /// was never set look the same, so if 0 is a valid setting, the unset state has to be
        /// tracked somewhere else.
        /// </summary>
        public int varCCMain;

        public int varCCAlt;

        public int varCTBMain;

        public int varCTBDark;

        public int varCTBLight;

        /// <summary>
        /// varCPhMsg and the three numbered varCOpMsg fields are four independent strings. The
        /// numbered ones are not an array, so picking one by number needs code that names each
        /// field.
        /// </summary>
        public string varCPhMsg;

        public string varCOpMsg1;

        public string varCOpMsg2;

        public string varCOpMsg3;

        public string varCActBtn;

        /// <summary>
        /// There are thirteen separate fields, suffixed 0 to 9 and then a, b and c. Because they
        /// are fields rather than an array, code that walks them must name each one, and adding
        /// another means adding a field and changing every place that lists them.
        /// </summary>
        public string varCPanel0;

        public string varCPanel1;

        public string varCPanel2;

        public string varCPanel3;

        public string varCPanel4;

        public string varCPanel5;

        public string varCPanel6;

        public string varCPanel7;

        public string varCPanel8;

        public string varCPanel9;

        public string varCPanela;

        public string varCPanelb;

        public string varCPanelc;

        /// <summary>
        /// varMcontract, varMRpt and varMscroll default to 0, like every int in Vars.
        /// </summary>
        public int varMcontract;

        public int varMRpt;

        public int varMscroll;

        /// <summary>
        /// This is stored as a string although the ints around it are numbers. Any numeric use
        /// needs int.Parse or similar, which throws on null or on non-numeric text.
        /// </summary>
        public string varMenuFlownum;

        public string varTprofile;

        /// <summary>
        /// varTvisible through varTexpBtnWidth are five ints, all 0 until assigned.
        /// </summary>
        public int varTvisible;

        public int varTflipanim;

        public int varTexpand;

        public int varTexpBtnWidth;

        /// <summary>
        /// The six varTMC fields here and the six varPMC fields below have the same suffixes in the
        /// same order (visibleA, visibleB, msg, seconds, ticks, tark). Only the names enforce that
        /// pairing, so adding a field to one group and not the other breaks any code that treats
        /// them as matching sets.
        /// </summary>
        public int varTMCvisibleA;

        public int varTMCvisibleB;

        public int varTMCmsg;

        public int varTMCseconds;

        public int varTMCticks;

        public int varTMCtark;

        /// <summary>
        /// This is the second group of six, which mirrors the varTMC fields above one for one.
        /// </summary>
        public int varPMCvisibleA;

        public int varPMCvisibleB;

        public int varPMCmsg;

        public int varPMCseconds;

        public int varPMCticks;

        public int varPMCtark;

        /// <summary>
        /// The ten varHop int fields from here to varHopRndmMusic all start at 0, so each reads as
        /// 0 until a value is stored.
        /// </summary>
        public int varHopFlipAnim;

        public int varHopFlipVertAnim;

        public int varHopFlipMirror;

        public int varHopDetectTouchS;

        public int varHopAlwaysDetectT;

        public int varHopRndmTabPhoto;

        public int varHopRndmSwPhoto;

        public int varHopRndmTod;

        public int varHopRndmPhotoTOm;

        public int varHopRndmMusic;

        /// <summary>
        /// varHopMsgFile1, varHopMsgFile2 and varHopInetIcon are strings that start null. Calling a
        /// string member on one before it is assigned throws NullReferenceException.
        /// </summary>
        public string varHopMsgFile1;

        public string varHopMsgFile2;

        public string varHopInetIcon;

        /// <summary>
        /// The banner settings mix types: the first three (On, Autohide, ColorP) are ints, and the
        /// nine after them are strings. Code that copies the group between Old and New has to
        /// handle both kinds.
        /// </summary>
        public int varHopNBannerOn;

        public int varHopNBannerAutohide;

        public int varHopNBannerColorP;

        /// <summary>
        /// varHopNBannerSfont, varHopNBannerMfont and varHopNBannerLfont are stored as text. No
        /// font object is created or checked when they are set.
        /// </summary>
        public string varHopNBannerSfont;

        public string varHopNBannerMfont;

        public string varHopNBannerLfont;

        public string varHopNBannerColor;

        public string varHopNBannerFtLight;

        /// <summary>
        /// The Dark and Light fields come in pairs (TxDark/TxLight, ClrDark/ClrLight), and each is
        /// its own string, so setting one side leaves the other unchanged.
        /// </summary>
        public string varHopNBannerTxDark;

        public string varHopNBannerTxLight;

        public string varHopNBannerClrDark;

        public string varHopNBannerClrLight;

        /// <summary>
        /// The Cl7 group has the same five-field shape as the Cl10 group below: one int (Cstm)
        /// followed by four strings (ColorBG, ColorTime, ColorDate, Line).
        /// </summary>
        public int varCl7Cstm;

        public string varCl7ColorBG;

        public string varCl7ColorTime;

        public string varCl7ColorDate;

        public string varCl7Line;

        /// <summary>
        /// This group mirrors the Cl7 group field for field. When a setting is added to one group,
        /// add it to the other as well.
        /// </summary>
        public int varCl10Cstm;

        public string varCl10ColorBG;

        public string varCl10ColorTime;

        public string varCl10ColorDate;

        public string varCl10Line;

        /// <summary>
        /// These seven string arrays are declared without a size, so each is null until assigned,
        /// and reading Length or an element first throws NullReferenceException. Unlike the
        /// nine-entry arrays in the other part of Vars, their length is fixed only when they are
        /// created, and it can differ between Old and New.
        /// </summary>
        public string[] varCl7Face;

        public string[] varCl10Face;

        public string[] varCl7Digit;

        public string[] varCl10Digit;

        /// <summary>
        /// varYmdFace, varDmyFace and varMdyFace are three separate arrays, so nothing keeps their
        /// lengths equal.
        /// </summary>
        public string[] varYmdFace;

        public string[] varDmyFace;

        public string[] varMdyFace;

        /// <summary>
        /// Jagged array, so every inner array can have its own length and must be created
        /// separately before use.
        /// </summary>
        public string[][] cMsg;

        /// <summary>
        /// The eleven wt arrays (three of strings, eight of ints) are declared separately and sized
        /// only when created. If index i is meant to read across them, each must be created at
        /// least i + 1 long. For example, with wtX of length 4 and wtY of length 3, wtX[3] works
        /// but wtY[3] throws IndexOutOfRangeException.
        /// </summary>
        public string[] wtDir1;

        public string[] wtDir2;

        public string[] wtFont;

        /// <summary>
        /// Once an int array is created it fills with 0 rather than null. A coordinate or size that
        /// was never written therefore reads as 0 instead of failing.
        /// </summary>
        public int[] wtX;

        public int[] wtY;

        public int[] wtW;

        public int[] wtH;

        public int[] wtEx1;

        public int[] wtEx2;

        public int[] wtEx3;

        /// <summary>
        /// As with the other int arrays, any element not yet written is 0 once the array exists.
        /// </summary>
        public int[] wtAlpha;

        /// <summary>
        /// The six app arrays (appName, appStart, appExe, appDir, appIcon, appParam) are separate,
        /// unsized string arrays. Entry i of each describes the same item only if all six are
        /// created with the same length and filled in the same order.
        /// </summary>
        public string[] appName;

        public string[] appStart;

        public string[] appExe;

        public string[] appDir;

        public string[] appIcon;

        public string[] appParam;

        /// <summary>
        /// appNosetup and wthDataOld are single ints that start at 0.
        /// </summary>
        public int appNosetup;

        public int wthDataOld;

        /// <summary>
        /// There are nine separate ints, appAutotask0 to appAutotask8, the same count as the
        /// nine-entry arrays, the nine cbApp combo boxes and the nine pbAppIco picture boxes. Being
        /// fields rather than an array, they cannot be indexed by a number. Code that maps slot n
        /// to its field needs a switch or similar over all nine, and a tenth slot needs a new field
        /// everywhere.
        /// </summary>
        public int appAutotask0;

        public int appAutotask1;

        public int appAutotask2;

        public int appAutotask3;

        public int appAutotask4;

        public int appAutotask5;

        public int appAutotask6;

        public int appAutotask7;

        public int appAutotask8;

        /// <summary>
        /// This is a second set of nine, appAutomail0 to appAutomail8, with the same indexing
        /// limits as the appAutotask fields above.
        /// </summary>
        public int appAutomail0;

        public int appAutomail1;

        public int appAutomail2;

        public int appAutomail3;

        public int appAutomail4;

        public int appAutomail5;

        public int appAutomail6;

        public int appAutomail7;

        public int appAutomail8;

        /// <summary>
        /// wthDataGot and wthDataDL, together with wthDataOld above, are three ints that start at
        /// 0.
        /// </summary>
        public int wthDataGot;

        public int wthDataDL;

        /// <summary>
        /// wthAutoReg and wthRoamReg are strings. The other part of Vars also declares WthAutoDL
        /// and WthRoamDL strings, and these are distinct fields from those.
        /// </summary>
        public string wthAutoReg;

        public string wthRoamReg;

        public string wthIcon;

        /// <summary>
        /// skWthIcons and skWthMask live in Vars, so Old and New each keep their own copy. The sk
        /// registry path fields on the form exist only once.
        /// </summary>
        public string skWthIcons;

        public string skWthMask;

        /// <summary>
        /// tcClockName through tcDLWthIcn are six strings that start null.
        /// </summary>
        public string tcClockName;

        public string tcMsgName;

        public string tcClockColor;

        public string tcMsgColor;

        public string tcDLWthDB;

        public string tcDLWthIcn;
    }

    /// <summary>
    /// 65535 is 0xFFFF, the handle that makes SendMessage deliver to every top-level window rather
    /// than one.
    /// </summary>
    public const int HWND_BROADCAST = 65535;

    /// <summary>
    /// 26 is 0x1A, the message that tells windows a system setting has changed so they can reread
    /// it; it is meant to be paired with HWND_BROADCAST.
    /// </summary>
    public const int WM_WININICHANGE = 26;

    /// <summary>
    /// Registry key names are case-insensitive, so this and skHTCHome ("Software\\...") name the
    /// same key even though the strings differ.
    /// </summary>
    private string skHTCVer = "SOFTWARE\\HTC\\HomeCustomization\\";

    /// <summary>
    /// This key is skHTCVer plus the Today subkey. The two are separate literals, so moving the
    /// base key means editing both.
    /// </summary>
    private string skHTCToday = "SOFTWARE\\HTC\\HomeCustomization\\Today\\";

    /// <summary>
    /// This is written in mixed case, unlike skHTCVer. An ordinal string comparison of the two
    /// paths returns false even though the registry treats them as one key.
    /// </summary>
    private string skHTCHome = "Software\\HTC\\HomeCustomization\\";

    /// <summary>
    /// Like the other sk paths, this one has no hive name. The caller picks a root key, such as
    /// Registry.LocalMachine, and opens the path as a relative subkey; the trailing backslash lets
    /// a value or subkey name be appended directly.
    /// </summary>
    private string skHTCLnch = "Software\\HTC\\AutoRun\\";

    private string skHTCMp = "Software\\HTC\\MediaPlayer\\Playlist\\";

    private string skHTCQd = "Software\\HTC\\QuickDial\\";

    private string skHTCWth = "Software\\HTC\\WeatherInfo\\";

    /// <summary>
    /// skMSShell sits outside Software, directly under whatever root the caller opens.
    /// </summary>
    private string skMSShell = "System\\Shell\\";

    /// <summary>
    /// Unlike the other registry paths, this one has no trailing backslash. Appending a subkey or
    /// value name directly would merge it into the last path segment.
    /// </summary>
    private string skMSHosts = "Comm\\Tcpip\\Hosts\\BitsTransferService";

    /// <summary>
    /// This is the base for the relative skHHCThm and skHHCIcons. skHHC + skHHCThm gives
    /// SOFTWARE\HomeCustomization\Theme\, and skHHC + skHHCIcons gives
    /// SOFTWARE\HomeCustomization\Icons\. It names a different key from skHTCHome, which has an
    /// extra segment before HomeCustomization.
    /// </summary>
    private string skHHC = "SOFTWARE\\HomeCustomization\\";

    /// <summary>
    /// This is a relative subkey with a trailing backslash, meant to be appended to skHHC. On its
    /// own it does not name a full key.
    /// </summary>
    private string skHHCThm = "Theme\\";

    /// <summary>
    /// This is relative to skHHC, in the same way as skHHCThm.
    /// </summary>
    private string skHHCIcons = "Icons\\";

    /// <summary>
    /// The paths below are rooted at "\" with no drive letter, which is how the device file system
    /// addresses files. They end in a backslash so a file name can be appended directly.
    /// </summary>
    private string pgmsPath = "\\program files\\";

    /// <summary>
    /// This equals pgmsPath + "HomeCustomization\" but is its own literal, so a change to pgmsPath
    /// does not carry over. The same holds for every path below that begins with this folder.
    /// </summary>
    private string homePath = "\\program files\\HomeCustomization\\";

    private string winPath = "\\windows\\";

    /// <summary>
    /// This folder lies deep under homePath, and appending a file name gives a full path directly:
    /// currPath + "a.png" ends in "\current\widgets\a.png".
    /// </summary>
    private string currPath = "\\program files\\HomeCustomization\\photoswitcher\\background\\720\\current\\widgets\\";

    /// <summary>
    /// Like the other HomeCustomization paths, this sits under homePath and ends in a backslash, so
    /// a theme folder or file name can be appended.
    /// </summary>
    private string bgPath = "\\program files\\HomeCustomization\\themes\\";

    /// <summary>
    /// This path is relative and starts with a backslash, so it must be joined to a base path
    /// without adding another separator.
    /// </summary>
    private string clkPath = "\\HTC7x0_digitalclock\\ticker\\";

    /// <summary>
    /// icoPath repeats homePath as a literal prefix. It is a folder path that ends in a backslash.
    /// </summary>
    private string icoPath = "\\program files\\HomeCustomization\\homeplus\\theme\\touchflo_icons\\hd\\";

    /// <summary>
    /// tmpPath sits at the file-system root, not under homePath.
    /// </summary>
    private string tmpPath = "\\temp\\";

    /// <summary>
    /// This is null until assigned, unlike the other path fields, which are initialised here.
    /// </summary>
    private string wdbPath;

    /// <summary>
    /// The last two folders form part of the path, so a change to the weather city database layout
    /// means changing this string.
    /// </summary>
    private string wthPath = "\\program files\\HomeCustomization\\weatherinfo\\citydb\\NWS\\";

    /// <summary>
    /// xmlPath is another folder under homePath, kept as a separate literal like the others.
    /// </summary>
    private string xmlPath = "\\program files\\HomeCustomization\\xml\\";

    private string mydocPath = "\\My Documents\\";

    /// <summary>
    /// winPath + "Start Menu\Programs\" (the column-2 value in most lnchHTC rows) gives
    /// "\windows\Start Menu\Programs\". That is this path with a lower-case "windows", so an
    /// ordinal string comparison treats the two as different.
    /// </summary>
    private string startPath = "\\Windows\\Start Menu\\Programs\\";

    /// <summary>
    /// Unlike the other path fields, this one names a single file, not a folder, so nothing should
    /// be appended to it.
    /// </summary>
    private string homeDLL = "\\program files\\HomeCustomization\\generic_qvga\\homeplushd.dll";

    /// <summary>
    /// rbThmXml and rbCstXml, like every bool field here, start false. A check made before anything
    /// sets them takes the false branch.
    /// </summary>
    private bool rbThmXml;

    private bool rbCstXml;

    private bool dftWthRead;

    private bool cstWthRead;

    /// <summary>
    /// firstLoad also starts false, so it reads true only after something sets it. Code that tests
    /// it before then treats the run as not the first load.
    /// </summary>
    private bool firstLoad;

    /// <summary>
    /// needReset, reloadPlg, reapplyThm and clrThm are four independent flags. Nothing in these
    /// declarations clears one when another is set.
    /// </summary>
    private bool needReset;

    private bool reloadPlg;

    private bool reapplyThm;

    private bool clrThm;

    /// <summary>
    /// Starts with every int 0 and every string and array null. Reading an array element before it
    /// is filled throws NullReferenceException.
    /// </summary>
    private homecust.Vars Old = new homecust.Vars();

    /// <summary>
    /// Has the same default state as Old; the two snapshots never share array instances unless one
    /// is assigned from the other.
    /// </summary>
    private homecust.Vars New = new homecust.Vars();

    /// <summary>
    /// This and WMmin are 0 until the version is read, so a comparison made before that sees
    /// version 0.0.
    /// </summary>
    private int WMmaj;

    /// <summary>
    /// WMmin is paired with WMmaj. Compare the majors first and the minors only on a tie: 6.5 is
    /// newer than 6.1, and 5.9 is older than 6.0, which comparing the minors alone would get wrong.
    /// </summary>
    private int WMmin;

    /// <summary>
    /// WMver is a string kept apart from the two ints and starts null. The ints and the text can
    /// disagree if only one side is updated.
    /// </summary>
    private string WMver;

    /// <summary>
    /// HPver is an int that is 0 until set. fullHPVer further down is a separate string field.
    /// </summary>
    private int HPver;

    /// <summary>
    /// Each row is { display name, xml file name }. The first two rows have an empty display name,
    /// so looking up the empty string by display name hits "custom.xml" first and never reaches
    /// "advanced.xml". A real theme can only be told apart from these two by its file name.
    /// </summary>
    private string[][] thmNames = new string[][]
    {
        new string[]
        {
            "",
            "custom.xml"
        },
        new string[]
        {
            "",
            "advanced.xml"
        },
        new string[]
        {
            "default",
            "default.xml"
        },
        new string[]
        {
            "new york",
            "New York.xml"
        },
        new string[]
        {
            "new york: cyber",
            "New York Cyber.xml"
        },
        new string[]
        {
            "hong kong",
            "Hong Kong.xml"
        },
        new string[]
        {
            "hong kong: yellow",
            "Hong Kong Yellow.xml"
        },
        new string[]
        {
            "luxembourg",
            "Luxembourg.xml"
        },
        new string[]
        {
            "paris",
            "Paris.xml"
        }
    };

    /// <summary>
    /// Row 0 is empty in both columns, so the real layouts start at index 1. A search for an empty
    /// name or key returns index 0 rather than "not found".
    /// </summary>
    private string[][] wthNames = new string[][]
    {
        new string[]
        {
            "",
            ""
        },
        new string[]
        {
            "current weather",
            "CurrWeather"
        },
        new string[]
        {
            "one-day forecast",
            "DayForecast"
        },
        new string[]
        {
            "two-day forecast",
            "TwoDay"
        },
        new string[]
        {
            "three-day forecast",
            "ThreeDay"
        },
        new string[]
        {
            "five-day forecast",
            "FiveDay"
        },
        new string[]
        {
            "forecast",
            "Forecast"
        }
    };

    /// <summary>
    /// Column 1 holds the language code as a string, not an int. Most values have the form of
    /// Windows locale IDs (1033, 1036, ...), but the two Chinese rows use three-digit values of a
    /// different form. Code that converts column 1 to a locale must not assume every row is a valid
    /// ID.
    /// </summary>
    private string[][] langNames = new string[][]
    {
        new string[]
        {
            "chinese (simplified)",
            "457"
        },
        new string[]
        {
            "chinese (traditional)",
            "456"
        },
        new string[]
        {
            "english",
            "1033"
        },
        new string[]
        {
            "french",
            "1036"
        },
        new string[]
        {
            "german",
            "1031"
        },
        new string[]
        {
            "italian",
            "1040"
        },
        new string[]
        {
            "japanese",
            "1041"
        },
        new string[]
        {
            "korean",
            "1042"
        },
        new string[]
        {
            "lithuanian",
            "1063"
        },
        new string[]
        {
            "spanish",
            "1034"
        }
    };

    /// <summary>
    /// Each row has five columns: display name, clock set name, message set name, then two colours
    /// as eight hex digits in AARRGGBB order. For example "FF0E132F" is alpha 0xFF (opaque), red
    /// 0x0E, green 0x13, blue 0x2F. Hex case is mixed across rows ("FFbbb88b", "FFFFFFFF"), so any
    /// parse or compare of these colours has to ignore case.
    /// </summary>
    private string[][] cstNames = new string[][]
    {
        new string[]
        {
            "windows mobile style:",
            "clckWinMob",
            "msgWinMob",
            "FFF7F2E9",
            "FF4B2C20"
        },
        new string[]
        {
            "windows mobile: x50v style",
            "clckX50v",
            "msgX50v",
            "FF0E132F",
            "FFFFFF00"
        },
        new string[]
        {
            "windows mobile: ppc-3000 style",
            "clckPPC3000",
            "msgPPC3000",
            "FF293C98",
            "FFFFFFFF"
        },
        new string[]
        {
            "windows mobile: x1 style",
            "clckX1",
            "msgX1",
            "FF546863",
            "FFFFFFFF"
        },
        new string[]
        {
            "windows mobile: orange x9 style",
            "clckOrane",
            "msgOrane",
            "FF000000",
            "FFFFFFFF"
        },
        new string[]
        {
            "windows mobile: ipaq style",
            "clckMini",
            "msgMini",
            "FF29554A",
            "FFEBEEE0"
        },
        new string[]
        {
            "windows mobile: orange x5 style",
            "clckXdesk",
            "msgXdesk",
            "FFbbb88b",
            "FF414141"
        },
        new string[]
        {
            "tavix: default style",
            "sdc_clckDef",
            "sdc_msgDef",
            "FFffffff",
            "FF4b6270"
        },
        new string[]
        {
            "tavix: fancy style",
            "sdc_clckDis",
            "sdc_msgDis",
            "FF31664c",
            "FF6189ad"
        },
        new string[]
        {
            "tavix: metal style",
            "sdc_clckMet",
            "sdc_msgMet",
            "FF74928a",
            "FF125f90"
        },
        new string[]
        {
            "tavix: metal style2",
            "sdc_clckMet2",
            "sdc_msgMet2",
            "FF243432",
            "FF866900"
        },
        new string[]
        {
            "tavix: modern style",
            "sdc_clckMod",
            "sdc_msgMod",
            "FF9d8b9c",
            "FF00528b"
        },
        new string[]
        {
            "tavix: modern shadow style",
            "sdc_clckModS",
            "sdc_msgModS",
            "FF202020",
            "FFc0c0c0"
        },
        new string[]
        {
            "tavix: retro style",
            "sdc_clckRet",
            "sdc_msgRet",
            "FF000000",
            "FF888888"
        },
        new string[]
        {
            "tavix: retro shadow style",
            "sdc_clckRetS",
            "sdc_msgRetS",
            "FF000000",
            "FF999999"
        },
        new string[]
        {
            "tavix: retro shadow2 style",
            "sdc_clckRetS2",
            "sdc_msgRetS2",
            "FF222222",
            "FF888888"
        },
        new string[]
        {
            "tavix: pink style",
            "sdc_clckPink",
            "sdc_msgPink",
            "FFce9cad",
            "FF660000"
        },
        new string[]
        {
            "tavix: skeuomophy style",
            "sdc_clckSek",
            "sdc_msgSek",
            "FF52677b",
            "FFced9db"
        },
        new string[]
        {
            "tavix: skeu metal style",
            "sdc_clckSekMet",
            "sdc_msgSekMet",
            "FF98b3ba",
            "FF789aa8"
        },
        new string[]
        {
            "tavix: skeu gold style",
            "sdc_clckSekGold",
            "sdc_msgSekGold",
            "FF695813",
            "FFefc921"
        },
        new string[]
        {
            "tavix: killer style",
            "sdc_clckKiller",
            "sdc_msgKiller",
            "FFa4a91b",
            "FF564681"
        },
        new string[]
        {
            "tavix: big shadow style",
            "sdc_clckBigS",
            "sdc_msgBigS",
            "FF585858",
            "FFefefef"
        },
        new string[]
        {
            "tavix: futurist style",
            "sdc_clckFut",
            "sdc_msgFut",
            "FFffffff",
            "FF656ece"
        },
        new string[]
        {
            "tavix: futurist blue style",
            "sdc_clckFutBlue",
            "sdc_msgFutBlue",
            "FF537993",
            "FF8ecbf8"
        },
        new string[]
        {
            "tavix: futurist brown style",
            "sdc_clckFutBrown",
            "sdc_msgFutBrown",
            "FF44392d",
            "FFD38153"
        },
        new string[]
        {
            "tavix: smiley egg style",
            "sdc_clckEgg",
            "sdc_msgEgg",
            "FFf6f2f1",
            "FFbe7832"
        },
        new string[]
        {
            "tavix: lovespell style",
            "sdc_clckLove",
            "sdc_msgLove",
            "FF7f2353",
            "FFeebdaf"
        },
        new string[]
        {
            "tavix: mastodon style",
            "sdc_clckMasto",
            "sdc_msgMasto",
            "FF2a3252",
            "FFe44268"
        },
        new string[]
        {
            "tavix: pixel style",
            "sdc_clckPixel",
            "sdc_msgPixel",
            "FFe8f8ff",
            "FFff80b0"
        },
        new string[]
        {
            "tavix: dark dreaming style",
            "sdc_clckDD",
            "sdc_msgDD",
            "FF5eb094",
            "FFadc8f0"
        },
        new string[]
        {
            "tavix: coffee style",
            "sdc_clckCof",
            "sdc_msgCof",
            "FF31261c",
            "FFcc766d"
        },
        new string[]
        {
            "tavix: coffeebrown style",
            "sdc_clckCofBro",
            "sdc_msgCofBro",
            "FF635e57",
            "FFa78366"
        },
        new string[]
        {
            "tavix: spring style",
            "sdc_clckSpring",
            "sdc_msgSpring",
            "FFe5eec4",
            "FFa77277"
        },
        new string[]
        {
            "tavix: leather style",
            "sdc_clckLeth",
            "sdc_msgLeth",
            "FF998880",
            "FF534135"
        },
        new string[]
        {
            "tavix: metallic style",
            "sdc_clckMetal",
            "sdc_msgMetal",
            "FFe4e4e4",
            "FF898989"
        },
        new string[]
        {
            "tavix: tronitron style",
            "sdc_clckTron",
            "sdc_msgTron",
            "FF023043",
            "FF80d2f9"
        },
        new string[]
        {
            "morlen: rowan style",
            "si_clckRowan",
            "si_msgRowan",
            "FFdddcd7",
            "FF646464"
        },
        new string[]
        {
            "morlen: japan style",
            "si_clckJapan",
            "si_msgJapan",
            "FF9a0000",
            "FFffffff"
        },
        new string[]
        {
            "morlen: shadow style",
            "si_clckShadow",
            "si_msgShadow",
            "FF000000",
            "FF9c9c9c"
        },
        new string[]
        {
            "morlen: black style",
            "si_clckBlack",
            "si_msgBlack",
            "FF393b33",
            "FFa0a0a0"
        },
        new string[]
        {
            "morlen: paris style",
            "si_clckParis",
            "si_msgParis",
            "FF000000",
            "FFa4a4a4"
        },
        new string[]
        {
            "morlen: spring style",
            "si_clckSpring",
            "si_msgSpring",
            "FF969990",
            "FFece6d1"
        },
        new string[]
        {
            "morlen: love style",
            "si_clckLove",
            "si_msgLove",
            "FF963247",
            "FFdd824c"
        },
        new string[]
        {
            "morlen: american style",
            "si_clckAmerican",
            "si_msgAmerican",
            "FF0c0c91",
            "FFbdbdbd"
        },
        new string[]
        {
            "morlen: dark morlen style",
            "si_clckNDark",
            "si_msgNDark",
            "FF1b1d1c",
            "FF7b9592"
        },
        new string[]
        {
            "morlen: metal style",
            "si_clckNMetal",
            "si_msgNMetal",
            "FF171717",
            "FF939393"
        },
        new string[]
        {
            "morlen: night style",
            "si_clckNNight",
            "si_msgNNight",
            "FF404040",
            "FFc6a555"
        },
        new string[]
        {
            "morlen: tetris style",
            "si_clckTetris",
            "si_msgTetris",
            "FFFDFDEC",
            "FF5B5B54"
        },
        new string[]
        {
            "samsung omnia: smudge style",
            "pix_clckSmudge",
            "pix_msgSmudge",
            "FFC9F5AA",
            "FF2D691E"
        },
        new string[]
        {
            "samsung omnia: long shadow style",
            "pix_clckLongS",
            "pix_msgLongS",
            "FFFFDBed",
            "FFA51442"
        },
        new string[]
        {
            "samsung omnia: amped out style",
            "pix_clckAmped",
            "pix_msgAmped",
            "FFFFFFFF",
            "FFC61D25"
        },
        new string[]
        {
            "samsung omnia: night style",
            "pix_clckNight",
            "pix_msgNight",
            "FF457290",
            "FFFFFFFF"
        },
        new string[]
        {
            "samsung omnia: excitable style",
            "pix_clckExcI",
            "pix_msgExcI",
            "FFFFEFDE",
            "FF000000"
        },
        new string[]
        {
            "samsung omnia: giddy onion style",
            "pix_clckGiddy",
            "pix_msgGiddy",
            "FF465717",
            "FFF5EBE1"
        },
        new string[]
        {
            "samsung omnia: tie dye style",
            "pix_clckTie",
            "pix_msgTie",
            "FF2E1241",
            "FFE6DDED"
        },
        new string[]
        {
            "samsung omnia: strawberry style",
            "pix_clckStraw",
            "pix_msgStraw",
            "FFEE2C51",
            "FFFFFFFF"
        },
        new string[]
        {
            "samsung omnia: moody style",
            "pix_clckMoody",
            "pix_msgMoody",
            "FF000000",
            "FFFFFFFF"
        },
        new string[]
        {
            "samsung omnia: charcoal style",
            "pix_clckChrc",
            "pix_msgChrc",
            "FF262626",
            "FF808080"
        },
        new string[]
        {
            "samsung omnia: burning up style",
            "pix_clckBurn",
            "pix_msgBurn",
            "FFA5275E",
            "FFFFF788"
        },
        new string[]
        {
            "samsung omnia: blue blaze style",
            "pix_clckBzB",
            "pix_msgBzB",
            "FF000000",
            "FF75a1e0"
        },
        new string[]
        {
            "samsung omnia: too cool style",
            "pix_clckCl",
            "pix_msgCl",
            "FFDCEBF5",
            "FF0F457F"
        },
        new string[]
        {
            "samsung omnia: true blue style",
            "pix_clckTrue",
            "pix_msgTrue",
            "FFC1E6F1",
            "FF000080"
        },
        new string[]
        {
            "samsung omnia: nimble style",
            "pix_clckNmbl",
            "pix_msgNmbl",
            "FF566FD4",
            "FFFFFFFF"
        },
        new string[]
        {
            "hero: default style",
            "hero_clckDefault",
            "hero_msgDefault",
            "FFFFFFFF",
            "FF838383"
        },
        new string[]
        {
            "hero: black lightning style",
            "hero_clckBlackLightning",
            "hero_msgBlackLightning",
            "FF000000",
            "FFFF7F27"
        },
        new string[]
        {
            "hero: paywave style",
            "hero_clckPayWave",
            "hero_msgPayWave",
            "FF030303",
            "FF69C3FF"
        }
    };

    /// <summary>
    /// The non-generic ArrayList fields are null until created and hold object elements, so every
    /// read needs a cast. A wrong element type shows up only at run time as InvalidCastException.
    /// </summary>
    private System.Collections.ArrayList xmlLname;

    /// <summary>
    /// xmlLcode is separate from xmlLname. If entry i of each is meant to describe one item, add to
    /// and remove from both in the same order.
    /// </summary>
    private System.Collections.ArrayList xmlLcode;

    /// <summary>
    /// This and the next two lists are separate lists that describe the same cities, so they only
    /// stay meaningful while their indexes stay aligned. Add and remove from all three together.
    /// </summary>
    private System.Collections.ArrayList xmlCity;

    private System.Collections.ArrayList xmlLoca;

    private System.Collections.ArrayList xmlLand;

    /// <summary>
    /// This and the next two lists are separate lists that describe the same cities, so they only
    /// stay meaningful while their indexes stay aligned. Add and remove from all three together.
    /// </summary>
    private System.Collections.ArrayList cstCity;

    private System.Collections.ArrayList cstLoca;

    private System.Collections.ArrayList cstLand;

    /// <summary>
    /// xmlThm, xmlBG, xmlCLK, xmlICO and xmlWTH are five lists whose suffixes match the ThmName,
    /// ThmBG, ThmCLK, ThmICO and ThmWTH strings in the other part of Vars. These lists exist once
    /// on the form, while those strings exist in each snapshot.
    /// </summary>
    private System.Collections.ArrayList xmlThm;

    private System.Collections.ArrayList xmlBG;

    private System.Collections.ArrayList xmlCLK;

    private System.Collections.ArrayList xmlICO;

    private System.Collections.ArrayList xmlWTH;

    /// <summary>
    /// newThmNm is a single string, null until set.
    /// </summary>
    private string newThmNm;

    /// <summary>
    /// The four listOf lists (Bg, Clk, Ico, Wth) share their suffixes with the numOf counts, the dl
    /// lists, the cbApr combo boxes and the btnDel buttons. In these declarations that naming is
    /// the only link between them.
    /// </summary>
    private System.Collections.ArrayList listOfBg;

    private System.Collections.ArrayList listOfClk;

    private System.Collections.ArrayList listOfIco;

    private System.Collections.ArrayList listOfWth;

    /// <summary>
    /// These counts are kept apart from the listOf* lists, so nothing ties them to the lists'
    /// Count. Any change to a list must update its count as well.
    /// </summary>
    private int numOfBg;

    private int numOfClk;

    private int numOfIco;

    private int numOfWth;

    /// <summary>
    /// dlBG, dlCLK, dlICO and dlWTH are four more ArrayLists that are null until created. Calling
    /// Add on one before it is created throws NullReferenceException.
    /// </summary>
    private System.Collections.ArrayList dlBG;

    private System.Collections.ArrayList dlCLK;

    private System.Collections.ArrayList dlICO;

    private System.Collections.ArrayList dlWTH;

    /// <summary>
    /// wthRegCode and wthCntryCode are strings, like the codes in column 1 of wthRegions, so
    /// lookups compare text. "3063" and "03063" are different values, and so are codes with stray
    /// spaces.
    /// </summary>
    private string wthRegCode;

    private string wthCntryCode;

    /// <summary>
    /// This is a rectangular [9,3] array, not jagged: each row is { name, key, start-menu folder }.
    /// The last row is all empty strings and still counts in GetLength(0), so a loop over all rows
    /// also visits a blank entry.
    /// </summary>
    private string[,] lnchHTC = new string[,]
    {
        {
            "HomeCustomization",
            "Preferences",
            "Start Menu\\Programs\\HomeCustomization\\PrefItems"
        },
        {
            "MediaPlayerCE",
            "MediaPlayer_VGA",
            "Start Menu\\Programs\\"
        },
        {
            "TouchFLO",
            "TouchFLO_VGA",
            "Start Menu\\Programs\\"
        },
        {
            "QuickDialer",
            "QuickDial",
            "Start Menu\\Programs\\"
        },
        {
            "City Info",
            "CityInfo",
            "Start Menu\\Programs\\"
        },
        {
            "FullCity Info",
            "FullCityInfo",
            "Start Menu\\Programs\\"
        },
        {
            "Weather Info",
            "WeatherInfo",
            "Start Menu\\Programs\\"
        },
        {
            "Home Customization",
            "HomeSettings",
            "Start Menu\\Settings\\"
        },
        {
            "",
            "",
            ""
        }
    };

    /// <summary>
    /// tabsHTC is another untyped list that stays null until created.
    /// </summary>
    private System.Collections.ArrayList tabsHTC;

    /// <summary>
    /// Each row is { display name, region code }. Codes mostly rise with the alphabetical order,
    /// but not always: "Estonia" (3130) sits before "Equatorial Guinea" (3131), and "Timor-Leste"
    /// has 3699 between 3271 and 3272. A code therefore can never be computed from a row index and
    /// must always be read from column 1.
    /// </summary>
    private string[,] wthRegions = new string[,]
    {
        {
            "Albania",
            "3063"
        },
        {
            "Algeria",
            "3064"
        },
        {
            "American Samoa",
            "3065"
        },
        {
            "Andorra",
            "3066"
        },
        {
            "Angola",
            "3067"
        },
        {
            "Anguilla",
            "3068"
        },
        {
            "Antarctica",
            "3069"
        },
        {
            "Antigua and Barbuda",
            "3070"
        },
        {
            "Argentina",
            "3071"
        },
        {
            "Aruba",
            "3072"
        },
        {
            "Ascension",
            "3073"
        },
        {
            "Australia",
            "3074"
        },
        {
            "Austria",
            "3075"
        },
        {
            "Azerbaijan",
            "3076"
        },
        {
            "Bahamas",
            "3077"
        },
        {
            "Bahrain",
            "3078"
        },
        {
            "Bangladesh",
            "3079"
        },
        {
            "Barbados",
            "3080"
        },
        {
            "Belarus",
            "3081"
        },
        {
            "Belgium",
            "3082"
        },
        {
            "Belize",
            "3083"
        },
        {
            "Benin",
            "3084"
        },
        {
            "Bermuda",
            "3085"
        },
        {
            "Bhutan",
            "3086"
        },
        {
            "Bolivia",
            "3087"
        },
        {
            "Bosnia and Herzegovina",
            "3088"
        },
        {
            "Botswana",
            "3089"
        },
        {
            "Bouvet Island",
            "3090"
        },
        {
            "Brazil",
            "3091"
        },
        {
            "Brunei Darussalam",
            "3092"
        },
        {
            "Bulgaria",
            "3093"
        },
        {
            "Burkina Faso",
            "3094"
        },
        {
            "Burundi",
            "3095"
        },
        {
            "Cambodia",
            "3096"
        },
        {
            "Cameroon",
            "3097"
        },
        {
            "Canada",
            "3098"
        },
        {
            "Cape Verde",
            "3099"
        },
        {
            "Cayman Islands",
            "3100"
        },
        {
            "Central African Republic",
            "3101"
        },
        {
            "Chad",
            "3102"
        },
        {
            "Chile",
            "3103"
        },
        {
            "China",
            "3104"
        },
        {
            "China (Hong Kong)",
            "3105"
        },
        {
            "China (Macau)",
            "3106"
        },
        {
            "Christmas Island",
            "3107"
        },
        {
            "Cocos (Keeling) Islands",
            "3108"
        },
        {
            "Colombia",
            "3109"
        },
        {
            "Comoros",
            "3110"
        },
        {
            "Congo",
            "3111"
        },
        {
            "Congo, the Democratic Republic of the",
            "3112"
        },
        {
            "Cook Islands",
            "3113"
        },
        {
            "Costa Rica",
            "3114"
        },
        {
            "Cote d'Ivoire",
            "3115"
        },
        {
            "Cote d'Ivoire(Ivory Coast)",
            "3116"
        },
        {
            "Croatia",
            "3117"
        },
        {
            "Croatia Republic",
            "3118"
        },
        {
            "Cuba",
            "3119"
        },
        {
            "Curacao",
            "3120"
        },
        {
            "Cyprus",
            "3121"
        },
        {
            "Czech Republic",
            "3122"
        },
        {
            "Denmark",
            "3123"
        },
        {
            "Djibouti",
            "3124"
        },
        {
            "Dominica",
            "3125"
        },
        {
            "Dominican Republic",
            "3126"
        },
        {
            "Ecuador",
            "3127"
        },
        {
            "Egypt",
            "3128"
        },
        {
            "El Salvador",
            "3129"
        },
        {
            "Estonia",
            "3130"
        },
        {
            "Equatorial Guinea",
            "3131"
        },
        {
            "Eritrea",
            "3132"
        },
        {
            "Ethiopia",
            "3133"
        },
        {
            "Falkland Islands (Malvinas)",
            "3134"
        },
        {
            "Faroe Islands",
            "3135"
        },
        {
            "Fiji",
            "3136"
        },
        {
            "Finland",
            "3137"
        },
        {
            "France",
            "3138"
        },
        {
            "French Guiana",
            "3139"
        },
        {
            "French Polynesia",
            "3140"
        },
        {
            "Gabon",
            "3141"
        },
        {
            "Gambia",
            "3142"
        },
        {
            "Georgia",
            "3143"
        },
        {
            "Germany",
            "3144"
        },
        {
            "Ghana",
            "3145"
        },
        {
            "Gibraltar",
            "3146"
        },
        {
            "Greece",
            "3147"
        },
        {
            "Greenland",
            "3148"
        },
        {
            "Grenada",
            "3149"
        },
        {
            "Guadeloupe",
            "3150"
        },
        {
            "Guam",
            "3151"
        },
        {
            "Guatemala",
            "3152"
        },
        {
            "Guinea",
            "3153"
        },
        {
            "Guinea-Bissau",
            "3154"
        },
        {
            "Guyana",
            "3155"
        },
        {
            "Haiti",
            "3156"
        },
        {
            "Honduras",
            "3157"
        },
        {
            "Hong Kong",
            "3158"
        },
        {
            "Hungary",
            "3159"
        },
        {
            "Iceland",
            "3160"
        },
        {
            "India",
            "3161"
        },
        {
            "Indonesia",
            "3162"
        },
        {
            "Iran, Islamic Republic of",
            "3163"
        },
        {
            "Iraq",
            "3164"
        },
        {
            "Ireland",
            "3165"
        },
        {
            "Israel",
            "3166"
        },
        {
            "Italy",
            "3167"
        },
        {
            "Jamaica",
            "3168"
        },
        {
            "Japan",
            "3169"
        },
        {
            "Jordan",
            "3170"
        },
        {
            "Kazakhstan",
            "3171"
        },
        {
            "Kenya",
            "3172"
        },
        {
            "Kiribati",
            "3173"
        },
        {
            "Korea, Democratic People's Republic of ",
            "3174"
        },
        {
            "Korea, Republic of (South)",
            "3175"
        },
        {
            "Kuwait",
            "3176"
        },
        {
            "Kyrgyzstan",
            "3177"
        },
        {
            "Lao People's Democratic Republic",
            "3178"
        },
        {
            "Latvia",
            "3179"
        },
        {
            "Lebanon",
            "3180"
        },
        {
            "Lesotho",
            "3181"
        },
        {
            "Liberia",
            "3182"
        },
        {
            "Libyan Arab Jamahiriya",
            "3183"
        },
        {
            "Liechtenstein",
            "3184"
        },
        {
            "Lithuania",
            "3185"
        },
        {
            "Luxembourg",
            "3186"
        },
        {
            "Macao",
            "3187"
        },
        {
            "Macau",
            "3188"
        },
        {
            "Macedonia",
            "3189"
        },
        {
            "Macedonia (Republic of Macedonia)",
            "3190"
        },
        {
            "Madagascar",
            "3191"
        },
        {
            "Malawi",
            "3192"
        },
        {
            "Malaysia",
            "3193"
        },
        {
            "Maldives",
            "3194"
        },
        {
            "Mali",
            "3195"
        },
        {
            "Malta",
            "3196"
        },
        {
            "Marshall Islands",
            "3197"
        },
        {
            "Martinique",
            "3198"
        },
        {
            "Mauritania",
            "3199"
        },
        {
            "Mauritius",
            "3200"
        },
        {
            "Mayotte",
            "3201"
        },
        {
            "Mexico",
            "3202"
        },
        {
            "Micronesia, Federated States of",
            "3203"
        },
        {
            "Moldova, Republic of",
            "3204"
        },
        {
            "Mongolia",
            "3205"
        },
        {
            "Montserrat",
            "3206"
        },
        {
            "Morocco",
            "3207"
        },
        {
            "Mozambique",
            "3208"
        },
        {
            "Myanmar",
            "3209"
        },
        {
            "Namibia",
            "3210"
        },
        {
            "Nauru",
            "3211"
        },
        {
            "Nepal",
            "3212"
        },
        {
            "Netherlands",
            "3213"
        },
        {
            "Netherlands Antilles",
            "3214"
        },
        {
            "New Caledonia",
            "3215"
        },
        {
            "New Zealand",
            "3216"
        },
        {
            "Nicaragua",
            "3217"
        },
        {
            "Niger",
            "3218"
        },
        {
            "Nigeria",
            "3219"
        },
        {
            "Norfolk Island",
            "3220"
        },
        {
            "Northern Mariana Islands",
            "3221"
        },
        {
            "Norway",
            "3222"
        },
        {
            "Oman",
            "3223"
        },
        {
            "Pakistan",
            "3224"
        },
        {
            "Palau",
            "3225"
        },
        {
            "Palestinian Territory, Occupied",
            "3226"
        },
        {
            "Panama",
            "3227"
        },
        {
            "Papua New Guinea",
            "3228"
        },
        {
            "Paraguay",
            "3229"
        },
        {
            "Peru",
            "3230"
        },
        {
            "Philippines",
            "3231"
        },
        {
            "Poland",
            "3232"
        },
        {
            "Portugal",
            "3233"
        },
        {
            "Puerto Rico",
            "3234"
        },
        {
            "Qatar",
            "3235"
        },
        {
            "Reunion",
            "3236"
        },
        {
            "Romania",
            "3237"
        },
        {
            "Russian Federation",
            "3238"
        },
        {
            "Rwanda",
            "3239"
        },
        {
            "Saint Helena",
            "3240"
        },
        {
            "Saint Kitts and Nevis",
            "3241"
        },
        {
            "Saint Lucia",
            "3242"
        },
        {
            "Saint Pierre and Miquelon",
            "3243"
        },
        {
            "Saint Vincent and the Grenadines",
            "3244"
        },
        {
            "Samoa",
            "3245"
        },
        {
            "San Marino",
            "3246"
        },
        {
            "Sao Tome and Principe",
            "3247"
        },
        {
            "Saudi Arabia",
            "3248"
        },
        {
            "Senegal",
            "3249"
        },
        {
            "Seychelles",
            "3250"
        },
        {
            "Sierra Leone",
            "3251"
        },
        {
            "Singapore",
            "3252"
        },
        {
            "Slovakia",
            "3253"
        },
        {
            "Slovenia",
            "3254"
        },
        {
            "Solomon Islands",
            "3255"
        },
        {
            "Somalia",
            "3256"
        },
        {
            "South Africa",
            "3257"
        },
        {
            "Spain",
            "3258"
        },
        {
            "Sri Lanka",
            "3259"
        },
        {
            "St. Kitts & Nevis",
            "3260"
        },
        {
            "Sudan",
            "3261"
        },
        {
            "Suriname",
            "3262"
        },
        {
            "Svalbard and Jan Mayen",
            "3263"
        },
        {
            "Swaziland",
            "3264"
        },
        {
            "Sweden",
            "3265"
        },
        {
            "Switzerland",
            "3266"
        },
        {
            "Syrian Arab Republic",
            "3267"
        },
        {
            "Taiwan",
            "3268"
        },
        {
            "Tajikistan",
            "3269"
        },
        {
            "Tanzania, United Republic of",
            "3270"
        },
        {
            "Thailand",
            "3271"
        },
        {
            "Timor-Leste",
            "3699"
        },
        {
            "Togo",
            "3272"
        },
        {
            "Tokelau",
            "3273"
        },
        {
            "Tonga",
            "3274"
        },
        {
            "Trinidad and Tobago",
            "3275"
        },
        {
            "Tunisia",
            "3276"
        },
        {
            "Turkey",
            "3277"
        },
        {
            "Turkmenistan",
            "3278"
        },
        {
            "Turks and Caicos Islands",
            "3279"
        },
        {
            "Tuvalu",
            "3280"
        },
        {
            "Uganda",
            "3281"
        },
        {
            "Ukraine",
            "3282"
        },
        {
            "United Arab Emirates",
            "3283"
        },
        {
            "United Kingdom",
            "3284"
        },
        {
            "United States",
            "3285"
        },
        {
            "Uruguay",
            "3286"
        },
        {
            "Uzbekistan",
            "3287"
        },
        {
            "Vanuatu",
            "3288"
        },
        {
            "Vatican City Se",
            "3289"
        },
        {
            "Venezuela",
            "3290"
        },
        {
            "Viet Nam",
            "3291"
        },
        {
            "Virgin Islands, British",
            "3292"
        },
        {
            "Virgin Islands, U.S.",
            "3293"
        },
        {
            "Wallis and Futuna",
            "3294"
        },
        {
            "Western Sahara",
            "3295"
        },
        {
            "Yemen",
            "3296"
        },
        {
            "Yugoslavia (Serbia and Montenegro)",
            "3297"
        },
        {
            "Zambia",
            "3298"
        },
        {
            "Zimbabwe",
            "3299"
        }
    };

    /// <summary>
    /// tabsA and tabsB match the lbTabsA and lbTabsB list boxes and the A/B move buttons only by
    /// name. Nothing in these declarations binds a list to a ListBox, so changing one does not
    /// update the other.
    /// </summary>
    private System.Collections.ArrayList tabsA;

    private System.Collections.ArrayList tabsB;

    /// <summary>
    /// allPgms is an untyped list, so each element read from it needs a cast to its real type.
    /// </summary>
    private System.Collections.ArrayList allPgms;

    /// <summary>
    /// This list holds images and allPNGsPth holds their paths, so entry i of each refers to the
    /// same file only while both lists are changed together.
    /// </summary>
    private System.Collections.ArrayList allPNGs;

    private System.Collections.ArrayList allPNGsPth;

    /// <summary>
    /// dlHost starts null. In C#, concatenating a null string yields just the other operands, so a
    /// URL built from it too early silently loses the host rather than throwing.
    /// </summary>
    private string dlHost;

    /// <summary>
    /// Names and codes are held in separate lists, so an index into one is only valid for the other
    /// while both are filled and changed in the same order.
    /// </summary>
    private System.Collections.ArrayList cntryName;

    private System.Collections.ArrayList cntryCode;

    /// <summary>
    /// Names and codes are held in separate lists, so an index into one is only valid for the other
    /// while both are filled and changed in the same order.
    /// </summary>
    private System.Collections.ArrayList icityName;

    private System.Collections.ArrayList icityCode;

    /// <summary>
    /// wthManEntry and wthDataCnn start false, like the other bool fields.
    /// </summary>
    private bool wthManEntry;

    private bool wthDataCnn;

    /// <summary>
    /// Every launcher icon path passes through here on its way to new Bitmap, and libgdiplus
    /// opens no path with a backslash in it, so the path is kept in its full form.
    /// </summary>
    private string bmpIcoPath
    {
        // The getter returns the stored full path, so the value read back is the resolved absolute
        // form, not the string that was assigned.
        get { return bmpIcoFullPath; }
        // Every assignment goes through Path.GetFullPath. It resolves a relative value against the
        // process's current directory at that moment and throws ArgumentNullException for null.
        // Later changes to the current directory do not alter a path already stored.
        set { bmpIcoFullPath = System.IO.Path.GetFullPath(value); }
    }

    /// <summary>
    /// This is the backing field for bmpIcoPath and is null until the setter first runs. Writing to
    /// it directly skips the GetFullPath conversion.
    /// </summary>
    private string bmpIcoFullPath;

    /// <summary>
    /// fullOSVer and fullHPVer are strings held apart from the WMmaj, WMmin and HPver ints, so
    /// updating one form does not update the other.
    /// </summary>
    private string fullOSVer;

    private string fullHPVer;

    /// <summary>
    /// thmFiles is an unsized string array, null until assigned.
    /// </summary>
    private string[] thmFiles;

    /// <summary>
    /// components is an IContainer that starts null.
    /// </summary>
    private IContainer components;

    /// <summary>
    /// mainMenu1, menuItem1 and menuItem2 are plain control fields, null until they are created and
    /// attached to the form.
    /// </summary>
    private MainMenu mainMenu1;

    private MenuItem menuItem1;

    private MenuItem menuItem2;

    /// <summary>
    /// tabApr is the only TabControl. The eight TabPage fields (tabAppr, tabOpt, tabDL, tabPrv,
    /// tabAbout, tabLnch, tabTabs, tabWth) are declared apart from it, and a page shows only once
    /// it is added to a control's TabPages. Note that tabApr and tabAppr differ by one letter.
    /// </summary>
    private TabControl tabApr;

    private TabPage tabAppr;

    private TabPage tabOpt;

    private TabPage tabDL;

    private TabPage tabPrv;

    private TabPage tabAbout;

    /// <summary>
    /// A ComboBox returns the object that was added through SelectedItem. Its SelectedIndex is -1
    /// while nothing is selected, so check it before using it as an index into langNames or any
    /// list.
    /// </summary>
    private ComboBox cbLang;

    private Label lblHopLang;

    /// <summary>
    /// cbAprWth, cbAprIco, cbAprClk and cbAprBG are four combo boxes whose suffixes match the
    /// listOf and dl lists. SelectedIndex is -1 while nothing is chosen, so using it as a list
    /// index needs a check first.
    /// </summary>
    private ComboBox cbAprWth;

    private ComboBox cbAprIco;

    private ComboBox cbAprClk;

    private ComboBox cbAprBG;

    private Label label10;

    private Label label9;

    private Label label8;

    private PictureBox pictureBox1;

    /// <summary>
    /// wbPrvWnd and wbDonate are the two WebBrowser controls, and they start null like every
    /// control field.
    /// </summary>
    private WebBrowser wbPrvWnd;

    private CheckBox chbHopTlock;

    /// <summary>
    /// WinForms makes radio buttons in the same container mutually exclusive. Checking rbHopMusic1
    /// clears rbHopMusic2 automatically only if both share a parent.
    /// </summary>
    private RadioButton rbHopMusic2;

    private RadioButton rbHopMusic1;

    private Label lblHopMusic;

    private Button btnPrvCnt;

    private TabPage tabLnch;

    /// <summary>
    /// The nine cbApp combo boxes are numbered 0 to 8, while the lblApp labels are numbered from 1.
    /// The label declared next to slot n carries n + 1 in its name, for example cbApp0 with lblApp1
    /// and cbApp8 with lblApp9.
    /// </summary>
    private ComboBox cbApp2;

    private Label lblApp3;

    private ComboBox cbApp1;

    private ComboBox cbApp0;

    private Label lblApp1;

    private ComboBox cbApp8;

    private Label lblApp9;

    private ComboBox cbApp7;

    private Label lblApp8;

    private ComboBox cbApp6;

    private Label lblApp7;

    private ComboBox cbApp5;

    private Label lblApp6;

    private ComboBox cbApp4;

    private Label lblApp5;

    private ComboBox cbApp3;

    private Label lblApp4;

    /// <summary>
    /// chbShowTclk shares its suffix with the ShowTclk string in the other part of Vars. A CheckBox
    /// state is a bool, so moving it to or from that string needs a conversion.
    /// </summary>
    private CheckBox chbShowTclk;

    private Label lblInetWarn;

    /// <summary>
    /// A blank TextBox returns an empty string from Text, not null, so checks on tbThmName should
    /// test for empty.
    /// </summary>
    private TextBox tbThmName;

    private Label label1;

    /// <summary>
    /// lbAprThm is a ListBox like lbTabsA, lbTabsB and lbDlSets, and its SelectedIndex is -1 when
    /// nothing is selected.
    /// </summary>
    private ListBox lbAprThm;

    private Label lblAprThm;

    /// <summary>
    /// btnSaveThm, btnDelThm and btnLoadThm are three separate buttons, null until created like the
    /// other controls.
    /// </summary>
    private Button btnSaveThm;

    private Button btnDelThm;

    private Button btnLoadThm;

    private TabPage tabTabs;

    private Label label5;

    /// <summary>
    /// The four btnMv buttons and the four btnTab Up/Dn buttons relate to the two tab list boxes
    /// only through their A and B suffixes.
    /// </summary>
    private Button btnMvAllB;

    private Button btnMvTabB;

    private Button btnMvTabA;

    private Button btnMvAllA;

    private ListBox lbTabsB;

    private ListBox lbTabsA;

    private Label label7;

    private Label label6;

    private PictureBox pictureBox2;

    private Button btnTabBDn;

    private Button btnTabBUp;

    private Button btnTabADn;

    private Button btnTabAUp;

    /// <summary>
    /// The user can edit txtBkPath freely, so its text may lack the trailing backslash that every
    /// path field here ends with. Join it with System.IO.Path.Combine or check the last character.
    /// </summary>
    private TextBox txtBkPath;

    private Label lblBkPath;

    private Button btnRstAll;

    private Button btnBkAll;

    private Label label11;

    private Label label12;

    /// <summary>
    /// btnDlAll, btnDlOne and lbDlSets are independent controls, and no link between them is
    /// declared here.
    /// </summary>
    private Button btnDlAll;

    private Button btnDlOne;

    private ListBox lbDlSets;

    private ComboBox cbAprType;

    private Label lblAprType;

    private Label lblDlWarn;

    private Button btnDlWarn;

    private Label label16;

    private Label label15;

    private Label label14;

    private Label label13;

    private WebBrowser wbDonate;

    private Label label17;

    private Button btnDLAM;

    /// <summary>
    /// btnDelBG, btnDelWTH, btnDelICO and btnDelCLK use the same four suffixes as the cbApr combo
    /// boxes and the listOf lists.
    /// </summary>
    private Button btnDelBG;

    private Button btnDelWTH;

    private Button btnDelICO;

    private Button btnDelCLK;

    /// <summary>
    /// There are nine btnIcoSel buttons, 0 to 8, declared out of order (5 down to 0, then 8, 7, 6).
    /// Field order sets neither layout nor tab order; those come from properties such as Location
    /// and TabIndex set when the controls are built.
    /// </summary>
    private Button btnIcoSel5;

    private Button btnIcoSel4;

    private Button btnIcoSel3;

    private Button btnIcoSel2;

    private Button btnIcoSel1;

    private Button btnIcoSel0;

    private Button btnIcoSel8;

    private Button btnIcoSel7;

    private Button btnIcoSel6;

    private Label label22;

    private Label lblLnchMesg;

    /// <summary>
    /// There are nine pbAppIco picture boxes, 0 to 8. Assigning a new Image does not dispose the
    /// old one, so a replaced Bitmap keeps its memory until it is disposed or collected.
    /// </summary>
    private PictureBox pbAppIco8;

    private PictureBox pbAppIco7;

    private PictureBox pbAppIco6;

    private PictureBox pbAppIco5;

    private PictureBox pbAppIco4;

    private PictureBox pbAppIco3;

    private PictureBox pbAppIco2;

    private PictureBox pbAppIco1;

    private PictureBox pbAppIco0;

    /// <summary>
    /// chbWthRoamDL and chbWthAutoDL share their suffixes with the WthRoamDL and WthAutoDL strings
    /// in the other part of Vars, while their Checked value is a bool.
    /// </summary>
    private CheckBox chbWthRoamDL;

    private CheckBox chbWthAutoDL;

    private TabPage tabWth;

    private Label label18;

    private Button btnNetCity;

    private Button btnNewCity;

    private Button btnAddCity;

    /// <summary>
    /// Setting Visible to false on a Panel such as pnlNetCity also hides every control placed
    /// inside it.
    /// </summary>
    private Panel pnlNetCity;

    /// <summary>
    /// cbWthIcity, cbWthIcntry and cbWthIreg share part of their names with the icity and cntry
    /// lists. A combo box's SelectedIndex lines up with a list index only while its items were
    /// added in the list's order.
    /// </summary>
    private ComboBox cbWthIcity;

    private ComboBox cbWthIcntry;

    private ComboBox cbWthIreg;

    private Label label21;

    private Label label20;

    private Label label19;

    private ComboBox cbWthCity;

    /// <summary>
    /// tbCityCode, tbCityLand and tbCityName are TextBoxes whose Text is empty, not null, when
    /// blank.
    /// </summary>
    private TextBox tbCityCode;

    private Label label4;

    private TextBox tbCityLand;

    private TextBox tbCityName;

    private Label label3;

    private Label label2;

    private Label lblWthCity;

    private Button btnEditCity;

    private Button btnDelCity;

    /// <summary>
    /// cbWthDB shares part of its name with WthDBSel in the other part of Vars, and nothing here
    /// ties the two together.
    /// </summary>
    private ComboBox cbWthDB;

    private Label lblWthDB;

    private ComboBox cbWthTmp;

    private Label lblWthTmp;

    private Button btnSelBkPth;

    private Label label25;

    private Label label24;

    private Label label23;

    /// <summary>
    /// lblPthHP, lblVerHP and lblVerOS are labels. Label.Text does not refresh when a field such as
    /// fullOSVer changes, so it has to be set again after each new value.
    /// </summary>
    private Label lblPthHP;

    private Label lblVerHP;

    private Label lblVerOS;

    /// <summary>
    /// btnRldApr is a plain button field, null until created.
    /// </summary>
    private Button btnRldApr;

    /// <summary>
    /// imageList1 is the last control field. Images added to an ImageList are stored at its
    /// ImageSize, so icons of any other size are scaled when drawn from it.
    /// </summary>
    private ImageList imageList1;

    /// <summary>
    /// coredll.dll exists only on Windows CE and Windows Mobile, so this P/Invoke and the one below
    /// throw DllNotFoundException if the form runs on desktop Windows.
    /// </summary>
    [DllImport("coredll.dll")]
    private static extern int SendMessage(IntPtr hWnd, uint msg, int wParam, int lParam);

    /// <summary>
    /// The buffers are raw IntPtr with explicit sizes, so the caller owns the memory and must keep
    /// it alive and correctly sized for the whole call; lpBytesReturned is written back through the
    /// ref.
    /// </summary>
    [DllImport("coredll.dll")]
    private static extern int KernelIoControl(int dwIoControlCode, IntPtr lpInBuf, int nInBufSize, IntPtr lpOutBuf, int nOutBufSize, ref int lpBytesReturned);
}
