using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Storage;
using PTANonCrown.Data.Context;
using PTANonCrown.ViewModel;
using WinUIHost;
using Xunit;

namespace PTANonCrown.Tests
{
    // The app as the stand-in host starts it: MauiProgram's AppShell over its one MainViewModel.
    public class AppTests : IDisposable
    {
        /// <summary>
        /// A new folder for each test, since xUnit makes a new instance of the class for each one.
        /// </summary>
        private readonly string _home = Directory.CreateTempSubdirectory("pta_home_").FullName;
        private readonly TestFilePicker _picker = new();

        public AppTests()
        {
            // New files and the log go under the user's folders: here, a temporary home.
            Environment.SetEnvironmentVariable("HOME", _home);
        }

        public void Dispose()
        {
            // Pooled SQLite connections keep the database files open; clearing them first lets the
            // folder be deleted.
            SqliteConnection.ClearAllPools();
            Directory.Delete(_home, true);
        }

        /// <summary>
        /// Each call builds a new app, so a second shell shares no view model with the first.
        /// </summary>
        private Shell Start() => (Shell)Host.Start(_picker).Page!;

        private static MainViewModel ViewModel(Shell shell) => (MainViewModel)shell.BindingContext;

        private static void Toolbar(Shell shell, string text)
        {
            // Single fails the test if no item, or more than one, has this text.
            var item = shell.ToolbarItems.Single(t => t.Text == text);
            item.Command.Execute(item.CommandParameter);
        }

        private static async Task<List<View>> GoTo(Shell shell, string route)
        {
            await shell.GoToAsync($"//{route}");
            // Confirms the shell reached the route before the page's controls are read.
            Assert.Equal(route, ((ShellContent)shell.CurrentItem.CurrentItem.CurrentItem).Route);
            return Host.Controls(shell.CurrentPage);
        }

        private static void Tap(List<View> controls, string text) =>
            ((Microsoft.Maui.IButton)controls.OfType<Button>().Single(b => b.Text == text)).Clicked();

        private static void Type(List<View> controls, params string[] texts)
        {
            var entries = controls.OfType<Entry>().ToList();
            // The texts must cover every entry of the page, in visual-tree order, or the test
            // fails.
            Assert.Equal(texts.Length, entries.Count);
            for (var i = 0; i < texts.Length; i++)
            {
                entries[i].Text = texts[i];
            }
        }

        private static string[] Texts(List<View> controls) =>
            controls.Select(c => c is Entry e ? e.Text : c is Label l ? l.Text : "").ToArray();

        private static bool Shown(Shell shell, string route) =>
            shell.CurrentItem.Items.Single(s => s.Items[0].Route == route).Items[0].IsVisible;

        [Fact]
        public async Task StartShowsAppShellOverTheOneViewModelAndPassesOnNavigation()
        {
            var window = Host.Start(_picker);
            var shell = Assert.IsType<AppShell>(window.Page);
            var viewModel = window.Handler!.MauiContext!.Services.GetRequiredService<MainViewModel>();
            Assert.Same(viewModel, shell.BindingContext);
            Assert.Contains("records forest stand surveys", Texts(Host.Controls(shell.CurrentPage)).Single());

            var raised = new List<string?>();
            viewModel.PropertyChanged += (s, e) => raised.Add(e.PropertyName);
            await GoTo(shell, "StandPage");
            Assert.Equal(new[] { "LiveTreeCount", "SnagTally", "CoarseWoodyTally" }, raised);
        }

        [Fact]
        public async Task NewMakesAFileAndShowsThePlotTabsStepByStep()
        {
            var shell = Start();
            // The plot tabs stay hidden until New opens a file, and the tree tabs until a plot
            // exists.
            Assert.False(Shown(shell, "PlotPage"));

            Toolbar(shell, "New");
            var path = ViewModel(shell).SaveFilePath!;
            // The name is PTA_ with the date and the time to the second; the file exists at once
            // because Migrate creates it.
            Assert.Matches(@"PTA_\d{8}_\d{6}\.db$", path);
            Assert.True(File.Exists(path));
            Assert.Equal(path, shell.Title);
            Assert.True(Shown(shell, "PlotPage"));
            Assert.False(Shown(shell, "LiveTreePage"));

            Tap(await GoTo(shell, "PlotPage"), "Add plot");
            Assert.All(new[] { "LiveTreePage", "DeadTreePage", "CoarseWoodyMaterialPage", "SummaryPage" },
                route => Assert.True(Shown(shell, route)));
        }

        [Fact]
        public async Task SurveyTypedInIsSavedAndOpenedAgain()
        {
            var shell = Start();
            Toolbar(shell, "New");
            var path = ViewModel(shell).SaveFilePath!;
            // Fills the stand page's eight entries in visual order.
            Type(await GoTo(shell, "StandPage"), "12", "C-7", "P-3", "Ridge", "DNR", "810", "2.5", "steep");

            var plotControls = await GoTo(shell, "PlotPage");
            Tap(plotControls, "Add plot");
            // The first plot's number is typed as 5, so the next Add plot gives 5 + 1 = 6; picking
            // item 0 selects plot 5 again.
            Type(plotControls, "5", "450100", "4980200", "wet");
            Tap(plotControls, "Add plot");
            Assert.Equal(6, ViewModel(shell).CurrentPlot!.PlotNumber);
            plotControls.OfType<Picker>().Single().SelectedIndex = 0;
            Assert.Equal(5, ViewModel(shell).CurrentPlot!.PlotNumber);

            var treeControls = await GoTo(shell, "LiveTreePage");
            Tap(treeControls, "Add tree");
            Tap(treeControls, "Add tree");
            // The new rows' entries were made after the list was taken, so the list is read again.
            treeControls = Host.Controls(shell.CurrentPage);
            Type(treeControls, "RS", "32", "18", "WP", "41", "22");
            var snagControls = await GoTo(shell, "DeadTreePage");
            Tap(snagControls, "Add row");
            Type(Host.Controls(shell.CurrentPage), "10", "20", "1", "2", "3", "4");
            var woodyControls = await GoTo(shell, "CoarseWoodyMaterialPage");
            Tap(woodyControls, "Add row");
            Type(Host.Controls(shell.CurrentPage), "30", "40", "5", "0", "0", "1");
            // Expected totals: two live trees, 1 + 2 + 3 + 4 = 10 snags and 5 + 0 + 0 + 1 = 6
            // coarse woody.
            var summary = new[] { "Living trees", "2", "Snag tally", "10", "Coarse woody tally", "6" };
            Assert.Equal(summary, Texts(await GoTo(shell, "SummaryPage")));
            Toolbar(shell, "Save");

            // A second app opens the saved file, so every value checked below must come from the
            // file.
            _picker.Path = path;
            var reopened = Start();
            Toolbar(reopened, "Open");
            Assert.Equal(path, reopened.Title);
            Assert.Equal(new[] { "12", "C-7", "P-3", "Ridge", "DNR", "810", "2.5", "steep" },
                (await GoTo(reopened, "StandPage")).OfType<Entry>().Select(e => e.Text));
            plotControls = await GoTo(reopened, "PlotPage");
            Assert.Equal(new[] { "5", "6" }, plotControls.OfType<Picker>().Single().Items);
            Assert.Equal(new[] { "5", "450100", "4980200", "wet" }, plotControls.OfType<Entry>().Select(e => e.Text));
            // The reopened plot shows plot 5's two trees, numbered 1 and 2.
            Assert.Equal(new[] { "", "1", "RS", "32", "18", "2", "WP", "41", "22" }, Texts(await GoTo(reopened, "LiveTreePage")));
            Assert.Equal(new[] { "10", "20", "1", "2", "3", "4" }, Texts(await GoTo(reopened, "DeadTreePage")).Skip(1));
            Assert.Equal(new[] { "30", "40", "5", "0", "0", "1" }, Texts(await GoTo(reopened, "CoarseWoodyMaterialPage")).Skip(1));
            Assert.Equal(summary, Texts(await GoTo(reopened, "SummaryPage")));
        }

        [Fact]
        public void CancelledOpenAndSaveWithNoFileChangeNothing()
        {
            var shell = Start();
            // Save with no file only logs, and Open with a null picker path returns at once, so no
            // stand appears.
            Toolbar(shell, "Save");
            Toolbar(shell, "Open");
            Assert.Null(ViewModel(shell).CurrentStand);

            Toolbar(shell, "New");
            var stand = ViewModel(shell).CurrentStand;
            var path = ViewModel(shell).SaveFilePath;
            // A cancelled Open after New keeps the same stand object and title.
            Toolbar(shell, "Open");
            Assert.Same(stand, ViewModel(shell).CurrentStand);
            Assert.Equal(path, shell.Title);
        }

        [Fact]
        public void OpeningAFileWithNoStandGivesItTheSchemaAndANewStand()
        {
            _picker.Path = Path.Combine(_home, "empty.db");
            // A zero-byte file: Migrate gives it the schema, and since it holds no stand, a new
            // one is made.
            File.WriteAllBytes(_picker.Path, Array.Empty<byte>());
            var shell = Start();
            Toolbar(shell, "Open");
            Assert.NotNull(ViewModel(shell).CurrentStand);
            Assert.Null(ViewModel(shell).CurrentPlot);
            Assert.True(Shown(shell, "PlotPage"));
            Toolbar(shell, "Save");

            // A fresh context confirms that the saved file is fully migrated and holds exactly one
            // stand.
            using var db = new AppDbContext(_picker.Path);
            Assert.Empty(db.Database.GetPendingMigrations());
            Assert.Single(db.Stands);
        }

        /// <summary>
        /// Open picks Path without asking; a null Path acts as a cancelled pick.
        /// </summary>
        private sealed class TestFilePicker : IFilePicker
        {
            public string? Path { get; set; }

            public Task<FileResult?> PickAsync(PickOptions? options = null) =>
                Task.FromResult(Path == null ? null : new FileResult(Path));

            public Task<IEnumerable<FileResult>?> PickMultipleAsync(PickOptions? options = null) =>
                throw new NotSupportedException();
        }
    }
}
