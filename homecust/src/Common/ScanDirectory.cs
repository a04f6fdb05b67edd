using System;
using System.IO;

namespace Common
{
	/// <summary>
	/// Walks a folder and all its subfolders. DirectoryEvent is raised on entering and on leaving
	/// each folder, the start folder included, and FileEvent once for each file that matches
	/// SearchPattern. A handler that sets Cancel stops the whole walk.
	/// </summary>
	public class ScanDirectory
	{
		public delegate void FileEventHandler(object sender, FileEventArgs e);
		public delegate void DirectoryEventHandler(object sender, DirectoryEventArgs e);

		public event FileEventHandler FileEvent;
		public event DirectoryEventHandler DirectoryEvent;

		private string _searchPattern = "*.*";
		private bool _cancel;

		/// <summary>
		/// One or more patterns separated by ';', for example "*.exe;*.lnk".
		/// </summary>
		public string SearchPattern
		{
			get {return _searchPattern;}
			set {_searchPattern = value;}
		}

		public void WalkDirectory(string path)
		{
			_cancel = false;
			WalkDirectory(new DirectoryInfo(path));
		}

		private void WalkDirectory(DirectoryInfo directory)
		{
			if (RaiseDirectoryEvent(directory, ScanDirectoryAction.Enter))
				return;
			foreach (string pattern in _searchPattern.Split(';'))
			{
				foreach (FileInfo file in directory.GetFiles(pattern.Trim()))
				{
					if (FileEvent == null)
						break;
					FileEventArgs e = new FileEventArgs(file);
					FileEvent(this, e);
					if (e.Cancel)
					{
						_cancel = true;
						return;
					}
				}
			}
			foreach (DirectoryInfo subDirectory in directory.GetDirectories())
			{
				WalkDirectory(subDirectory);
				if (_cancel)
					return;
			}
			RaiseDirectoryEvent(directory, ScanDirectoryAction.Leave);
		}

		/// <summary>
		/// Returns true when a handler cancelled the walk.
		/// </summary>
		private bool RaiseDirectoryEvent(DirectoryInfo directory, ScanDirectoryAction action)
		{
			if (DirectoryEvent != null)
			{
				DirectoryEventArgs e = new DirectoryEventArgs(directory, action);
				DirectoryEvent(this, e);
				_cancel = e.Cancel;
			}
			return _cancel;
		}
	}
}
