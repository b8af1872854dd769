/*
 * A borderless, centered window, absent from the taskbar, that only shows the program's title.
 */
using System;
using System.Windows.Forms;

namespace M2S_I2C
{
    //*********************** Splash screen ***********************
    public partial class Form2 : Form
    {
        public Form2()
        {
            InitializeComponent();
        }
    }
}
