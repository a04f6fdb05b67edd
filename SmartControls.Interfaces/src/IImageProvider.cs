/*
 * Supplies images by string or object key, plus a transparent colour.
 */
using System.Drawing;

namespace SmartControls.Interfaces
{
    public interface IImageProvider
    {
        Image ImageByKey(string key);
        Image ImageByKey(object key);
        Color TransparentColor { get; }
    }
}
