/*
 * Contract for a disposable painter that draws all or part of its content into a destination
 * rectangle via either a Graphics object or a device-context handle.
 */
using System.Drawing;
using System.Windows.Forms;


namespace SmartControls.Interfaces
{
	public interface IDrawer : System.IDisposable
	{
		void Draw(Graphics graphics, int destX, int destY, int destWidht, int destHeigth);
		void Draw(Graphics graphics, int destX, int destY, int destWidht, int destHeigth, Rectangle scrRect);
		void Draw(System.IntPtr handleDeviceContext, int destX, int destY, int destWidht, int destHeigth);
		void Draw(System.IntPtr handleDeviceContext, int destX, int destY, int destWidht, int destHeigth, Rectangle scrRect);

		/// <summary>
		/// Let callers pick the Draw overload suited to this implementer.
		/// </summary>
		bool isGraphicsPrefered { get; }
		bool isHandleDeviceContextPrefered { get; }

		int Width { get; }

		int Height { get; }

	}
}
