using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Fiesta.FileFormats
{
    public class SHBD
    {
        public int xSize;
        public int ySize;
        public byte[] content;

        /// <summary>
        /// The whole file is read into memory before parsing.
        /// </summary>
        public static SHBD Load(string path, bool readHeader = true)
        {
            return Load(File.ReadAllBytes(path), readHeader);
        }

        public static SHBD Load(byte[] data, bool readHeader = true)
        {
            SHBD shbd = new SHBD();
            using (MemoryStream dataStream = new MemoryStream(data))
            using (BinaryReader reader = new BinaryReader(dataStream))
            {
                // Without a header both sizes stay zero, so no content bytes are read.
                if (readHeader)
                {
                    shbd.xSize = reader.ReadInt32();
                    shbd.ySize = reader.ReadInt32();
                }
                // The header gives the byte count as xSize times ySize. If the data is shorter,
                // ReadBytes returns only what remains.
                shbd.content = reader.ReadBytes(shbd.xSize * shbd.ySize);
            }
            shbd.Decompress();
            return shbd;
        }

        public void Compress()
        {

        }

        public void Decompress()
        {

        }

        /// <summary>
        /// The header is off by default, while Load expects one by default. Pass true to write a
        /// file that Load reads back with its defaults.
        /// </summary>
        public void Save(string path, bool writeHeader = false)
        {
            using (FileStream fileStream = new FileStream(path, FileMode.Create, FileAccess.Write))
            using (BinaryWriter binaryWriter = new BinaryWriter(fileStream))
            {
                if (writeHeader)
                {
                    binaryWriter.Write(xSize);
                    binaryWriter.Write(ySize);
                }
                binaryWriter.Write(content);
            }
        }

        public SHBD Import(string path, ImageFormat imageFormat, bool generateHeader = true)
        {
            return Import(System.Drawing.Image.FromFile(path), imageFormat, generateHeader);
        }

        public SHBD Import(Image image, ImageFormat imageFormat, bool generateHeader = true)
        {
            SHBD shbd = this;
            using (MemoryStream imageStream = new MemoryStream())
            {
                image.Save(imageStream, imageFormat);
                byte[] imageData = imageStream.ToArray();
                if (generateHeader)
                {
                    xSize = image.Width;
                    // Height is derived from width; for example, a width of 64 gives a ySize of
                    // 512.
                    ySize = xSize*8;
                }
                content = imageData;
            }
            return shbd;
        }

        public Bitmap Export()
        {
            const PixelFormat pixelFormat = PixelFormat.Format1bppIndexed;
            // The bitmap is square at xSize*8 pixels, one bit per pixel, so each row holds xSize
            // bytes of data.
            Bitmap bitmap = new Bitmap(xSize*8, xSize*8, pixelFormat);
            BitmapData bitmapData = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.ReadWrite, bitmap.PixelFormat);
            // Stride pads each row to 4 bytes. For xSize 10, an 80x80 bitmap has a stride of 12
            // and 960 bytes.
            int byteCount = bitmapData.Stride * bitmapData.Height;
            // The copy is capped at the shorter of content and the locked buffer, so neither is
            // overrun.
            Marshal.Copy(content, 0, bitmapData.Scan0, Math.Min(content.Length, byteCount));
            bitmap.UnlockBits(bitmapData);
            return bitmap;
        }

        public void Export(string path, ImageFormat imageFormat)
        {
            Bitmap bitmap = Export();
            bitmap.Save(path, imageFormat);
        }
    }
}
