/*
 * Scales images and chooses the URL an Image control shows. Reduce decodes a stream through
 * Resize, which fits the picture within a width and height while keeping its aspect ratio, and
 * then closes the input. It then either centres the result on a canvas of the exact size or
 * re-encodes it as PNG through ImageToStream, which finds its encoder with GetEncoderInfo.
 * PrepareImage picks between a base64 image held in session, a file path or https address, and a
 * fixed fallback image.
 */
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI.WebControls;
using System.Drawing.Imaging;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace PROJETO
{
    public class ImageHelper : System.Web.UI.Page
    {
        private static System.Drawing.Image Resize(Stream stream, int newWidth, int maxHeight)
        {
            System.Drawing.Image imr = System.Drawing.Image.FromStream(stream);
            // maxWidth holds the height that keeps the aspect ratio at newWidth: an 800x600 image
            // with newWidth 400 gives 600*400/800 = 300, with integer division truncating.
            int maxWidth = imr.Height * newWidth / imr.Width;

            // When that height exceeds maxHeight, height is capped and width recomputed from it:
            // with maxHeight 200 the example becomes 800*200/600 = 266 wide and 200 high. Smaller
            // images are scaled up as well, since nothing compares against the original size.
            if (maxWidth > maxHeight)
            {
                newWidth = imr.Width * maxHeight / imr.Height;
                maxWidth = maxHeight;
            }

            System.Drawing.Bitmap imgOut = new System.Drawing.Bitmap(newWidth, maxWidth);

            using (Graphics g = Graphics.FromImage(imgOut))
            {
                // Set the resize quality modes to high quality.
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                // Draw the image into the target bitmap.
                g.DrawImage(imr, 0, 0, newWidth, maxWidth);
            }

            return imgOut;
        }



        private static ImageCodecInfo GetEncoderInfo(String mimeType)
        {
            // Get image codecs for all image formats 
            ImageCodecInfo[] codecs = ImageCodecInfo.GetImageEncoders();

            // Returns null when no installed encoder has exactly this MIME type.
            return codecs.FirstOrDefault(t => t.MimeType == mimeType);
        }


        private static Stream ImageToStream(string encoderInfo, System.Drawing.Image img)
        {
            // Create an Encoder object for the Quality parameter.
            System.Drawing.Imaging.Encoder myEncoder = System.Drawing.Imaging.Encoder.Quality;

            // Create an EncoderParameters object. 
            EncoderParameter myEncoderParameter = new EncoderParameter(myEncoder, 100L);


            ImageCodecInfo myImageCodecInfo = GetEncoderInfo(encoderInfo);
            EncoderParameters myEncoderParameters = new EncoderParameters(1);

            // Quality 100 is the only parameter handed to the encoder.
            myEncoderParameters.Param[0] = myEncoderParameter;

            Stream ret = new MemoryStream();
            img.Save(ret, myImageCodecInfo, myEncoderParameters);
            // Rewound so the caller reads the encoded image from its start.
            ret.Position = 0;
            return ret;

        }

        public static Stream Reduce(Stream stream, int width, int height, bool forceSize = false)
        {
            System.Drawing.Image img = Resize(stream, width, height);

            // The caller's stream is closed here, so it must not be reused after Reduce returns.
            stream.Close();
            stream = null;

            // Padding happens only when forceSize is set and the scaled image misses the requested
            // size in either dimension; otherwise the image keeps its scaled size.
            if (forceSize && (img.Height != height || img.Width != width))
            {
                int x = 0;
                int y = 0;

                // Resize always matches one requested dimension exactly, so only one offset is
                // needed: for the 266x200 example with width 400 and height 200, x = (400-266)/2 =
                // 67 and the image is centred horizontally.
                if (img.Height != height)
                    y = (height - img.Height) / 2;
                else
                    x = (width - img.Width) / 2;

                Bitmap bmp = new Bitmap(width, height);

                Graphics g = Graphics.FromImage(bmp);

                g.DrawImage(img, new Point(x, y));

                Stream streamOut = new MemoryStream();

                // This branch saves with the default PNG encoder instead of ImageToStream; both
                // branches return PNG data.
                bmp.Save(streamOut, ImageFormat.Png);
                streamOut.Position = 0;

                return streamOut;
            }
            else
            {
                return ImageToStream("image/png", img);
            }
        }




        public static void PrepareImage(string SessionName, string ImageField, System.Web.UI.WebControls.Image Image)
        {
            // A session value takes precedence and is embedded directly as base64 PNG data in the
            // URL.
            if (HttpContext.Current.Session[SessionName] != null)
            {
                Image.ImageUrl = "data:image/png;base64," + HttpContext.Current.Session[SessionName].ToString();
            }
            else if (!string.IsNullOrEmpty(ImageField) && (ImageField.StartsWith("https") || System.IO.File.Exists(HttpContext.Current.Server.MapPath(ImageField))))
            {
                // Addresses starting with https skip the disk check, while other paths must map to
                // an existing server file. The per-second timestamp makes the URL differ between
                // requests, and the final URL is stored under SessionName plus FileName.
                Image.ImageUrl = ImageField + "?v=" + DateTime.Now.ToString("ddMMyyyyHHmmss");
                HttpContext.Current.Session[SessionName + "FileName"] = Image.ImageUrl;
            }
            else
            {
                // Used when there is no session image and ImageField is null, empty, or neither an
                // https address nor an existing file.
                Image.ImageUrl = "~/Images/naoDisponivel.jpg";
            }
        }



    }


}
