using System;
using System.Drawing;
using System.Drawing.Text;
using System.Globalization;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TSxpress
{
    public static class GlobalFunctions
    {
        public static PrivateFontCollection LoadCustomFont()
        {
            PrivateFontCollection fonts = new PrivateFontCollection();
            // Mono's libgdiplus gives no metrics for a private font, so under Mono the title keeps its designer font.
            if (Type.GetType("Mono.Runtime") != null)
            {
                return fonts;
            }
            byte[] fontData = Properties.Resources.ASTERA_v2;
            IntPtr fontPtr = Marshal.AllocCoTaskMem(fontData.Length);
            Marshal.Copy(fontData, 0, fontPtr, fontData.Length);
            // The font memory stays allocated while the collection is in use.
            fonts.AddMemoryFont(fontPtr, fontData.Length);
            return fonts;
        }

        public static double getWindowsScaleFactor(Form form)
        {
            using (Graphics g = form.CreateGraphics())
            {
                // 96 DPI is 100% scaling, e.g. 144 DPI gives 1.5.
                return g.DpiX / 96.0;
            }
        }

        /// <summary>
        /// The tree images: "belmera", and every vehicle bitmap under its resource name (a vehicle type's colour).
        /// </summary>
        public static ImageList generateImageList()
        {
            ImageList images = new ImageList();
            images.ColorDepth = ColorDepth.Depth32Bit;
            // Every image is drawn at 24×24 in 32-bit colour whatever the resource's own size.
            images.ImageSize = new Size(24, 24);
            images.Images.Add("belmera", Properties.Resources.belmera_1);

            ResourceSet resources = Properties.Resources.ResourceManager.GetResourceSet(CultureInfo.InvariantCulture, true, true);
            // Keys are vehicle and colour joined by "_", e.g. "van_red": 30 vehicle images plus
            // "belmera".
            foreach (string vehicle in new string[] { "car", "lorry", "mini_van", "truck1", "van" })
            {
                foreach (string colour in new string[] { "black", "blue", "green", "purple", "red", "yellow" })
                {
                    images.Images.Add(vehicle + "_" + colour, (Bitmap)resources.GetObject(vehicle + "_" + colour));
                }
            }
            return images;
        }

        /// <summary>
        /// 25 °C gives 77 °F; -40 is the same on both scales.
        /// </summary>
        public static double ConvertCelciusToFarenheit(double celcius)
        {
            return celcius * 9 / 5 + 32;
        }

        // The CRC key, encrypted: [32 bytes salt][32 bytes IV][cipher text], see Extensions.decrypt.
        public static string getEncryptedCRCKey()
        {
            return "TQjMSfgQ1m+6d3oTgmunkVDpI79YherU1x/1naj6MaYCq5shJsKFVAP63k2TE3RqAUf4ski9UCYnNGExCX6vGSnzv1VIPPWhTr6vl1+k3HWxGTeKzliE4eLcfkEBd1RV";
        }

        /// <summary>
        /// Its MD5 hex is what CRCHash.getCRCKey passes to decrypt, so this text and the stored key
        /// change together.
        /// </summary>
        public static string getCRCKeyPassphrase()
        {
            return "TSxpress Advance";
        }
    }
}
