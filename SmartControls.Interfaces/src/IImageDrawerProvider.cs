/*
 * Hands callers an IDrawer looked up by a string key.
 */
namespace SmartControls.Interfaces
{
    public interface IImageDrawerProvider 
    {
        IDrawer GetDrawerByKey(string key);
    }
}
