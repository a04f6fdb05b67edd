/*
 * Passes one file to event handlers, which may set Cancel; the internal constructor rejects a null
 * file.
 */
using System;
using System.IO;

namespace Common
{
	public class FileEventArgs : EventArgs
	{
		private FileInfo _fileInfo;
		private bool _cancel;

		private FileEventArgs()
		{}

		internal FileEventArgs(FileInfo fileInfo)
		{
			if(fileInfo==null)
				throw new ArgumentNullException("fileInfo");
			_fileInfo = fileInfo;
		}

		public FileInfo Info
		{
			get {return _fileInfo;}
		}

		public bool Cancel
		{
			get {return _cancel;}
			set {_cancel = value;}
		}
	}
}
