using System.Linq;
using System.Drawing.Imaging;

namespace ARSS.Components
{
    /// <summary>
    /// Class containing video information from a integrated camera
    /// </summary>
    public class CamVideoInfo
    {
        /// <summary>
        /// Width of the image in the video frame
        /// </summary>
        public int Width { get; set; }
        /// <summary>
        /// Height of the image in the video frame
        /// </summary>
        public int Height { get; set; }
        /// <summary>
        /// Bit of the pixel (RawFormat) in the video frame
        /// </summary>
        public int Bits { get; set; }
        /// <summary>
        /// Stride of the video frame
        /// </summary>
        public int Stride { get; set; }
        /// <summary>
        /// PixelFormat of the video frame
        /// </summary>
        public PixelFormat VideoPixelFormat { get; set; }
    }
}
