using System;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Valdeto.Anketa.Utilites
{
    public static class CommonHelper
    {
        /// <summary>
        /// The image at a pack URI, e.g. one of the Images resources.
        /// </summary>
        public static ImageSource GetImageFromPath(string _path)
        {
            return new BitmapImage(new Uri(_path, UriKind.RelativeOrAbsolute));
        }
    }
}
