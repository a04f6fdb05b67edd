/*
 * Shows the wait cursor until disposed, then restores the previous cursor through CCursor.
 */
using System.Windows.Forms;

namespace Common
{
	internal class CWaitCursor : CCursor
	{
		public CWaitCursor() : base(Cursors.WaitCursor)
		{
		}
	}
}
