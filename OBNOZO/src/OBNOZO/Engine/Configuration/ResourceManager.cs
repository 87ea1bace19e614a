/*
 * Turns a bitmap or a raw byte array into data URI text labelled image/png, with the bytes
 * Base64-encoded, so an image can be placed inline in generated markup.
 */
namespace OBNOZO.Engine.Configuration
{
    using System;

    public class ResourceManager
    {
        public ResourceManager()
        {
        }

        public static string GetImageFor(System.Drawing.Bitmap bitmap)
        {
            System.Drawing.ImageConverter converter = new System.Drawing.ImageConverter();
            string base64 = Convert.ToBase64String((byte[])converter.ConvertTo(bitmap, typeof(byte[])));
            return String.Format("data:image/png;base64,{0}", base64);
        }

        /// <summary>
        /// The bytes are encoded exactly as given, with no check that they really hold PNG data.
        /// </summary>
        public static string GetImageForByteArray(byte[] bytes)
        {
            string base64 = Convert.ToBase64String(bytes);
            return String.Format("data:image/png;base64,{0}", base64);
        }
    }
}
