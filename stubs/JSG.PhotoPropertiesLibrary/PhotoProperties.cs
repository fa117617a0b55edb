// Stand-in for the outside JSG.PhotoPropertiesLibrary: the members that Mellatec.Server.Image
// calls, reading a photo's EXIF tags through System.Drawing's Image.PropertyItems.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;

namespace JSG.PhotoPropertiesLibrary
{
    public class PhotoProperties
    {
        private Dictionary<int, PhotoTagDatum> _dicTags = new Dictionary<int, PhotoTagDatum>();

        public void Initialize()
        {
            _dicTags.Clear();
        }

        public void Analyze(Image img)
        {
            _dicTags.Clear();
            foreach (PropertyItem item in img.PropertyItems)
                _dicTags[item.Id] = new PhotoTagDatum(item);
        }

        /// <summary>
        /// The tag of that id, or null when the photo does not carry it.
        /// </summary>
        public PhotoTagDatum GetTagDatum(int nId)
        {
            PhotoTagDatum tgd;
            return _dicTags.TryGetValue(nId, out tgd) ? tgd : null;
        }
    }

    public class PhotoTagDatum
    {
        private string _sValue;

        internal PhotoTagDatum(PropertyItem item)
        {
            // EXIF type 2 is ASCII text ending in NUL, such as the dates "yyyy:MM:dd HH:mm:ss".
            if (item.Type == 2)
                _sValue = Encoding.ASCII.GetString(item.Value ?? new byte[0]).TrimEnd('\0');
            else
                _sValue = BitConverter.ToString(item.Value ?? new byte[0]);
        }

        public string Value
        {
            get { return _sValue; }
        }
    }
}
