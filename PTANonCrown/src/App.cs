/*
 * Creates the app's one window around the AppShell it is given, which the DI container makes only
 * once.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace PTANonCrown
{
    public class App : Application
    {
        private readonly AppShell _shell;

        public App(AppShell shell)
        {
            _shell = shell;
        }

        protected override Window CreateWindow(IActivationState? activationState)
        {
            return new Window(_shell);
        }
    }
}
