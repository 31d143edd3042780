// Stand-in for the outside GenCode128 library, which no package registry serves.
// A small Code 128 encoder written from its caller (Print/UserCardPrint.cs: Barcode128.DrawBarcode(code) -> Bitmap),
// with only that member. Code set C is used for an even run of digits only, code set B otherwise.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace GenCode128
{
    public static class Barcode128
    {
        // Bar/space widths (in modules) of the Code 128 symbol values 0..105; 106 is the stop symbol.
        private static readonly string[] Patterns =
        {
            "212222","222122","222221","121223","121322","131222","122213","122312","132212","221213",
            "221312","231212","112232","122132","122231","113222","123122","123221","223211","221132",
            "221231","213212","223112","312131","311222","321122","321221","312212","322112","322211",
            "212123","212321","232121","111323","131123","131321","112313","132113","132311","211313",
            "231113","231311","112133","112331","132131","113123","113321","133121","313121","211331",
            "231131","213113","213311","213131","311123","311321","331121","312113","312311","332111",
            "314111","221411","431111","111224","111422","121124","121421","141122","141221","112214",
            "112412","122114","122411","142112","142211","241211","221114","413111","241112","134111",
            "111242","121142","121241","114212","124112","124211","411212","421112","421211","212141",
            "214121","412121","111143","111341","131141","114113","114311","411113","411311","113141",
            "114131","311141","411131","211412","211214","211232","2331112"
        };

        private const int StartB = 104, StartC = 105, Stop = 106;
        private const int Quiet = 10, Module = 2, Height = 60;

        /// <summary>Symbol values of the code: start, data, check digit, stop.</summary>
        public static List<int> Encode(string code)
        {
            if (code == null) code = "";
            List<int> values = new List<int>();
            bool digits = code.Length >= 2 && code.Length % 2 == 0;
            foreach (char c in code)
                if (c < '0' || c > '9') { digits = false; break; }

            if (digits)
            {
                values.Add(StartC);
                for (int i = 0; i < code.Length; i += 2)
                    values.Add((code[i] - '0') * 10 + (code[i + 1] - '0'));
            }
            else
            {
                values.Add(StartB);
                foreach (char c in code)
                {
                    if (c < 32 || c > 127)
                        throw new ArgumentException("Code 128 B cannot encode '" + c + "'");
                    values.Add(c - 32);
                }
            }

            int sum = values[0];
            for (int i = 1; i < values.Count; i++)
                sum += i * values[i];
            values.Add(sum % 103);
            values.Add(Stop);
            return values;
        }

        /// <summary>Draws the code as black bars on white, with a quiet zone on both sides.</summary>
        public static Bitmap DrawBarcode(string code)
        {
            List<int> values = Encode(code);
            int modules = Quiet * 2;
            foreach (int v in values)
                foreach (char w in Patterns[v])
                    modules += w - '0';

            Bitmap bmp = new Bitmap(modules * Module, Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                int x = Quiet * Module;
                foreach (int v in values)
                {
                    string p = Patterns[v];
                    for (int i = 0; i < p.Length; i++)
                    {
                        int w = (p[i] - '0') * Module;
                        if (i % 2 == 0)
                            g.FillRectangle(Brushes.Black, x, 0, w, Height);
                        x += w;
                    }
                }
            }
            return bmp;
        }
    }
}
