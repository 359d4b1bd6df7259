using System;
using System.IO;
using CS.Rescue.Lib;
using Xunit;

namespace RescueLib.Tests
{
    [Collection("CurrentDirectory")]
    public class ImageProcessTests
    {
        static int[] Picture()
        {
            // A grey 320 x 240 frame with a red patch at x 150 to 199 and y 100 to 139.
            int[] img = new int[320 * 240];
            for (int i = 0; i < img.Length; i++)
                img[i] = 0x808080;
            for (int y = 100; y < 140; y++)
                for (int x = 150; x < 200; x++)
                    img[y * 320 + x] = 0xF01010;
            return img;
        }

        [Fact]
        public void ColourRangesSaveLoadAndCodeThePicture()
        {
            string root = Path.Combine(Path.GetTempPath(), "ip" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "Bin"));
            string cwd = Environment.CurrentDirectory;
            // Colour ranges are written to Settings beside the Bin folder, so Bin is made the
            // current directory under a fresh temp root.
            Environment.CurrentDirectory = Path.Combine(root, "Bin");
            try
            {
                ImageProcess a = new ImageProcess();
                a.colors.Add(new ImageProcess.ColorRange("Red", 200, 0, 0, 255, 60, 60));
                a.SaveColorRanges();
                Assert.True(File.Exists(Path.Combine(root, "Settings", "Colors.xml")));

                ImageProcess p = new ImageProcess();
                p.LoadColorRanges();
                Assert.Equal("Red", p.colors[0].Name);
                int[] img = Picture();
                p.Process(img);
                // Without colour coding, Process leaves the pixels as they are.
                Assert.Equal(0xF01010, img[120 * 320 + 160]);

                p.bColorCodedImage = true;
                p.Process(img);
                int v = p.colors[0].Value;
                Assert.InRange(v >> 16, 200, 255);
                Assert.InRange((v >> 8) & 0xff, 0, 60);
                Assert.Equal(v, img[120 * 320 + 160]);
                // With coding on, matched pixels take the range's Value and all other pixels
                // become 0x888888.
                Assert.Equal(0x888888, img[0]);

                // HSL ranges: hue, saturation, lightness of the same red.
                int h = 0, s = 0, l = 0;
                p.RGB2HSI(0, 255, 0, ref h, ref s, ref l);
                // Hue is on a 0 to 255 scale: green's 120 degrees give 120 * 255 / 360 = 85.
                // Lightness (255 + 0) / 2 rounds to 128.
                Assert.Equal(new[] { 85, 255, 128 }, new[] { h, s, l });
                p.RGB2HSI(100, 100, 100, ref h, ref s, ref l);
                Assert.Equal(new[] { 0, 0, 100 }, new[] { h, s, l });
                p.RGB2HSI(0xF0, 0x10, 0x10, ref h, ref s, ref l);
                p.bRGBColorSpace = false;
                p.colors[0] = new ImageProcess.ColorRange("Red", h - 5, s - 20, l - 20, h + 5, s + 20, l + 20);
                // The lookup table must be rebuilt after the colour space and ranges change.
                p.InitLookupTable();
                img = Picture();
                p.Process(img);
                Assert.Equal(p.colors[0].Value, img[120 * 320 + 160]);
                Assert.Equal(0x888888, img[0]);

                // A noisy frame: more runs than the patch table holds, then runs below them.
                for (int y = 0; y < 240; y++)
                    for (int x = 0; x < 320; x++)
                        img[y * 320 + x] = (y < 30 ? (x + y) % 2 == 0 : x % 2 == 0) ? 0xF01010 : 0x808080;
                p.Process(img);
                Assert.Equal(p.colors[0].Value, img[239 * 320]);
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
        }
    }
}
