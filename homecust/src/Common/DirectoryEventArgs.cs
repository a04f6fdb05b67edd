/*
 * Passes a scanned directory, and whether the scan is entering or leaving it, to event handlers,
 * which may set Cancel.
 */
using System;
using System.IO;

namespace Common
{
	public enum ScanDirectoryAction
	{
		Enter,
		Leave
	}

	public class DirectoryEventArgs : EventArgs
	{
		private DirectoryInfo _directoryInfo;
		private ScanDirectoryAction _action;
		private bool _cancel;

		/// <summary>
		/// Private, so instances come only from the internal constructor, which rejects a null
		/// directory.
		/// </summary>
		private DirectoryEventArgs()
		{}

		internal DirectoryEventArgs(DirectoryInfo directory, ScanDirectoryAction action)
		{
			if(directory==null)
				throw new ArgumentNullException("directory");
			_directoryInfo = directory;
			_action = action;
		}

		public DirectoryInfo Info
		{
			get {return _directoryInfo;}
		}

		public ScanDirectoryAction Action
		{
			get {return _action;}
		}

		public bool Cancel
		{
			get {return _cancel;}
			set {_cancel = value;}
		}
	}
}
