using System;
using System.Drawing;
using System.Windows.Forms;

namespace Eddie
{
    public class MyTabCtrlHeader : UserControl
    {
        public string[] Pages { get; set; }
        public Panel[] Panels { get; set; }
        public int ButtonWidth { get; set; }
        public Image ButtonBackgroundImage { get; set; }
        public Image SelectedButtonBackgroundImage { get; set; }
        public int SelectedIndex { get; set; }
        public event EventHandler TabChanged;
    }
}
