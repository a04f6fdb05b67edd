using System;
using System.IO;

using Microsoft.Win32;

namespace Common
{
	/// <summary>
	/// Class that implements parsing windows ".lnk" files to translate them into normal stuff.
	/// Developed from http://www.pcmag.com/column/0,3440,s=21&a=20753,00.asp
	/// To translate some fields of interest, see http://msdn.microsoft.com/library/default.asp?url=/library/en-us/shellcc/platform/shell/reference/enums/csidl.asp.
	/// Other references, http://msdn.microsoft.com/library/default.asp?url=/library/en-us/shellcc/platform/shell/reference/structures/shitemidlist.asp,
	/// http://www.microsoft.com/resources/documentation/windows/xp/all/reskit/en-us/spfbb.asp, http://msdn.microsoft.com/library/default.asp?url=/library/en-us/shellcc/platform/shell/esp/cor/getting.asp
	/// </summary>
	internal class ShortcutParser
	{
		/// <summary>
		/// Retrieve the "executable" from the windows shortcut. Requires two passes, the first to see if it's a file target or if it's a reference needing translation, the second to get
		/// the translation.
		/// </summary>
		/// <param name="lnkFile">The path of the .lnk file.</param>
		/// <returns></returns>
		public string [] GetLnkExe(string lnkFile)
		{
			string file_extracted = "";
			string file_args = "";
			string detail = "";
			// Taken out of the msdn article, and read line from the file.
			StreamReader sr = new StreamReader(lnkFile);
			string line = sr.ReadLine();
			// Only the first line of the shortcut file is parsed.
			sr.Close();

			if(line!=null)
			{
				try
				{
					string line2 = line.Trim();
					string[] l = line2.Split(new Char[] {'#', '?'}); //tokenize based on characters we need.
					// If the line has no '#' or '?', or the part after it is empty, this throws.
					// The outer catch then returns three empty strings.
					if (l[1].Substring(0,1)==":") 
					{
						//The file is not saved in the usual Windows directory: lnk file starts with a left column ":".
						string key=l[1];
						// Follows registry values while they name another ':' key. "<Unknown>"
						// ends the loop. A null from Read throws here and leaves the target empty.
						while (key.Substring(0,1)==":")
						{
							string regkey = Read(@"SOFTWARE\Microsoft\Shell\Rai\"+key, "1");
							if (regkey.Substring(0,1)==":")
							{
								// Only the part before the first space is followed further.
								string[] regkeys = regkey.Split(new Char[] {' '});
								key = regkeys[0];
							}
							else if (regkey != "")
							{
								key = regkey;
							}
							else
							{
								key = "<Unknown>";
							}
						}
						file_extracted = key;

						// With specific folder routings:
						string[] file_extractedItems = file_extracted.Split(new Char[] {'\\'});
						// A bare name with no backslash is placed in \Windows, so "x.exe" becomes
						// "\Windows\x.exe".
						if (file_extractedItems.Length==1)
						{
							file_extracted = @"\Windows\"+file_extracted;
						}
					}
					else if (l[1].Substring(0,1)=="\"")
					{
						//File in windows directory: lnk file starts with a quote followed by a string surrounded by quotewith a leading "\"
						string[] l2 = l[1].Split(new Char[] {'"'}); //tokenize based on characters we need.
						// Splitting on quotes gives an empty string, then the path, then the text
						// after the closing quote, which becomes file_args.
						file_extracted = l2[1];

						// With specific folder routings:
						try
						{
							string[] file_extractedItems = file_extracted.Split(new Char[] {'\\'});
							if (file_extractedItems.Length==1)
							{
								file_extracted = @"\Windows\"+file_extracted;
							}

							file_args = l2[2];
						}
						catch {}
					
					}
					else if (l[1] != null)
					{
						file_extracted = l[1]; //Standard location.
					}
					//Command-line entries.
					try 
					{
						// This is the text after the second '#' or '?'. A value starting with ':'
						// counts as no arguments.
						detail = l[2];
						if (l[2].Substring(0,1)==":") 
						{
							detail = ""; //No arguments
						}
					}
					catch {}
				}
				catch {}
			}
			// Always holds three strings, in the order target, arguments, detail. Parts that were
			// not found stay empty.
			return new string[] {file_extracted,file_args,detail};
		}

		/// <summary>
		/// Small shortcut function to abstract the registry implementation details.
		/// </summary>
		/// <param name="subKey">e.g. ":6" or "Windows\CE Applications"</param>
		/// <param name="KeyName">Almost always just "1"</param>
		/// <returns></returns>
		public string Read(string subKey, string KeyName)
		{
			RegistryKey rk = Registry.LocalMachine;
			RegistryKey sk1 = rk.OpenSubKey(subKey);
			
			// If they don't exist, just create them ...
			if(sk1==null)
			{
				// A missing subkey under LocalMachine is created, so a later call finds it. The
				// value inside it is still absent, so the call returns null.
				Registry.LocalMachine.CreateSubKey(subKey).Close();
				sk1 = rk.OpenSubKey(subKey);
			}

			try
			{
				return sk1.GetValue(KeyName).ToString();
			}
			catch (Exception)
			{
				return null;
			}
			finally
			{
				sk1.Close();
			}
		}
		
			}
}
