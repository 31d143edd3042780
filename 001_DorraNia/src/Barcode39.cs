/*
 * Turns text into Code 39 barcode images. BarcodeString maps each supported character to a
 * six-letter element pattern, where upper case means wide, lower case narrow, b black and w white,
 * and wraps the result in a start/stop pattern. DrawBarcode and DrawBarcodeForPrint walk that
 * string left to right, advancing an x position by each element's width and filling black elements
 * as full-height rectangles. The two DrawBarcodeFont overloads do not use the pattern string; they
 * render the text wrapped in asterisks with a Code 39 TrueType font. Each drawing method paints
 * onto a scratch bitmap first and then copies a region from its left edge into a new bitmap of the
 * final size.
 */
using System.Drawing;

namespace DorraNia
{
    /// <summary>
    /// 바코드 Code39 형식 생성 클래스
    /// </summary>
    public sealed class Barcode39
    {
        /// <summary>
        /// All members are static and keep no state, so no instance is needed to call them.
        /// </summary>
        public Barcode39()
        {
        }

        /// <summary>
        /// Code39 규격의 input string을 받아 character을 whitespace와 black bar로 구분하는  9개의 element로 return함
        /// Example :)
        /// A -> BbbwbB
        /// B -> bBbwbB
        /// </summary>
        /// <param name="CODE">변환할 String</param>
        /// <returns>output element string</returns>
        public static string BarcodeString(string CODE)
        {
            // 리턴할 문자열
            string BarcodeString = string.Empty;

            //입력된 문자열 처리
            for (int i = 0; i < CODE.Length; i++)
            {
                // 입력문자 하나가 넘어옴
                switch (char.ToUpper(CODE[i]))
                {
                    // Every table entry has six elements, exactly two of them upper case, so each
                    // pattern is four narrow plus two wide elements. At DrawBarcode's scale that
                    // is 4*3 + 2*9 = 30 px per character, the figure its size estimate uses. The
                    // output holds 6 letters per recognised character plus 12 for start and stop,
                    // so an empty CODE yields only the two wrapper patterns.
                    case 'A':
                        BarcodeString = BarcodeString + "BbbwbB";
                        break;

                    case 'B':
                        BarcodeString = BarcodeString + "bBbwbB";
                        break;

                    case 'C':
                        BarcodeString = BarcodeString + "BBbwbb";
                        break;

                    case 'D':
                        BarcodeString = BarcodeString + "bbBwbB";
                        break;

                    case 'E':
                        BarcodeString = BarcodeString + "BbBwbb";
                        break;

                    case 'F':
                        BarcodeString = BarcodeString + "bBBwbb";
                        break;

                    case 'G':
                        BarcodeString = BarcodeString + "bbbwBB";
                        break;

                    case 'H':
                        BarcodeString = BarcodeString + "BbbwBb";
                        break;

                    case 'I':
                        BarcodeString = BarcodeString + "bBbwBb";
                        break;

                    case 'J':
                        BarcodeString = BarcodeString + "bbBwBb";
                        break;

                    case 'K':
                        BarcodeString = BarcodeString + "BbbbwB";
                        break;

                    case 'L':
                        BarcodeString = BarcodeString + "bBbbwB";
                        break;

                    case 'M':
                        BarcodeString = BarcodeString + "BBbbwb";
                        break;

                    case 'N':
                        BarcodeString = BarcodeString + "bbBbwB";
                        break;

                    case 'O':
                        BarcodeString = BarcodeString + "BbBbwb";
                        break;

                    case 'P':
                        BarcodeString = BarcodeString + "bBBbwb";
                        break;

                    case 'Q':
                        BarcodeString = BarcodeString + "bbbBwB";
                        break;

                    case 'R':
                        BarcodeString = BarcodeString + "BbbBwb";
                        break;

                    case 'S':
                        BarcodeString = BarcodeString + "bBbBwb";
                        break;

                    case 'T':
                        BarcodeString = BarcodeString + "bbBBwb";
                        break;

                    case 'U':
                        BarcodeString = BarcodeString + "BwbbbB";
                        break;

                    case 'V':
                        BarcodeString = BarcodeString + "bwBbbB";
                        break;

                    case 'W':
                        BarcodeString = BarcodeString + "BwBbbb";
                        break;

                    case 'X':
                        BarcodeString = BarcodeString + "bwbBbB";
                        break;

                    case 'Y':
                        BarcodeString = BarcodeString + "BwbBbb";
                        break;

                    case 'Z':
                        BarcodeString = BarcodeString + "bwBBbb";
                        break;

                    case '0':
                        BarcodeString = BarcodeString + "bbwBBb";
                        break;

                    case '1':
                        BarcodeString = BarcodeString + "BbwbbB";
                        break;

                    case '2':
                        BarcodeString = BarcodeString + "bBwbbB";
                        break;

                    case '3':
                        BarcodeString = BarcodeString + "BBwbbb";
                        break;

                    case '4':
                        BarcodeString = BarcodeString + "bbwBbB";
                        break;

                    case '5':
                        BarcodeString = BarcodeString + "BbwBbb";
                        break;

                    case '6':
                        BarcodeString = BarcodeString + "bBwBbb";
                        break;

                    case '7':
                        BarcodeString = BarcodeString + "bbwbBB";
                        break;

                    case '8':
                        BarcodeString = BarcodeString + "BbwbBb";
                        break;

                    case '9':
                        BarcodeString = BarcodeString + "bBwbBb";
                        break;

                    case '-':
                        BarcodeString = BarcodeString + "bwbbBB";
                        break;

                    case '.':
                        BarcodeString = BarcodeString + "BwbbBb";
                        break;

                    case ' ':
                        BarcodeString = BarcodeString + "bwBbBb";
                        // Lowercase letters are drawn as their capitals. Any other character
                        // ($ / + %) has no pattern here and is dropped. A null CODE throws at
                        // CODE.Length.
                        break;
                }
            }

            // start stop 코드 추가
            return "bwbBBb" + BarcodeString + "bwbBBb";
        }

        /// <summary>
        /// BarcodeString를 받아 실제 bitmap을 생성
        /// </summary>
        /// <param name="CODE">변환코드</param>
        /// <returns>변환된 Bitmap</returns>
        public static Bitmap DrawBarcode(string CODE)
        {
            // Barcode를 그릴 String
            string Barcodestring = BarcodeString(CODE);

            // 전체 길이 예측
            Bitmap BarcodePreImage = new Bitmap(((CODE.Length + 2) * 30) + (((CODE.Length + 2) * 6) * 2) + (Barcodestring.Length / 6 * 2), 500); //((길이 + 2) * 글자WITH * 글자갯수) + Space + (스페이스 * 6, 쌍)

            // 바코드를 그릴 객체
            Graphics BarcodeGraphics = Graphics.FromImage(BarcodePreImage);
            // Pixel page units make the float positions below map directly onto bitmap columns.
            BarcodeGraphics.PageUnit = GraphicsUnit.Pixel;
            // 그려야할 위치
            float nDrawX = 0, nDrawY = 0;

            Pen BlackLine = new Pen(Color.Black);
            Pen WhiteLine = new Pen(Color.White);
            // Narrow elements are 3 px wide and wide ones are three times that, 9 px.
            float WideWidth = 3;
            // Bars span the full 500 px height of the canvas.
            float RowHeight = BarcodePreImage.Height;
            SolidBrush BlackBrush = new SolidBrush(Color.Black);
            SolidBrush WhiteBrush = new SolidBrush(Color.White);

            // The loop increment leaves a 2 px gap after every element, and each six-element group
            // gets another 2 px lead, so one character takes 30 + 6*2 + 2 = 44 px. With n
            // recognised characters the walk ends at 44*(n+2), which equals the width computed
            // above when every character of CODE is recognised. For "A" both come to 3*44 = 132.
            for (int i = 0; i < Barcodestring.Length; i++, nDrawX = nDrawX + 2)
            {
                // This is the lead before each group, which means before the start pattern, before
                // each character and before the stop pattern.
                if (i % 6 == 0)
                {
                    nDrawX = nDrawX + 2;
                }

                switch (Barcodestring[i])
                {
                    case 'B':
                        BarcodeGraphics.FillRectangle(BlackBrush, nDrawX, nDrawY, WideWidth * 3, RowHeight);
                        nDrawX = nDrawX + (WideWidth * 3);
                        break;

                    case 'b':
                        BarcodeGraphics.FillRectangle(BlackBrush, nDrawX, nDrawY, WideWidth, RowHeight);
                        nDrawX = nDrawX + WideWidth;
                        break;

                    // White elements are only skipped and not painted, so those columns keep the
                    // bitmap's initial pixels.
                    case 'W':
                        nDrawX = nDrawX + (WideWidth * 3);
                        break;

                    case 'w':
                        nDrawX = nDrawX + WideWidth;
                        break;
                }
            }

            // The copy has the same size as the canvas and a 1:1 pixel source rectangle, so it
            // duplicates the image without scaling.
            Bitmap b = new Bitmap(BarcodePreImage.Width, BarcodePreImage.Height);
            Graphics g = Graphics.FromImage(b);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            g.DrawImage(BarcodePreImage, new Rectangle(0, 0, b.Width, b.Height), 0, 0, b.Width, b.Height, GraphicsUnit.Pixel);

            return b;
        }

        /// <summary>
        /// BarcodeString를 받아 프린트하기 위한 실제 bitmap을 생성
        /// </summary>
        /// <param name="CODE">변환코드</param>
        /// <returns>변환된 Bitmap</returns>
        public static Bitmap DrawBarcodeForPrint(string CODE)
        {
            // The canvas is 1024x20 px, and the result keeps its 20 px height. At 96 dpi the width
            // is about 271 mm, which holds the 5 mm margin plus 15 groups of 17 mm. Anything drawn
            // past the right edge is clipped.
            Bitmap BarcodePreImage = new Bitmap(1024, 20);
            Graphics BarcodeGraphics = Graphics.FromImage(BarcodePreImage);
            // Millimetre page units make each unit of nDrawX one millimetre, so narrow is 1 mm and
            // wide is 3 mm. Pixels follow from the Graphics' DpiX.
            BarcodeGraphics.PageUnit = GraphicsUnit.Millimeter;

            // Barcode를 그릴 String
            string Barcodestring = BarcodeString(CODE);

            // 그려야할 위치
            int nDrawX = 5;
            int nDrawY = 0;

            Pen BlackLine = new Pen(Color.Black);
            Pen WhiteLine = new Pen(Color.White);
            int WideWidth = 1;
            // The pixel height 20 is reused here as 20 mm, about 76 px at 96 dpi, which is taller
            // than the canvas, so bars reach its bottom edge.
            int RowHeight = BarcodePreImage.Height;
            SolidBrush BlackBrush = new SolidBrush(Color.Black);
            SolidBrush WhiteBrush = new SolidBrush(Color.White);

            // Each group takes a 1 mm lead, 10 mm of elements (four narrow, two wide) and a 1 mm
            // gap after each of its six elements, 17 mm in all. From the 5 mm margin, "A" ends at
            // 5 + 3*17 = 56 mm, so the result is ceil(61 * DpiX / 25.4) px wide, which is 231 px
            // at 96 dpi.
            for (int i = 0; i < Barcodestring.Length; i++)
            {
                // Before each group a 1 mm white outline is drawn at the current position, and the
                // position then moves past it as the lead.
                if (i % 6 == 0)
                {
                    BarcodeGraphics.DrawRectangle(WhiteLine, nDrawX, nDrawY, 1, RowHeight);
                    nDrawX++;
                }

                switch (Barcodestring[i])
                {
                    case 'B':
                        BarcodeGraphics.FillRectangle(BlackBrush, nDrawX, nDrawY, WideWidth * 3, RowHeight);
                        nDrawX = nDrawX + (WideWidth * 3);
                        break;

                    case 'b':
                        BarcodeGraphics.FillRectangle(BlackBrush, nDrawX, nDrawY, WideWidth, RowHeight);
                        nDrawX = nDrawX + WideWidth;
                        break;

                    // Unlike DrawBarcode, white elements are filled with white here, so the spaces
                    // are opaque.
                    case 'W':
                        BarcodeGraphics.FillRectangle(WhiteBrush, nDrawX, nDrawY, WideWidth * 3, RowHeight);
                        nDrawX = nDrawX + (WideWidth * 3);
                        break;

                    case 'w':
                        BarcodeGraphics.FillRectangle(WhiteBrush, nDrawX, nDrawY, WideWidth, RowHeight);
                        nDrawX = nDrawX + WideWidth;
                        break;
                }

                // After every element a white outline is drawn at the new position, and 1 mm is
                // skipped as the element gap.
                BarcodeGraphics.DrawRectangle(WhiteLine, nDrawX, nDrawY, 1, RowHeight);
                nDrawX = nDrawX + WideWidth;
            }

            // nDrawX is in millimetres, so it is converted to pixels with the drawing resolution.
            // The result is cropped to the width walked, plus 5 mm.
            Bitmap b = new Bitmap((int)System.Math.Ceiling((nDrawX + 5) * BarcodeGraphics.DpiX / 25.4f), RowHeight);
            Graphics g = Graphics.FromImage(b);
            g.PageUnit = GraphicsUnit.Pixel;
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            // Both the destination rectangle and the source rectangle are in pixels, matching the
            // size of b.
            g.DrawImage(BarcodePreImage, new Rectangle(0, 0, b.Width, b.Height), 0, 0, b.Width, b.Height, GraphicsUnit.Pixel);
            return b;
        }

        /// <summary>
        /// BarcodeString를 받아 실제 font를 이용한 bitmap 생성
        /// </summary>
        /// <param name="CODE">변환코드</param>
        /// <returns>변환된 Bitmap</returns>
        public static Bitmap DrawBarcodeFont(string CODE)
        {
            // The font variant starts with a 3000x500 canvas and widens it when the measured text
            // is wider. The result width comes from MeasureString rather than from the canvas.
            Bitmap BarcodePreImage = new Bitmap(3000, 500);
            Graphics BarcodeGraphics = Graphics.FromImage(BarcodePreImage);

            // font 로딩
            System.Drawing.Text.PrivateFontCollection pFont = new System.Drawing.Text.PrivateFontCollection();
            // The path is relative, so it resolves against the process's current directory. A new
            // collection is loaded on every call.
            pFont.AddFontFile("BarcodeFont\\Code39.ttf");

            // Families[0] is the first family in the file. The size of 300 is in points, the
            // default unit of this Font constructor.
            Font BarcodeFont = new Font(pFont.Families[0], 300);
            // The asterisks serve as the Code 39 start/stop character, the role the wrapper
            // pattern plays in BarcodeString.
            SizeF bitMapSize = BarcodeGraphics.MeasureString("*" + CODE + "*", BarcodeFont);
            // Width is rounded with Convert.ToInt32 after adding 1. For example, a measured 3120.4
            // becomes 3121, which is more than 3000, so a new canvas and Graphics replace the old
            // ones before drawing.
            if (System.Convert.ToInt32(bitMapSize.Width + 1) > BarcodePreImage.Width)
            {
                BarcodePreImage = new Bitmap(System.Convert.ToInt32(bitMapSize.Width + 1), BarcodePreImage.Height);
                BarcodeGraphics = Graphics.FromImage(BarcodePreImage);
            }

            // Text is drawn from the top-left corner. The fixed 500 px height is not checked
            // against the measured height.
            BarcodeGraphics.DrawString("*" + CODE + "*", BarcodeFont, Brushes.Black, new Point(0, 0));

            // The result takes the same rounded width, so canvas columns beyond the measured text
            // are dropped.
            Bitmap b = new Bitmap(System.Convert.ToInt32(bitMapSize.Width + 1), BarcodePreImage.Height);
            Graphics g = Graphics.FromImage(b);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            g.DrawImage(BarcodePreImage, new Rectangle(0, 0, b.Width, b.Height), 0, 0, b.Width, b.Height, GraphicsUnit.Pixel);
            return b;
        }

        /// <summary>
        /// BarcodeString를 받아 실제 font를 이용한 bitmap 생성
        /// </summary>
        /// <param name="CODE">변환코드</param>
        /// <param name="pFont">Font 컬렉션</param>
        /// <returns>변환된 Bitmap</returns>
        public static Bitmap DrawBarcodeFont(string CODE, System.Drawing.Text.PrivateFontCollection pFont)
        {
            //Draw to PreImage Bitmap
            Bitmap BarcodePreImage = new Bitmap(8192, 500);
            // This 8192 px canvas is never widened, so text measuring wider is cut off at its
            // edge.
            Graphics BarcodeGraphics = Graphics.FromImage(BarcodePreImage);

            // The caller supplies the font collection, so one loaded collection can be reused
            // across calls. An empty collection makes Families[0] throw.
            Font BarcodeFont = new Font(pFont.Families[0], 300);
            SizeF bitMapSize = BarcodeGraphics.MeasureString("*" + CODE + "*", BarcodeFont);

            BarcodeGraphics.DrawString("*" + CODE + "*", BarcodeFont, Brushes.Black, new Point(0, 0));

            // Unlike the other overload, there is no +1 before rounding. A measured 2500.5 becomes
            // 2500 under Convert.ToInt32's round-half-to-even.
            Bitmap b = new Bitmap(System.Convert.ToInt32(bitMapSize.Width), BarcodePreImage.Height);
            Graphics g = Graphics.FromImage(b);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            g.DrawImage(BarcodePreImage, new Rectangle(0, 0, b.Width, b.Height), 0, 0, b.Width, b.Height, GraphicsUnit.Pixel);
            return b;
        }
    }
}
