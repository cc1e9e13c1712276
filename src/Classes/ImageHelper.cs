/*
 * Small System.Drawing helpers that load an image file, crop, resize with bicubic interpolation
 * and save as JPEG at a chosen quality. Each returns a new image that the caller owns and must
 * dispose.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

public class ImageHelper
{
    public Image ImageFromFile(string path)
    {
        using (FileStream stream = File.OpenRead(path))
        using (Image image = Image.FromStream(stream))
        {
            // Copying into a new Bitmap lets the stream and decoded image be disposed here; GDI+
            // needs the source stream open for as long as an image made by FromStream is used.
            return new Bitmap(image);
        }
    }

    public Bitmap cropImage(Image image, Rectangle area)
    {
        using (Bitmap bitmap = new Bitmap(image))
        {
            return bitmap.Clone(area, PixelFormat.Format24bppRgb);
        }
    }

    public Bitmap resizeImage(Image image, Size size)
    {
        Bitmap result = new Bitmap(size.Width, size.Height);
        using (Graphics g = Graphics.FromImage(result))
        {
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.DrawImage(image, 0, 0, size.Width, size.Height);
        }
        return result;
    }

    /// <summary>
    /// Saves the image as a JPEG of the given quality in the folder; returns the file name.
    /// </summary>
    public string saveJpeg(Image image, string name, string folder, long quality)
    {
        // The folder is created if missing, and First below throws if no JPEG encoder is
        // installed.
        Directory.CreateDirectory(folder);
        EncoderParameters parameters = new EncoderParameters(1);
        parameters.Param[0] = new EncoderParameter(Encoder.Quality, quality);
        ImageCodecInfo codec = ImageCodecInfo.GetImageEncoders().First(c => c.MimeType == "image/jpeg");
        image.Save(Path.Combine(folder, name), codec, parameters);
        return name;
    }
}
