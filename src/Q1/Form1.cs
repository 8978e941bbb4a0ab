using System;
using System.IO;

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
            delimiter[3]=(char)0x3000;
            delimiter[4]=(char)0x2F;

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
            int num = Module1.kf - Module1.km[Module1.kd - 1];
            j = Module1.kd - 1;
            while (j_k < num)
                num -= Module1.km[--j];
            k = j_k - num;
        }

        /// <summary>
        /// Flat index equals the sum of km[0..j-1] plus k. For km={3,2}, j=1 and k=1 give 4.
        /// </summary>
        private unsafe int ToTCat(int j, int k)
        {
            int num1 = 0;
            while (j > 0)
                num1 += Module1.km[--j];
            return num1 + k;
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
