/*
 * One 24-bit pixel as blue, green and red bytes, matching GDI+ memory order.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace Mellatec.Server.Image
{
    public struct PixelData
    {
        public byte blue;
        public byte green;
        public byte red;
    }
}
