using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace new10LevelCustomFan
{
    /// <summary>
    /// Draws the 11-point fan curve on a DragCanvas. A point's Left is its temperature times 4 and
    /// its Top is (100 - duty) times 3, so the 410 x 310 canvas holds 0 to 100 on both axes for a
    /// 10 x 10 point; the line runs through the points' centres.
    /// </summary>
    public partial class MainWindow : Window
    {
        public static MainWindow _Window1;

        public double XPos, YPos;
        public string warningMsg;
        // The button art is missing, so both are blank.
        public ImageSource btnOff = new DrawingImage();
        public ImageSource btnOver = new DrawingImage();
        public byte newPwm, newTemperature;

        private byte[] fanTable = new byte[22];
        private Item[] items = new Item[11];
        private Ellipse[] points = new Ellipse[11];
        private Helper helper = new Helper();
        private Caution caution;
        // The point pressed last, or -1 when the press was not on a point.
        private int dragged = -1;

        public MainWindow()
        {
            _Window1 = this;
            InitializeComponent();

            if (!helper.ReadFanTableRegistry())
            {
                for (int level = 0; level < 11; level++)
                {
                    helper.getFanLevel(level);
                    setfanTableValues(level * 2, newTemperature);
                    setfanTableValues((level * 2) + 1, newPwm);
                }
            }

            for (int n = 0; n < 11; n++)
            {
                items[n] = new Item(fanTable[n * 2], fanTable[(n * 2) + 1]);
                points[n] = new Ellipse { Width = 10, Height = 10, Fill = Brushes.SteelBlue };
                fanCanvas.Children.Add(points[n]);
                // The fixed points 0 and 10 lie below the movable ones, which can reach their places.
                Panel.SetZIndex(points[n], n == 0 || n == 10 ? 0 : 1);
                fanLine.Points.Add(new Point());
                placePoint(n);
            }
        }

        public byte getfanTableValues(int i)
        {
            return fanTable[i];
        }

        public void setfanTableValues(int i, byte value)
        {
            fanTable[i] = value;
        }

        private void placePoint(int n)
        {
            Canvas.SetLeft(points[n], items[n].temp * 4);
            Canvas.SetTop(points[n], (100 - items[n].duty) * 3);
            fanLine.Points[n] = new Point((items[n].temp * 4) + 5, ((100 - items[n].duty) * 3) + 5);
        }

        /// <summary>
        /// Runs as the press tunnels down, before the DragCanvas sees it: points 0 and 10 are
        /// fixed, and any other point is held between its neighbours.
        /// </summary>
        private void Window_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            dragged = Array.IndexOf(points, fanCanvas.FindCanvasChild(e.OriginalSource as DependencyObject));
            fanCanvas.setPointState(dragged == 0 || dragged == 10);

            if (dragged > 0 && dragged < 10)
            {
                fanCanvas.setMinMax((int)Canvas.GetLeft(points[dragged - 1]), (int)Canvas.GetLeft(points[dragged + 1]),
                    (int)Canvas.GetTop(points[dragged + 1]), (int)Canvas.GetTop(points[dragged - 1]));
            }
        }

        private void Window_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (dragged < 1 || dragged > 9 || fanCanvas.getPoint_X() == -1)
                return;

            items[dragged].temp = fanCanvas.getPoint_X() / 4;
            items[dragged].duty = 100 - (fanCanvas.getPoint_Y() / 3);
            setfanTableValues(dragged * 2, (byte)items[dragged].temp);
            setfanTableValues((dragged * 2) + 1, (byte)items[dragged].duty);
            placePoint(dragged);
            dragged = -1;
        }

        private void applyClick(object sender, RoutedEventArgs e)
        {
            helper.SetCustomFan();

            for (byte level = 0; level < 11; level++)
            {
                helper.getFanLevelInRegistry(level);
                if (!helper.setFanLevel(level, newTemperature, newPwm))
                {
                    warningMsg = "Fan level " + level + " could not be set.";
                    // Owned, so it closes with this window; Hide keeps it for the next failure, and
                    // once its close box closes it, the next failure makes a new one.
                    if (caution == null)
                    {
                        caution = new Caution { Owner = this };
                        caution.Closed += delegate { caution = null; };
                    }
                    caution.changePos();
                    caution.Show();
                }
            }

            helper.WriteFanTableRegistry();
        }

        private void defaultClick(object sender, RoutedEventArgs e)
        {
            helper.zeroFanTable();
        }

        private void Window_LocationChanged(object sender, EventArgs e)
        {
            XPos = Left;
            YPos = Top;
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            helper.keepPosition();
        }
    }
}
