using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using myLib;
using Xunit;

namespace Q1.Tests
{
    // Module1 holds the data of one analysis at a time, so these run one after another.
    public unsafe class GoTests
    {
        // The README's example with mixed delimiters, runs of them and blank lines.
        const string Data =
            "Y\tA,B\n\n10 1 1\n12,1,2\n15\t2  1\n18 2/2\n20\u30003 1\n24 , 3 2\n11 1 1\n\n19 3 1\n";

        static double[] Analyze()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, Data);
            return new Form1().Analyze(file);
        }

        [Fact]
        public void AnalyzeFitsTheExample()
        {
            double[] s = Analyze();

            Assert.Equal(2, Module1.kd);
            Assert.Equal(8, Module1.kj);
            Assert.Equal(5, Module1.kf);
            double[] expected = { -5, 0, 5, -1.125, 1.875, 16.125 };
            for (int t = 0; t < expected.Length; ++t)
                Assert.Equal(expected[t], s[t], 9);
            double[] yhat = { 10, 13, 15, 18, 20, 23, 10, 20 };
            for (int i = 0; i < yhat.Length; ++i)
                Assert.Equal(yhat[i], Module1.jy[i], 9);
            Assert.Equal(0.988226, Module1.jz, 6);
            Assert.Equal(0.976591, Module1.jw, 6);
        }

        [Fact]
        public void PlotDrawsACircleForEachSample()
        {
            Analyze();
            using (Plot plot = new Plot())
            {
                plot.Show();
                Application.DoEvents();
                Bitmap bmp = (Bitmap)plot.Controls.OfType<PictureBox>().Single().Image;

                // Plot's frame and scales: Y from 10 to 24 and Y-hat from 10 to 23, each widened
                // by a tenth of its range on both sides.
                int x0 = (int)(bmp.Width * 0.15), x1 = (int)(bmp.Width * 0.85);
                int y0 = (int)(bmp.Height * 0.9), y1 = (int)(bmp.Height * 0.1);
                double r = (y0 - y1) * 0.02;
                for (int i = 0; i < Module1.kj; ++i)
                {
                    double cx = x0 + (x1 - x0) * (Module1.kb[i] - 8.6) / 16.8;
                    double cy = y0 - (y0 - y1) * (Module1.jy[i] - 8.7) / 15.6;
                    // The circle's rightmost edge is dark.
                    bool dark = Enumerable.Range(-2, 5).Any(d =>
                        bmp.GetPixel((int)(cx + r) + d, (int)cy).GetBrightness() < 0.5);
                    Assert.True(dark, "no circle at sample " + i);
                }
            }
        }

        [Fact]
        public void AawPivotsOnAZeroDiagonal()
        {
            double* a = stackalloc double[] { 0, 1, 1, 0 };
            double* b = stackalloc double[] { 2, 3 };
            myMat A, B;
            A.rows = A.cols = B.rows = 2;
            B.cols = 1;
            A.data = a;
            B.data = b;
            myMat.amy(&A, &B);
            Assert.Equal(3, b[0]);
            Assert.Equal(2, b[1]);
        }
    }
}
