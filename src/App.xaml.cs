using System.Windows;

namespace w3InputSettingsPatcher
{
    public partial class App : Application
    {
    }
}
