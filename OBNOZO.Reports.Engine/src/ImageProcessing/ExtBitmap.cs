/*
 * Bitmap extension helpers that resize images and apply pixel filters on raw 32-bit ARGB byte
 * buffers. GetByteArray and GetImage move pixels between a Bitmap and a flat array of Width*4
 * bytes per row, 4 bytes per pixel. The filters work on those arrays and rebuild a new Bitmap from
 * them. DistortionBlurFilter scatters pixels randomly and then smooths the result through
 * MedianFilter with a 3x3 window.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;

namespace OBNOZO.Reports.Engine.ImageProcessing
{
    // must be in a static class
    public static class ExtBitmap
    {
        public static Bitmap CopyToSquareCanvas(this Bitmap sourceBitmap, int canvasWidthLenght)
        {
            var resizeRatio = (float)1;
            // The ratio is the longer side divided by the target length. For example, 800x400 with
            // a target of 200 gives ratio 4 and a 200x100 result. The aspect ratio is kept, so the
            // output is square only when the source is square.
            resizeRatio = (float)(sourceBitmap.Width > sourceBitmap.Height ? sourceBitmap.Width : sourceBitmap.Height) / (float)canvasWidthLenght;
            // A square source takes the second branch, giving (Width/ratio) by canvasWidthLenght,
            // so both sides equal the target.
            Bitmap destBitmap = sourceBitmap.Width > sourceBitmap.Height ?
                                new Bitmap(canvasWidthLenght, (int)(sourceBitmap.Height / resizeRatio)) :
                                new Bitmap((int)(sourceBitmap.Width / resizeRatio), canvasWidthLenght);


            using (Graphics destGraphics = Graphics.FromImage(destBitmap))
            {
                destGraphics.CompositingQuality = CompositingQuality.HighQuality;
                destGraphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                destGraphics.PixelOffsetMode = PixelOffsetMode.HighQuality; ;

                destGraphics.DrawImage(sourceBitmap, new Rectangle(0, 0, destBitmap.Width, destBitmap.Height),
                                                new Rectangle(0, 0, sourceBitmap.Width, sourceBitmap.Height),
                                                GraphicsUnit.Pixel);
                destGraphics.Flush();
            }

            return destBitmap;
        }

        public static Bitmap DistortionBlurFilter(this Bitmap sourceBitmap, int distortFactor)
        {
            int position = 0;
            int byteOffset = 0;

            byte[] sourceBuffer = sourceBitmap.GetByteArray();
            byte[] resultBuffer = sourceBitmap.GetByteArray();

            // Assumes rows are packed with no padding, which holds for the 32bpp buffers
            // GetByteArray returns (4 bytes per pixel).
            int imageBytesInRow = (sourceBitmap.Width * 4);

            Random random = new Random();

            for (position = 0; position + 4 < sourceBuffer.Length; position += 4)
            {
                byteOffset = 0;
                // random.Next(0, (d+1)*2) returns 0..2d+1, so each offset lies in -d-1..d. For
                // example, distortFactor 2 gives offsets from -3 to 2 pixels.
                int offsetY = distortFactor - random.Next(0, (distortFactor + 1) * 2);
                int offsetX = distortFactor - random.Next(0, (distortFactor + 1) * 2);

                // Checks that the horizontal shift stays inside the same row, so a pixel never
                // wraps onto the neighbouring line.
                if ((offsetX * 4) + (position % (imageBytesInRow)) < (imageBytesInRow) &&
                    (offsetX * 4) + (position % (imageBytesInRow)) > 0)
                {
                    byteOffset = position + (offsetY * (imageBytesInRow)) + (4 * offsetX);

                    // The vertical shift can move the target above the first or past the last row.
                    // Such writes are skipped, and that pixel keeps its original value.
                    if (byteOffset >= 0 && byteOffset + 4 < resultBuffer.Length)
                    {
                        // Only the blue, green and red bytes are moved; alpha in resultBuffer
                        // keeps its copied source value.
                        resultBuffer[byteOffset] = sourceBuffer[position];
                        resultBuffer[byteOffset + 1] = sourceBuffer[position + 1];
                        resultBuffer[byteOffset + 2] = sourceBuffer[position + 2];
                    }
                }
            }

            // The scattered image is only an intermediate; MedianFilter returns a new Bitmap, so
            // this one can be disposed here.
            using (Bitmap distortedBitmap = resultBuffer.GetImage(sourceBitmap.Width, sourceBitmap.Height))
            {
                return MedianFilter(distortedBitmap, 3);
            }
        }


        public static Bitmap MedianFilter(this Bitmap sourceBitmap, int matrixSize)
        {
            int byteOffset = 0;
            byte[] resultBuffer = sourceBitmap.GetByteArray();

            // Output goes to a separate buffer, so each median is computed from the unfiltered
            // source rather than from pixels already changed.
            byte[] pixelBuffer = new byte[resultBuffer.Length];
            byte[] newBytes;
            int bytePosition = 0;
            List<int> neighbourPixels = new List<int>();
            int imageBytesInRow = (sourceBitmap.Width * 4);
            // For matrixSize 3 this gives 1, so the loop visits offsets -1..1 on both axes: 9
            // candidate pixels.
            int filterOffset = (matrixSize - 1) / 2;

            bytePosition = 0;

            int calcX = 0;
            int calcY = 0;

            for (int position = 0; position + 4 < resultBuffer.Length; position += 4)
            {
                calcX = -filterOffset;
                calcY = -filterOffset;
                neighbourPixels.Clear();

                while (calcX <= filterOffset)
                {
                    // calcY moves by whole pixels within a row and calcX moves by whole rows.
                    byteOffset = position + (calcY * 4) + (calcX * imageBytesInRow);

                    if (byteOffset > 0 && byteOffset + 4 < resultBuffer.Length)
                    {
                        // Each pixel is read as one packed Int32, so the median is taken over
                        // whole pixel values rather than per colour channel.
                        neighbourPixels.Add(BitConverter.ToInt32(resultBuffer, byteOffset));
                    }

                    calcY++;

                    if (calcY > filterOffset)
                    {
                        calcY = -filterOffset;
                        calcX++;
                    }
                }

                neighbourPixels.Sort();

                // After sorting, index Count/2 is the middle value. With all 9 neighbours present
                // that is index 4.
                newBytes = BitConverter.GetBytes(neighbourPixels[neighbourPixels.Count / 2]);

                pixelBuffer[position] = newBytes[0];
                pixelBuffer[position + 1] = newBytes[1];
                pixelBuffer[position + 2] = newBytes[2];
                pixelBuffer[position + 3] = newBytes[3];
            }

            return pixelBuffer.GetImage(sourceBitmap.Width, sourceBitmap.Height);
        }

        public static byte[] GetByteArray(this Bitmap sourceBitmap)
        {
            // Locking in Format32bppArgb converts any source format to 4 bytes per pixel, which is
            // the layout every method here expects.
            BitmapData sourceData = sourceBitmap.LockBits(new Rectangle(0, 0,
                                                        sourceBitmap.Width, sourceBitmap.Height),
                                                        ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);

            byte[] pixelBuffer = new byte[sourceData.Stride * sourceData.Height];

            Marshal.Copy(sourceData.Scan0, pixelBuffer, 0, pixelBuffer.Length);

            sourceBitmap.UnlockBits(sourceData);
            return pixelBuffer;
        }

        /// <summary>
        /// The buffer is expected to match the layout GetByteArray produces for the same width and
        /// height, since its full length is copied into the locked bits.
        /// </summary>
        public static Bitmap GetImage(this byte[] resultBuffer, int width, int height)
        {
            Bitmap resultBitmap = new Bitmap(width, height);

            BitmapData resultData = resultBitmap.LockBits(new Rectangle(0, 0,
                                                      resultBitmap.Width, resultBitmap.Height),
                                                      ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);

            Marshal.Copy(resultBuffer, 0, resultData.Scan0, resultBuffer.Length);
            resultBitmap.UnlockBits(resultData);

            return resultBitmap;
        }

        private static byte ClampToByte(double result)
        {
            return (byte)(result > 255 ? 255 :
                   (result < 0 ? 0 : result));
        }
    }


}
