using System.Windows;

namespace new10LevelCustomFan
{
    public partial class App : Application
    {

    }
}
