// Stand-in for the Windows (WinUI) host, which these machines lack: it does the host's part (a
// dispatcher, the platform's file picker, the handlers that carry a MauiContext, creating the
// current page of the Shell) and shows the window as text on the console. All the app's behaviour
// stays in the app's own classes.
using System.Reflection;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Storage;
using PTANonCrown;

namespace WinUIHost
{
    public static class Host
    {
        // Starts the app as the WinUI App does, with the given picker as the platform's.
        public static Window Start(IFilePicker filePicker)
        {
            DispatcherProvider.SetCurrent(new ImmediateDispatcher());
            typeof(FilePicker).GetMethod("SetDefault", BindingFlags.Static | BindingFlags.NonPublic)!
                .Invoke(null, new object[] { filePicker });

            var mauiApp = MauiProgram.CreateMauiApp();
            var context = new MauiContext(mauiApp.Services);
            var application = mauiApp.Services.GetRequiredService<IApplication>();
            ((Element)application).Handler = new BareHandler(context);
            var window = (Window)application.CreateWindow(new ActivationState(context));
            window.Handler = new BareHandler(context);

            // The platform's shell makes the page of each ShellContent it shows; Navigated waits for it.
            var shell = (Shell)window.Page!;
            shell.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == nameof(Shell.CurrentState))
                {
                    CreateCurrentPage(shell);
                }
            };
            CreateCurrentPage(shell);
            return window;
        }

        private static void CreateCurrentPage(Shell shell)
        {
            ((IShellContentController)shell.CurrentItem.CurrentItem.CurrentItem).GetOrCreateContent();
        }

        // The labels, entries, pickers and buttons of a page, in visual-tree order.
        public static List<View> Controls(IVisualTreeElement element)
        {
            var controls = new List<View>();
            foreach (var child in element.GetVisualChildren())
            {
                if (child is Label or Entry or Picker or Button)
                {
                    controls.Add((View)child);
                }
                else
                {
                    controls.AddRange(Controls(child));
                }
            }

            return controls;
        }

        public static async Task Main()
        {
            var window = Start(new ConsoleFilePicker());
            var shell = (Shell)window.Page!;
            Show(window, shell);

            string? line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                await RunAsync(shell, line.Trim());
                Show(window, shell);
            }
        }

        private static IEnumerable<ShellContent> VisibleTabs(Shell shell) =>
            shell.CurrentItem.Items.Select(section => section.Items[0]).Where(content => content.IsVisible);

        private static async Task RunAsync(Shell shell, string line)
        {
            var words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            var controls = Controls(shell.CurrentPage);
            var tool = shell.ToolbarItems.FirstOrDefault(t => t.Text == line);
            var tab = VisibleTabs(shell).FirstOrDefault(c => c.Parent is ShellSection s && s.Title == line);
            if (tool != null)
            {
                tool.Command?.Execute(tool.CommandParameter);
            }
            else if (tab != null)
            {
                await shell.GoToAsync($"//{tab.Route}");
            }
            else if (words.Length >= 2 && int.TryParse(words[1], out var n) && n >= 1 && n <= controls.Count)
            {
                switch (words[0], controls[n - 1])
                {
                    case ("set", Entry entry):
                        entry.Text = words.Length == 3 ? words[2] : "";
                        return;
                    case ("pick", Picker picker) when words.Length == 3 && int.TryParse(words[2], out var index):
                        picker.SelectedIndex = index;
                        return;
                    case ("tap", Button button) when words.Length == 2:
                        ((IButton)button).Clicked();
                        return;
                }

                Usage();
            }
            else
            {
                Usage();
            }
        }

        private static void Usage()
        {
            Console.WriteLine("Type a toolbar item, a tab's title, 'set N text', 'pick N i', 'tap N' or 'quit'.");
        }

        private static void Show(Window window, Shell shell)
        {
            Console.WriteLine();
            Console.WriteLine($"== {((ITitledElement)window).Title}");
            Console.WriteLine("Tabs: " + string.Join(" | ", VisibleTabs(shell).Select(c =>
                (c == shell.CurrentItem.CurrentItem.CurrentItem ? "*" : "") + ((ShellSection)c.Parent).Title)));
            Console.WriteLine("Toolbar: " + string.Join(" | ", shell.ToolbarItems.Select(t => t.Text)));
            Console.WriteLine($"-- {shell.CurrentPage.Title}");
            var controls = Controls(shell.CurrentPage);
            for (var i = 0; i < controls.Count; i++)
            {
                Console.WriteLine($"{i + 1,3} " + controls[i] switch
                {
                    Label label => label.Text,
                    Entry entry => $"[{entry.Text}] {entry.Placeholder}".TrimEnd(),
                    Picker picker => $"picker: {string.Join(", ", picker.Items)}; selected: {(picker.SelectedIndex < 0 ? "none" : picker.Items[picker.SelectedIndex])}",
                    Button button => $"<{button.Text}>",
                    _ => "",
                });
            }
        }
    }

    // The platform's file picker: the path is typed on the console; an empty line cancels.
    internal sealed class ConsoleFilePicker : IFilePicker
    {
        public Task<FileResult?> PickAsync(PickOptions? options = null)
        {
            Console.Write("Path of the file to open (empty line cancels): ");
            var path = Console.ReadLine()?.Trim();
            // The options (file types, title) are ignored here, unlike the platform picker, which
            // applies them.
            return Task.FromResult(string.IsNullOrEmpty(path) ? null : new FileResult(Path.GetFullPath(path)));
        }

        /// <summary>
        /// Throws, where the platform picker lets the user choose several files.
        /// </summary>
        public Task<IEnumerable<FileResult>?> PickMultipleAsync(PickOptions? options = null) =>
            throw new NotSupportedException();
    }

    // Runs each action at once, on the calling thread.
    internal sealed class ImmediateDispatcher : IDispatcher, IDispatcherProvider
    {
        /// <summary>
        /// Always false here; a platform dispatcher returns true on threads other than its own.
        /// </summary>
        public bool IsDispatchRequired => false;

        public bool Dispatch(Action action)
        {
            action();
            return true;
        }

        public bool DispatchDelayed(TimeSpan delay, Action action)
        {
            // Blocks the caller for the delay and then runs the action, unlike MAUI's dispatcher,
            // which schedules it and returns at once.
            Thread.Sleep(delay);
            action();
            return true;
        }

        /// <summary>
        /// Throws, where a platform dispatcher returns a timer.
        /// </summary>
        public IDispatcherTimer CreateTimer() => throw new NotSupportedException();

        public IDispatcher GetForCurrentThread() => this;
    }

    // A handler with no platform view: it only carries the MauiContext that the Shell's templates need.
    internal sealed class BareHandler : IElementHandler
    {
        public BareHandler(IMauiContext mauiContext)
        {
            MauiContext = mauiContext;
        }

        /// <summary>
        /// No native view here, and UpdateValue and Invoke below ignore their arguments, unlike
        /// platform handlers, which apply each property and command to their native view.
        /// </summary>
        public object? PlatformView => null;
        public IElement? VirtualView { get; private set; }
        public IMauiContext? MauiContext { get; private set; }

        public void SetMauiContext(IMauiContext mauiContext) => MauiContext = mauiContext;
        public void SetVirtualView(IElement view) => VirtualView = view;
        public void UpdateValue(string property) { }
        public void Invoke(string command, object? args = null) { }
        public void DisconnectHandler() => VirtualView = null;
    }
}
