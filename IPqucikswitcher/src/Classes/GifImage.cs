using System.Windows.Controls;

namespace IPqucikswitcher.Classes
{
    /// <summary>
    /// The processing image of the Register window; nothing beyond an Image is used of it.
    /// </summary>
    public class GifImage : Image
    {
    }
}
