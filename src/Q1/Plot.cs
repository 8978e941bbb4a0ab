/*
 * Draws, once as the form loads, a scatter plot of each sample's observed value (Module1.kb,
 * horizontal) against its fitted value (Module1.jy, vertical) into a bitmap held by the picture
 * box, and saves that bitmap as BMP on request. Plot_Load sizes the drawing area, finds the data
 * ranges, pads them and maps them through xpos and ypos onto a framed region, then draws ticks,
 * labels, one circle per sample and the two figures jz and jw. The Module1 arrays and kj must
 * already be filled, as Form1's GO handler does before showing this form.
 */
using System;
using System.Drawing;

namespace Q1
{
    unsafe public partial class Plot : System.Windows.Forms.Form
    {
        private int ph, pw;
        /// <summary>
        /// Pixel edges of the frame: x0 left, x1 right, y0 bottom, y1 top, so y0 &gt; y1 because
        /// screen y grows downward.
        /// </summary>
        private int x0, x1, y0, y1;
        private double minX, maxX, minY, maxY; // 最大値と最小値
        private double minX0, maxX1, minY0, maxY1;  // 目盛りの両端

        private Graphics g;
        private Pen pnBk;   // 黒ペン

        /// <summary>
        /// Also serves as tick length and as the base of the font size, both scaled from frame
        /// height.
        /// </summary>
        private double r;   // 円の半径

        public Plot()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Linear map from padded data range to frame: with x0=150, x1=850, minX0=0, maxX1=10, x=5
        /// gives 500.
        /// </summary>
        private int xpos(double x)
        {
            return (int)((x1 - x0) * (x - minX0) / (maxX1 - minX0) + x0);
        }

        /// <summary>
        /// Inverted map, so minY0 lands on the bottom edge y0 and maxY1 on the top edge y1.
        /// </summary>
        private int ypos(double y)
        {
            return (int)(y0 - (y0 - y1) * (y - minY0) / (maxY1 - minY0));
        }

        private void DrawCircle(double x, double y)
        {
            int d = (int)(r*2);
            // The bounding box starts r up and left of the mapped point so the circle is centred
            // on it.
            g.DrawEllipse(pnBk, (int)(xpos(x) - r), (int)(ypos(y) - r), d, d);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Plot_Load(object sender, EventArgs e)
        {
            // The form is maximized before the sizes below are read, so the picture box fills the
            // full window to the right of the buttons.
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            Update();

            pictureBox1.Top = 0;
            pictureBox1.Left = buttonSave.Width + buttonSave.Left + 1;

            pictureBox1.Height = ClientSize.Height;
            ph = pictureBox1.Height;
            pictureBox1.Width = ClientSize.Width - pictureBox1.Left;
            pw = pictureBox1.Width;

            pictureBox1.Image =
                new Bitmap(pw, ph);
            g = Graphics.FromImage(pictureBox1.Image);

            Brush brWhi = new SolidBrush(Color.White);
            g.FillRectangle(brWhi, 0, 0, pw, ph);

            // Frame keeps 15% margins left and right and 10% top and bottom, e.g. pw=1000 gives
            // x0=150, x1=850.
            x0 = (int)(pw * 0.15);
            x1 = (int)(pw * 0.85);
            y0 = (int)(ph * 0.9);
            y1 = (int)(ph * 0.1);

            pnBk = new Pen(Color.Black, 2);
            g.DrawRectangle(pnBk, x0, y1, x1-x0, y0-y1 );

            // x,y の最大値と最小値
            //
            maxX = Module1.kb[0];
            // Ranges start from sample 0, so at least one sample is required.
            minX = Module1.kb[0];
            maxY = Module1.jy[0];
            minY = Module1.jy[0];
            int i;
            for (i = 1; i < Module1.kj; ++i)
            {
                if (minX > Module1.kb[i])
                    minX = Module1.kb[i];
                if (maxX < Module1.kb[i])
                    maxX = Module1.kb[i];
                if (minY > Module1.jy[i])
                    minY = Module1.jy[i];
                if (maxY < Module1.jy[i])
                    maxY = Module1.jy[i];
            }

            // 目盛りの両端
            //
            minX0 = minX - 0.1 * (maxX - minX);
            // Each range is widened by 10% on both sides so extreme points sit inside the frame,
            // e.g. minX=2, maxX=12 gives 1 to 13.
            maxX1 = maxX + 0.1 * (maxX - minX);
            minY0 = minY - 0.1 * (maxY - minY);
            maxY1 = maxY + 0.1 * (maxY - minY);
            // A single value is given one unit on either side, so xpos and ypos never divide by zero.
            if (maxX1 == minX0)
            {
                minX0 = minX - 1;
                maxX1 = maxX + 1;
            }
            if (maxY1 == minY0)
            {
                minY0 = minY - 1;
                maxY1 = maxY + 1;
            }

            // 目盛り長さ
            //
            r = (y0 - y1)*0.02;
            // X軸目盛り
            //
            g.DrawLine(pnBk, xpos(minX), y0, xpos(minX), y0+(int)r); // minX
            g.DrawLine(pnBk, xpos(maxX), y0, xpos(maxX), y0+(int)r); // maxX

            // Y軸目盛り
            //
            g.DrawLine(pnBk, x0, ypos(minY), (int)(x0-r), ypos(minY));
            g.DrawLine(pnBk, x0, ypos(maxY), (int)(x0-r), ypos(maxY));

            // Text height in pixels is three times r, truncated.
            Font fo = new Font("ＭＳ ゴシック", (int)(r*3), GraphicsUnit.Pixel);
            Brush brush = new SolidBrush(Color.Black);
            SizeF sz;

            //文字列 "X"
            //
            String s = minX.ToString();
            sz = g.MeasureString(s, fo);
            float xi = xpos(minX);
            g.DrawString(s, fo, brush, (float)(xi-sz.Width*0.5), (float)(y0+r));   // minX

            s = maxX.ToString();
            sz = g.MeasureString(s, fo);
            xi = xpos(maxX);
            g.DrawString(s, fo, brush, (float)(xi-sz.Width*0.5), (float)(y0+r));   // maxX

            // The horizontal axis holds observed Y, so its name goes centred below the tick
            // labels.
            s = "Y";
            sz = g.MeasureString(s, fo);
            xi = xpos((maxX+minX) * 0.5);
            g.DrawString(s, fo, brush, (float)(xi - sz.Width * 0.5), (float)(r * 2 + y0));

            // 文字列 "Y"
            //
            s = minY.ToString("F1");
            sz = g.MeasureString(s, fo);
            // Vertical-axis labels are right-aligned 2r left of the frame and raised by 1.5r to
            // sit beside their tick.
            float yi = (int)(x0 - r * 2);
            g.DrawString(s, fo, brush,
                yi - sz.Width, ypos(minY) - (int)(r * 1.5)); // minY

            s = maxY.ToString("F1");
            sz = g.MeasureString(s, fo);
            yi = (int)(x0 - r * 2);
            g.DrawString(s, fo, brush,
                yi - sz.Width, ypos(maxY) - (int)(r * 1.5));    // maxY

            s = "Y-hat";
            sz = g.MeasureString(s, fo);
            yi = (int)(x0 - r * 2);
            g.DrawString(s, fo, brush,
                yi - sz.Width, ypos((maxY + minY) * 0.5) - (int)(r * 1.5)); // (maxY+minY)/2

            // データをプロット
            //
            for (i = 0; i < Module1.kj; ++i)
            {
                DrawCircle(Module1.kb[i], Module1.jy[i]);
            }

            // Both figures are shown to three decimals, centred across the whole picture near its
            // top.
            s = "相関係数 = " + Module1.jz.ToString("F3") + "    決定係数 = " + Module1.jw.ToString("F3");
            sz = g.MeasureString(s, fo);
            xi = pw / 2;
            g.DrawString(s, fo, brush,
                (float)(xi - sz.Width * 0.5), sz.Height*0.5f);

            brWhi.Dispose();
            brush.Dispose();
            fo.Dispose();
            pnBk.Dispose();
            // Disposing g ends drawing; the bitmap stays in the picture box for Save.
            g.Dispose();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = "*.bmp";
            saveFileDialog1.Filter = "Bitmap File (*.bmp)|*.bmp";
            if (saveFileDialog1.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
            {
                pictureBox1.Image.Save(saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
                System.Windows.Forms.MessageBox.Show(
                    saveFileDialog1.FileName + " was saved.");
            }
        }
    }
}
