/*
 * Records the user's answer about data collection in the current user's registry, then ends the
 * process. Ticking the check button or its label runs checkFunction, which toggles the Yes and No
 * buttons into view. Either button, or the close button, calls write_key with "true" or "false"
 * before Environment.Exit. On an 800×600 primary screen, size_adjust shrinks and rearranges the
 * layout once at construction.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Microsoft.Win32;

namespace evdenia;

/// <summary>
/// MainWindow.xaml 的互動邏輯
/// </summary>
public partial class MainWindow
{
    /// <summary>
    /// Tick state shared by both checkbox handlers; false means unticked.
    /// </summary>
    private bool check = false;
    public MainWindow()
    {
        InitializeComponent();
        // Must follow InitializeComponent, because it resizes the named controls that call
        // creates.
        size_adjust();
    }

    private void size_adjust()
    {
        double height = SystemParameters.PrimaryScreenHeight;
        double width = SystemParameters.PrimaryScreenWidth;
        // Only an exact 800 by 600 primary screen is adjusted; any other resolution keeps the XAML
        // layout.
        if (height == 600 && width == 800)
        {
            // Scales f1 to 80 percent, e.g. 1000 wide becomes 800, so the margins below are
            // absolute positions for the smaller frame.
            f1.Height = f1.Height * 0.8;
            f1.Width = f1.Width * 0.8;
            btn_close.Margin = new Thickness(700, 2, 0, 0);
            textBlock1.Margin = new Thickness(50, 80, 0, 0);
            textBlock1.FontSize = 14;
            textBlock1.Width = 650;
            textBlock1.Text = "QuameRa uses technologies which collect, process and sort certain types of non-personal information on how you and others use our notebooks. The information collected may include CPU model, OS version, MAC address, memory and GPU configuration. This information is used to help us understand how  well our products  perform over time,  to detect  issues  and  to  identify  potential  product  improvements. By  clicking  \"Agree\"  below, you consent to QuameRa's collection of this information.";
            btn_check.Margin = new Thickness(10, 250, 600, 0);
            label.Margin = new Thickness(90, 292, 0, 0);
            btn_y.Margin = new Thickness(380, 277, 0, 0);
            btn_n.Margin = new Thickness(560, 277, 0, 0);
        }
    }

    private void f1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        DragMove();
    }
    private void btn_y_Click(object sender, RoutedEventArgs e)
    {
        write_key("true");
        // Exits only after the value is written, so the answer is stored first.
        Environment.Exit(Environment.ExitCode);
    }

    private void btn_n_Click(object sender, RoutedEventArgs e)
    {
        write_key("false");
        Environment.Exit(Environment.ExitCode);
    }

    private void btn_close_Click(object sender, RoutedEventArgs e)
    {
        // Closing counts as declining and stores the same "false" as the No button.
        write_key("false");
        Environment.Exit(Environment.ExitCode);
    }
    
    private void btn_check_Click(object sender, RoutedEventArgs e)
    {
        checkFunction();
    }
    private void label_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        checkFunction();
    }
    
    private void write_key(string answer)
    {
        using RegistryKey rkeyroot = Registry.CurrentUser.OpenSubKey(@"Software\NORRANO");

        // When it is missing, the parent is opened writable and the subkey created; registry names
        // ignore case, so "SoftWare" reaches Software.
        if (rkeyroot == null)
        {
            using RegistryKey software = Registry.CurrentUser.OpenSubKey("SoftWare", true);
            using RegistryKey created = software.CreateSubKey(@"NORRANO");
        }
        // Reopened with write access because the existence check above was read-only.
        RegistryKey rkey = Registry.CurrentUser.OpenSubKey(@"SoftWare\NORRANO", true);
        rkey.SetValue("DataCollect", answer);
        rkey.Close();
    }

    private void checkFunction()
    {
        Style unticked = FindResource("btn_1") as Style;
        Style ticked = FindResource("btn_2") as Style;
        
        // Each call flips the state: ticking shows Yes and No with the btn_2 style, unticking
        // hides them and restores btn_1.
        if (check == false)
        {
            check = true;
            btn_y.Visibility = Visibility.Visible;
            btn_n.Visibility = Visibility.Visible;
            btn_check.Style = ticked;
        }
        else if (check == true)
        {
            check = false;
            // Hidden rather than Collapsed, so the buttons keep their layout space.
            btn_y.Visibility = Visibility.Hidden;
            btn_n.Visibility = Visibility.Hidden;
            btn_check.Style = unticked;
        }
    }

    private void f1_Loaded(object sender, RoutedEventArgs e)
    {
    }
}
