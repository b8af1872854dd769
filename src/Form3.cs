using System;
using System.Windows.Forms;

namespace M2S_I2C
{
    //*********************** COM port search dialog ***********************
    public partial class Form3 : Form
    {
        public Form3()
        {
            InitializeComponent();
        }

        // Shows the port that the search is trying.
        public void com(string text)
        {
            label1.Text = text;
        }
    }
}
