/*
 * Holds display settings for a report section heading: name, ID, colour and image, all plain
 * strings that callers set and read with no checks or defaults, so unset values stay null.
 */
namespace OBNOZO.Reports.Engine
{
    public class SectionHeader
    {
        private string _name;
        private string _id;
        private string _color;
        private string _image;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Color
        {
            get { return _color; }
            set { _color = value; }
        }

        public string Image
        {
            get { return _image; }
            set { _image = value; }
        }
    }
}
