using System;
using System.Runtime.InteropServices;
using System.Drawing;

namespace Common
{
	/// <summary>
	/// Provides method for extracting icon
	/// </summary>
	public class IconExtractor
	{
    [DllImport("coredll.dll")]
		private static extern int ExtractIconEx(string szFileName,
				int nIconIndex, IntPtr[] phiconLarge, IntPtr[] phiconSmall,
				uint nIcons);

    [DllImport("coredll.dll", SetLastError = true)]
		private static extern int DestroyIcon( IntPtr hIcon );
		///<summary>
		///Extract an icon from a file
		///</summary>
		///<param name="file">Path to file to extract icon from</param>
		///<param name="ico">Index of icon to extract</param>
		///<param name="large">If set extract a large icon</param>
		public static Icon ExtractIconFromExe( string file, int ico, bool large )
		{
			int err=0;
			IntPtr[] ptrIconSmall = new IntPtr[1]{IntPtr.Zero},
				ptrIconLarge = new IntPtr[1]{IntPtr.Zero};
			Icon ret;
			try
			{
				// Arrays are swapped so the requested size always lands in ptrIconLarge; the other
				// array receives the unwanted size and is only freed.
				if (large)
					err=ExtractIconEx( file, ico, ptrIconLarge, ptrIconSmall, 1);
				else
					err=ExtractIconEx( file, ico, ptrIconSmall, ptrIconLarge, 1);
				// Zero extracted icons, or a null handle, yields null rather than an exception.
				if( err>0){
					if( ptrIconLarge[0] != IntPtr.Zero){
						// Clone copies the icon so it outlives the native handle, which the
						// finally block destroys.
						ret = (Icon)System.Drawing.Icon.FromHandle( ptrIconLarge[0] ).Clone();
						return ret;
					}
				}
				return null;
			}
			catch(Exception e)
			{
				throw new System.ApplicationException("Could not extract icon", e);
			}
			finally
			{
				// Both arrays are freed on every path, including after a return or throw.
				foreach(IntPtr handle in ptrIconLarge)
				{
					if (handle != IntPtr.Zero)
						DestroyIcon( handle );
				}
				foreach(IntPtr handle in ptrIconSmall)
				{
					if (handle != IntPtr.Zero)
						DestroyIcon( handle );
				}
			}
		}
	}
}
