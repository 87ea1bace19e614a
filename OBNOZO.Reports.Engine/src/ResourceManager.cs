/*
 * Turns images from a Bitmap or from raw bytes into Base64 data URIs that can be embedded directly
 * in an HTML page.
 */
using OBNOZO.Reports.Engine.Resources;
using System;
using System.Drawing;

namespace OBNOZO.Reports.Engine
{
    /// <summary>
    /// Defines the ResourceManager class for the Engine.
    /// </summary>
    public class ResourceManager
    {
        /// <summary>
        /// Creates a new instance of the ResourceManager class.
        /// </summary>
        public ResourceManager()
        {
        }

        /// <summary>
        /// Returns the base64 representation of an image.
        /// </summary>
        /// <param name="bitmap"></param>
        /// <returns></returns>
        public static string GetImageFor(Bitmap bitmap)
        {
            // ImageConverter turns the bitmap into a byte array, which is Base64 encoded and
            // prefixed; the prefix declares image/png whatever the input.
            var converter = new ImageConverter();
            var data = (byte[])converter.ConvertTo(bitmap, typeof(byte[]));
            var base64 = Convert.ToBase64String(data);
            return string.Format("data:image/png;base64,{0}", base64);
        }

        /// <summary>
        /// Returns the base64 representation of an image.
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static string GetImageForByteArray(byte[] bytes)
        {            
            // The bytes are encoded exactly as given, with no format check, and the header is
            // image/png for any input.
            var base64 = Convert.ToBase64String(bytes);
            return string.Format("data:image/png;base64,{0}", base64);
        }
    }

}
