/*
 * Registers the app with the platform file picker and one shared view model and shell.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Hosting;
using Microsoft.Maui.Storage;
using PTANonCrown.ViewModel;

namespace PTANonCrown
{
    public static class MauiProgram
    {
        public static MauiApp CreateMauiApp()
        {
            var builder = MauiApp.CreateBuilder();
            builder.UseMauiApp<App>();

            // FilePicker.Default is read at the moment this line runs.
            builder.Services.AddSingleton<IFilePicker>(FilePicker.Default);
            builder.Services.AddSingleton<MainViewModel>();
            builder.Services.AddSingleton<AppShell>();

            return builder.Build();
        }
    }
}
