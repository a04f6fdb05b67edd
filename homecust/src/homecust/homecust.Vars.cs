/*
 * Holds the form's settings as strings in a nested partial class: nine-element arrays for per-slot
 * entries, plus single string fields for the other options.
 */
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Resources;
using Microsoft.Win32;
using ExplorerPNG;
using ExplorerDIR;
using ICSharpCode.SharpZipLib.Zip;

namespace homecust
{
		public partial class homecust : System.Windows.Forms.Form
    {

        /* ------------------------
         * 	Variable Declaration
         * ------------------------
         */

        private partial class Vars {
            /// <summary>
            /// Each per-slot array has nine elements, indices 0 to 8, and the arrays are meant to
            /// line up by index; an element that is never assigned stays null.
            /// </summary>
            public string [] AppPath = new string[9];
            public string [] AppType = new string[9];
            public string [] AppDispName = new string[9];
            public string [] AppIconPath = new string[9];
            public string [] Cntct = new string[9];
            public string [] Cntct1 = new string[9];
            public string [] Cntct2 = new string[9];
            public string [] CustomIcon = new string[9];
            /// <summary>
            /// Each single-valued setting is stored as a string and stays null until it is
            /// assigned.
            /// </summary>
            public string TdyDLL;
            public string TdyOn;
            public string TdyType;
            public string MusicP;
            public string WthAutoDL;
            public string WthRoamDL;
            public string WthLoca;
            public string WthLocaCd;
            public string WthCelsius;
            public string ShowTclk;
            public string BkupPath;
            public string ThmName;
            public string ThmBG;
            public string ThmCLK;
            public string ThmICO;
            public string ThmWTH;
            public string LangCode;
            public string LangCodeHP;
            public string WthDBSel;
            public string TabSet;
        }

        /* -------------------
         * 		End
         * -------------------
         */
    }
}
