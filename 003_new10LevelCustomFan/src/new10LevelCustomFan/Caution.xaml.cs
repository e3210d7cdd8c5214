/*
 * Warning dialog whose position and message come from the static MainWindow._Window1; changePos
 * refreshes both before each showing.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using System.Management;
using System.Windows.Forms;
using new10LevelCustomFan;

namespace new10LevelCustomFan
{
    /// <summary>
    /// Caution.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class Caution : System.Windows.Window
    {
        public Caution()
        {
            InitializeComponent();
        }

        private void cancelClick(object sender, RoutedEventArgs e)
        {
            // Hides instead of closing, so the same instance can be shown again.
            Hide();
        }

        public void changePos()
        {
            // XPos and YPos track the main window's Left and Top, so the dialog sits 335 right and
            // 240 below its corner.
            this.Left = MainWindow._Window1.XPos + 335;
            this.Top = MainWindow._Window1.YPos + 240;
            noticeTitle.Text = MainWindow._Window1.warningMsg;
        }

        private void btnCancel_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            imgCancel.Source = MainWindow._Window1.btnOff;
        }

        private void btnCancel_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            imgCancel.Source = MainWindow._Window1.btnOver;
        }
    }
}
