/*
 * Windows startup host for the MAUI app: the constructor logs and loads its XAML, and
 * CreateMauiApp logs, then delegates building to MauiProgram.CreateMauiApp.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;

namespace PTANonCrown.WinUI
{
    public partial class App : MauiWinUIApplication
    {
        public App()
        {
            PTANonCrown.Services.AppLogger.Log("App", "App");
            this.InitializeComponent();
        }

        protected override Microsoft.Maui.Hosting.MauiApp CreateMauiApp()
        {
            try
            {
                PTANonCrown.Services.AppLogger.Log("CreateMauiApp", "App.xaml.cs");
                return PTANonCrown.MauiProgram.CreateMauiApp();
            }
            catch (System.Exception ex)
            {
                // Any build failure is logged with its full details first.
                PTANonCrown.Services.AppLogger.Log($"MauiApp: {ex}", "App.xaml.cs");
                // Then it is rethrown with its original stack trace, so startup still fails.
                throw;
            }
        }
    }

}
