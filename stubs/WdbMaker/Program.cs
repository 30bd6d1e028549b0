// Stand-in for the maker's database authoring program, which can't be had here. It writes a
// WinStart distributor database (*.wdb) from the readable sample data below and the
// strings.<culture>.txt files beside it.
//   WdbMaker <file.wdb> [sample|plain|ls]
// sample: a distributor with splash and background images; plain: the same without them;
// ls: the LS distributor (code ws761124) with the motor wizard layout.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using WinStartLibrary;

namespace WdbMaker
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: WdbMaker <file.wdb> [sample|plain|ls]");
                return 2;
            }
            string variant = args.Length > 1 ? args[1] : "sample";
            wsDataBase db = MakeDatabase(variant);
            using (FileStream fs = new FileStream(args[0], FileMode.Create))
            {
                new BinaryFormatter().Serialize(fs, db);
            }
            Console.WriteLine("wrote " + args[0] + " (" + variant + ", distributor " + db.Distributor.DistributorCode + ")");
            return 0;
        }

        public static wsDataBase MakeDatabase(string variant)
        {
            string code = variant == "ls" ? "ws761124" : "ws100001";
            DistributorRecord d = new DistributorRecord();
            d.DistributorCode = code;
            d.DistributorName = variant == "ls" ? "LS Sample Distributor" : "Northwind Drives Ltd";
            d.ApplicationName = "WinStart";
            d.ApplicationVersionString = "1.0";
            d.Web = "www.example.com";
            d.WebLocationMainForm = new Point(20, 530);
            d.FontSizeLinkMainForm = 10f;
            d.FormLinkBackColour = Color.White;
            d.FormLinkTextColour = Color.DarkBlue;
            if (variant != "plain")
            {
                d.SplashImage = Placeholder(420, 260, Color.SteelBlue, d.DistributorName);
                d.BackgroundImage = Placeholder(800, 580, Color.AliceBlue, "");
            }
            d.IconBytes = IconBytes();
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            d.LanguageStrings[""] = ReadStrings(Path.Combine(dir, "strings.en-GB.txt"));
            d.LanguageStrings["fr-FR"] = ReadStrings(Path.Combine(dir, "strings.fr-FR.txt"));

            wsDataBase db = new wsDataBase();
            db.Distributor = d;

            PlatformRecord compact = new PlatformRecord();
            compact.ProductList = new ProductRecord[] {
                Product(code, "MX Compact [1]", Color.SeaGreen, 200, 40, new ModelRecord[] {
                    Model("MXC-0023B", 23, true, false, 1.75567),
                    Model("MXC-0043B", 43, true, false, 0.93908),
                    Model("MXC-0072N", 72, false, false, 0.56084),
                    Model("MXC-0105N", 105, false, false, 0.38458) },
                    new string[] { "Max FLC Tab", "Select Model Tab", "About Tab" }),
                // Another distributor's product: WinStart must not list it.
                Product("ws999999", "Other Starter [9]", Color.Gray, 200, 40, new ModelRecord[] {
                    Model("OTH-0050N", 50, false, false, 0.8) }, null) };
            PlatformRecord heavy = new PlatformRecord();
            heavy.ProductList = new ProductRecord[] {
                Product(code, "MX Heavy Duty [2]", Color.DarkOrange, 999, 150, new ModelRecord[] {
                    Model("MXH-0145N", 145, false, false, 0.27849),
                    Model("MXH-0220N", 220, false, true, 0.18355),
                    Model("MXH-0360N", 360, false, true, 0.11217) },
                    new string[] { "Select Model Tab", "Max FLC Tab", "About Tab" }) };
            heavy.ProductList[0].ProductImages.PressedButtonImage = null;
            db.ProductDB.Add(compact);
            db.ProductDB.Add(heavy);

            db.LanguageList.Add(Language("en-GB", "ws100001", "ws761124", "ws999999"));
            db.LanguageList.Add(Language("fr-FR", "ws100001", "ws761124"));
            db.LanguageList.Add(Language("zh-CN", "ws999999"));
            return db;
        }

        private static ProductRecord Product(string code, string name, Color colour, int maxFLC, int defaultFLC,
                                             ModelRecord[] models, string[] tabOrder)
        {
            ProductRecord p = new ProductRecord();
            p.DistributorCode = code;
            p.ProductName = name;
            p.ModelList = models;
            string title = name.Remove(name.IndexOf("[")).Trim();
            p.ProductImages = new ProductImageRecord();
            p.ProductImages.ProductImage = Placeholder(360, 240, colour, title);
            p.ProductImages.DefaultButtonImage = Placeholder(220, 66, colour, title);
            p.ProductImages.MouseOverButtonImage = Placeholder(220, 66, ControlPaint.Light(colour), title);
            p.ProductImages.PressedButtonImage = Placeholder(220, 66, ControlPaint.Dark(colour), title);
            p.MaxFLCDialogValues = Values(maxFLC, defaultFLC);
            p.SelectModelDialogValues = Values(maxFLC, defaultFLC);
            p.ApplicationCultures = new List<CultureInfo> { new CultureInfo("en-GB"), new CultureInfo("fr-FR") };
            p.Applications = new List<ApplicationRecord> {
                // start time, start current, stop time per band: <60 A, 60-199 A, 200-584 A, >584 A
                Application("User Defined", "Défini par l'utilisateur", new[] { 15, 15, 15, 15 }, new[] { 350, 350, 350, 350 }, new[] { 0, 0, 0, 0 }),
                Application("Pump", "Pompe", new[] { 10, 12, 15, 20 }, new[] { 300, 350, 350, 400 }, new[] { 10, 15, 20, 25 }),
                Application("Fan", "Ventilateur", new[] { 20, 25, 30, 40 }, new[] { 350, 400, 400, 450 }, new[] { -1, -1, -1, -1 }),
                Application("Crusher", "Concasseur", new[] { 30, 35, 40, 45 }, new[] { 450, 500, 600, 600 }, new[] { -1, -1, -1, -1 }) };
            p.ProductVoltages = new List<ProductVoltageRange> { Range(200, 440), Range(380, 600) };
            p.CalcTabOrderList = tabOrder == null ? null : new List<string>(tabOrder);
            return p;
        }

        /// <summary>
        /// A model rated inCurrent A at 350 % for 15 s, 10 starts per hour and 40 °C; rthha sets
        /// that rating and the other thermal data grow with the size.
        /// </summary>
        private static ModelRecord Model(string name, double inCurrent, bool internalBypass, bool sixWire, double rthha)
        {
            double k = inCurrent / 100.0;
            ModelRecord m = new ModelRecord();
            m.ModelName = name;
            m.InternalBypass = internalBypass;
            m.SixWire = sixWire;
            m.max_current = inCurrent;
            m.max_allowed_flc_from_limits = 1.2 * inCurrent;
            m.busbar_carry_limit = 1.5 * inCurrent;
            m.bypass_carry_limit = 1.25 * inCurrent;
            m.bypass_overload_limit = 8 * 1.4 * inCurrent;
            m.scr_risk_factor = 10;
            m.itsm_limit = 8 * 1.3 * inCurrent / 1.1;
            m.ref_power = 3.5 * inCurrent;
            m.stop_scale_factor = 1.0;
            m.rthha = rthha;
            m.cthha = 2000 * k;
            m.rthch = 0.3 * rthha;
            m.cthch = 60 * k;
            m.rthjc = 0.2 * rthha;
            m.cthjc = 2 * k;
            m.vto = 0.9;
            m.rt = 1.0e-3 / k;
            m.tj = 125;
            m.adjust_ratio = 1.1;
            m.dtlimit = 0.05;
            m.dtjmax = 5;
            return m;
        }

        private static DialogValues Values(int maxFLC, int defaultFLC)
        {
            DialogValues v = new DialogValues();
            v.Altitude = Value(0, 5000, 1000);
            v.AmbientTemp = Value(0, 60, 40);
            v.DutyCycle = Value(0, 100, 50);
            v.StartCurrent = Value(200, 550, 350);
            v.StartTime = Value(1, 60, 15);
            v.StartsPerHour = Value(1, 60, 10);
            v.StopTime = Value(0, 60, 0);
            v.MotorFLC = Value(1, maxFLC, defaultFLC);
            return v;
        }

        private static DialogValue Value(int min, int max, int defaultValue)
        {
            DialogValue v = new DialogValue();
            v.Min = min;
            v.Max = max;
            v.Default = defaultValue;
            return v;
        }

        private static ApplicationRecord Application(string english, string french, int[] startTimes, int[] startCurrents, int[] stopTimes)
        {
            ApplicationRecord a = new ApplicationRecord();
            a.NameTranslations = new List<string> { english, french };
            a.StartTimeValues = startTimes;
            a.StartCurrentValues = startCurrents;
            a.StopTimeValues = stopTimes;
            return a;
        }

        private static ProductVoltageRange Range(int min, int max)
        {
            ProductVoltageRange r = new ProductVoltageRange();
            r.VoltageMin = min;
            r.VoltageMax = max;
            return r;
        }

        private static LanguageRecord Language(string culture, params string[] distributors)
        {
            LanguageRecord l = new LanguageRecord();
            l.LanguageCulture = new CultureInfo(culture);
            l.Distributors = distributors;
            return l;
        }

        private static Dictionary<string, string> ReadStrings(string path)
        {
            Dictionary<string, string> strings = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(path))
            {
                int pos = line.IndexOf('=');
                if (!line.StartsWith("#") && pos > 0)
                {
                    strings[line.Substring(0, pos)] = line.Substring(pos + 1);
                }
            }
            return strings;
        }

        /// <summary>Blank placeholder art: a plain colour with its caption.</summary>
        private static Image Placeholder(int width, int height, Color colour, string caption)
        {
            Bitmap bmp = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bmp))
            using (Font font = new Font(FontFamily.GenericSansSerif, 14f, FontStyle.Bold))
            {
                g.Clear(colour);
                g.DrawString(caption, font, Brushes.Black, new RectangleF(0, 0, width, height),
                             new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center });
            }
            return bmp;
        }

        /// <summary>A blank 16 x 16 icon, written as an .ico file with one 32-bit bitmap.</summary>
        private static byte[] IconBytes()
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            int size = 16, pixelBytes = size * size * 4, maskBytes = size * 4;
            w.Write((short)0); w.Write((short)1); w.Write((short)1);
            w.Write((byte)size); w.Write((byte)size); w.Write((byte)0); w.Write((byte)0);
            w.Write((short)1); w.Write((short)32); w.Write(40 + pixelBytes + maskBytes); w.Write(22);
            w.Write(40); w.Write(size); w.Write(size * 2); w.Write((short)1); w.Write((short)32);
            w.Write(0); w.Write(pixelBytes + maskBytes); w.Write(0); w.Write(0); w.Write(0); w.Write(0);
            for (int i = 0; i < size * size; i++)
            {
                w.Write(Color.SteelBlue.ToArgb());
            }
            w.Write(new byte[maskBytes]);
            return ms.ToArray();
        }
    }
}
