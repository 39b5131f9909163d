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
                // Without a header both sizes stay zero and the content is all of the data.
                if (readHeader)
                {
                    shbd.xSize = reader.ReadInt32();
                    shbd.ySize = reader.ReadInt32();
                }
                // The header gives the byte count as xSize times ySize. If the data is shorter,
                // ReadBytes returns only what remains.
                shbd.content = reader.ReadBytes(readHeader ? shbd.xSize * shbd.ySize : data.Length);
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
            using (Image image = Image.FromFile(path))
            {
                return Import(image, imageFormat, generateHeader);
            }
        }

        public SHBD Import(Image image, ImageFormat imageFormat, bool generateHeader = true)
        {
            using (Bitmap bitmap = new Bitmap(image))
            {
                if (generateHeader)
                {
                    xSize = image.Width/8;
                    // Height is derived from width; for example, a width of 64 gives an xSize of
                    // 8 and a ySize of 64.
                    ySize = xSize*8;
                }
                // Each row holds xSize bytes, the leftmost pixel in a byte's high bit and a bright
                // pixel a set bit, as Export lays them out.
                content = new byte[xSize*ySize];
                for (int y = 0; y < ySize; y++)
                {
                    for (int x = 0; x < xSize*8; x++)
                    {
                        if (bitmap.GetPixel(x, y).GetBrightness() > 0.5f)
                        {
                            content[y*xSize + x/8] |= (byte)(0x80 >> (x%8));
                        }
                    }
                }
            }
            return this;
        }

        public Bitmap Export()
        {
            const PixelFormat pixelFormat = PixelFormat.Format1bppIndexed;
            // The bitmap is square at xSize*8 pixels, one bit per pixel, so each row holds xSize
            // bytes of data.
            Bitmap bitmap = new Bitmap(xSize*8, xSize*8, pixelFormat);
            BitmapData bitmapData = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.ReadWrite, bitmap.PixelFormat);
            // Stride pads each row to 4 bytes. For xSize 10, an 80x80 bitmap has a stride of 12,
            // so each row of xSize bytes is copied to its own Stride offset.
            // The copy stops at the end of content or of the locked buffer, so neither is overrun.
            for (int y = 0; y < bitmapData.Height && y*xSize < content.Length; y++)
            {
                Marshal.Copy(content, y*xSize, bitmapData.Scan0 + y*bitmapData.Stride, Math.Min(xSize, content.Length - y*xSize));
            }
            bitmap.UnlockBits(bitmapData);
            return bitmap;
        }

        public void Export(string path, ImageFormat imageFormat)
        {
            using (Bitmap bitmap = Export())
            {
                bitmap.Save(path, imageFormat);
            }
        }
    }
}
