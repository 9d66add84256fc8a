/*
 * Builds the app's Shell, logs its creation, binds it to the main view model and forwards each
 * completed Shell navigation to that view model.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using PTANonCrown.Services;

namespace PTANonCrown
{
    public partial class AppShell : Shell
    {
        public AppShell(ViewModel.MainViewModel mainViewModel)
        {
            AppLogger.Log("AppShell", "App");
            InitializeComponent();
            BindingContext = mainViewModel;
            // The Shell passes its event sender and arguments unchanged to the view model.
            Navigated += async (s, e) => await mainViewModel.OnShellNavigatedAsync(s, e);
        }
    }
}
