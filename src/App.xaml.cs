/*
 * Declares the WPF application class with an empty startup handler.
 */
namespace OperateCamera
{
    using System.Windows;

    /// <summary>
    /// App.xaml 的交互逻辑
    /// </summary>
    public partial class App : Application
    {
        private void App_Startup(object sender, StartupEventArgs e)
        {
        }
    }
}
