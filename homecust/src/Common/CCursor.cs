/*
 * Sets Cursor.Current in the constructor and restores the earlier cursor on Dispose, so a using
 * block scopes the change.
 */
using System;
using System.Windows.Forms;

namespace Common
{
	internal class CCursor : IDisposable
	{
		private Cursor saved = null;

		public CCursor(Cursor newCursor)
		{
			saved = Cursor.Current;
			Cursor.Current = newCursor;
		}

		public void Dispose()
		{
			Cursor.Current = saved;
		}
	}
}
