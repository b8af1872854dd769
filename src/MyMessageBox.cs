/*
 * A fixed, topmost dialog with a text label and an OK button, which is also its Enter key; ShowBox
 * fills one in, shows it modally and disposes it once it closes.
 */
using System;
using System.Windows.Forms;

namespace M2S_I2C
{
    //*********************** Message box for the command buttons ***********************
    public partial class MyMessageBox : Form
    {
        public MyMessageBox()
        {
            InitializeComponent();
        }

        public static void ShowBox(string text, string caption)
        {
            using (MyMessageBox box = new MyMessageBox())
            {
                box.Text = caption;
                box.label1.Text = text;
                box.ShowDialog();
            }
        }

        private void OK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
