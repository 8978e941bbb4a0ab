using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using myLib;

namespace Q1
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        private StreamWriter fout;
        private string[] VarLabels;

        public Form1()
        {
            InitializeComponent();
        }

        private string SeekStr(string str, int pos)
        {
            string result = "";
            // Splits on space, tab, comma, U+3000 and U+002F. Runs of delimiters give empty
            // pieces, which are not counted.
            char[] delimiter = new char[5];
            delimiter[0] = ' ';
            delimiter[1] = '\t';
            delimiter[2] = ',';
            delimiter[3]='\u3000';
            delimiter[4]='/';

            string[] data = str.Split(delimiter);
            int i;
            int length = data.Length;

            // Returns the pos-th non-empty field, counting from zero, or an empty string when
            // there are fewer fields.
            i = -1;
            int j = 0;
            for(; j<length; ++j) {
                if(data[j].Length>0)
                    ++i;
                if(i == pos)
                    break;
            }
            if(j < length)
                result = data[j];

            return result;
        }

        /// <summary>
        /// Inverse of ToTCat. It walks the km counts back from the last group, kd-1, until j_k
        /// falls inside group j, and leaves the offset in k. This relies on kf being the sum of km.
        /// </summary>
        private unsafe void FromTCat(int j_k,out int j,out int k)
        {
            int start = Module1.kf - Module1.km[Module1.kd - 1];
            j = Module1.kd - 1;
            while (j_k < start)
                start -= Module1.km[--j];
            k = j_k - start;
        }

        /// <summary>
        /// Flat index equals the sum of km[0..j-1] plus k. For km={3,2}, j=1 and k=1 give 4.
        /// </summary>
        private unsafe int ToTCat(int j, int k)
        {
            int start = 0;
            while (j > 0)
                start += Module1.km[--j];
            return start + k;
        }

        private void buttonGO_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                return;
            double[] s = Analyze(openFileDialog1.FileName);
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                return;

            // One line a category: item label, category number, score; then the constant and
            // the two figures that Plot shows.
            fout?.Close();
            fout = new StreamWriter(saveFileDialog1.FileName);
            int j, k;
            for (int t = 0; t < Module1.kf; ++t)
            {
                FromTCat(t, out j, out k);
                fout.WriteLine(VarLabels[j + 1] + "," + (k + 1) + "," + s[t]);
            }
            fout.WriteLine("定数項," + s[Module1.kf]);
            fout.WriteLine("相関係数," + Module1.jz);
            fout.WriteLine("決定係数," + Module1.jw);

            using (Plot plot = new Plot())
            {
                plot.ShowDialog();
            }
        }

        /// <summary>
        /// GO's work between its two dialogs. Reads the data file into VarLabels and Module1, fits
        /// Y on the categories by least squares (quantification method type I) and fills jy, jz
        /// and jw. Returns the category scores in ToTCat order, each item's centred over the
        /// samples, followed by the constant.
        /// </summary>
        internal unsafe double[] Analyze(string file)
        {
            // The first line holds the labels, Y's and then one per item; each further line is a
            // sample: Y, then each item's category number from 1.
            List<string> lines = new List<string>();
            foreach (string line in File.ReadAllLines(file))
                if (SeekStr(line, 0).Length > 0)
                    lines.Add(line);
            int n = 0;
            while (SeekStr(lines[0], n).Length > 0)
                ++n;
            VarLabels = new string[n];
            for (int j = 0; j < n; ++j)
                VarLabels[j] = SeekStr(lines[0], j);

            int kd = Module1.kd = n - 1;
            int kj = Module1.kj = lines.Count - 1;
            Marshal.FreeHGlobal((IntPtr)Module1.km);
            Marshal.FreeHGlobal((IntPtr)Module1.kb);
            Marshal.FreeHGlobal((IntPtr)Module1.jy);
            int* km = Module1.km = (int*)Marshal.AllocHGlobal(kd * sizeof(int));
            double* kb = Module1.kb = (double*)Marshal.AllocHGlobal(kj * sizeof(double));
            double* jy = Module1.jy = (double*)Marshal.AllocHGlobal(kj * sizeof(double));
            int[] cat = new int[kj * kd];   // category of sample i in item j, from 0
            for (int j = 0; j < kd; ++j)
                km[j] = 0;
            for (int i = 0; i < kj; ++i)
            {
                kb[i] = double.Parse(SeekStr(lines[i + 1], 0));
                for (int j = 0; j < kd; ++j)
                {
                    cat[i * kd + j] = int.Parse(SeekStr(lines[i + 1], j + 1)) - 1;
                    km[j] = Math.Max(km[j], cat[i * kd + j] + 1);
                }
            }
            Module1.kf = 0;
            for (int j = 0; j < kd; ++j)
                Module1.kf += km[j];
            int kf = Module1.kf;

            // Normal equations. Each item's first category is dropped; column 0 is the constant
            // and item j's category k > 0 is column ToTCat(j, k) - j.
            int size = 1 + kf - kd;
            myMat A, B;
            A.rows = A.cols = B.rows = size;
            B.cols = 1;
            A.data = (double*)Marshal.AllocHGlobal(size * size * sizeof(double));
            B.data = (double*)Marshal.AllocHGlobal(size * sizeof(double));
            for (int t = 0; t < size * size; ++t)
                A.data[t] = 0;
            for (int t = 0; t < size; ++t)
                B.data[t] = 0;
            int[] x = new int[kd + 1];
            for (int i = 0; i < kj; ++i)
            {
                int nx = 1;
                x[0] = 0;
                for (int j = 0; j < kd; ++j)
                    if (cat[i * kd + j] > 0)
                        x[nx++] = ToTCat(j, cat[i * kd + j]) - j;
                for (int p = 0; p < nx; ++p)
                {
                    B.data[x[p]] += kb[i];
                    for (int q = 0; q < nx; ++q)
                        A.data[x[p] * size + x[q]] += 1;
                }
            }
            myMat.amy(&A, &B);

            double[] s = new double[kf + 1];
            s[kf] = B.data[0];
            for (int j = 0; j < kd; ++j)
                for (int k = 1; k < km[j]; ++k)
                    s[ToTCat(j, k)] = B.data[ToTCat(j, k) - j];
            myMat.amz(&A);
            myMat.amz(&B);

            // Each item's scores are shifted to a mean of 0 over the samples, the constant
            // taking up the shift, so that it becomes the mean of Y.
            for (int j = 0; j < kd; ++j)
            {
                double mean = 0;
                for (int i = 0; i < kj; ++i)
                    mean += s[ToTCat(j, cat[i * kd + j])];
                mean /= kj;
                for (int k = 0; k < km[j]; ++k)
                    s[ToTCat(j, k)] -= mean;
                s[kf] += mean;
            }

            double mb = 0, my = 0;
            for (int i = 0; i < kj; ++i)
            {
                jy[i] = s[kf];
                for (int j = 0; j < kd; ++j)
                    jy[i] += s[ToTCat(j, cat[i * kd + j])];
                mb += kb[i];
                my += jy[i];
            }
            mb /= kj;
            my /= kj;
            double sbb = 0, syy = 0, sby = 0;
            for (int i = 0; i < kj; ++i)
            {
                sbb += (kb[i] - mb) * (kb[i] - mb);
                syy += (jy[i] - my) * (jy[i] - my);
                sby += (kb[i] - mb) * (jy[i] - my);
            }
            Module1.jz = sby / Math.Sqrt(sbb * syy);
            Module1.jw = Module1.jz * Module1.jz;
            return s;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Form1_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // fout is closed only when it was opened, which flushes the pending output before the
            // form goes.
            if(fout != null)
            {
                fout.Close();
                System.Windows.Forms.MessageBox.Show(
                    saveFileDialog1.FileName + " was saved.");
            }
        }
    }
}
