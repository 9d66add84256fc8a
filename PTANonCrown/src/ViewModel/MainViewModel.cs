/*
 * Holds what the pages show and change: the context of the open survey file, the current stand and
 * plot, and the commands behind toolbar items and buttons. New or Open must run first, because
 * each sets up the context through OpenDatabase; until then Save only logs, and the add commands
 * do nothing without a stand or plot. Added rows are only put into the collections of tracked
 * entities, and SaveChanges finds and inserts them. The three totals do not notify on their own,
 * so a navigation raises their change and the summary reads them again.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Microsoft.EntityFrameworkCore;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Storage;
using PTANonCrown.Data.Context;
using PTANonCrown.Data.Models;
using PTANonCrown.Services;

namespace PTANonCrown.ViewModel
{
    public class MainViewModel : INotifyPropertyChanged
    {
        private readonly IFilePicker _filePicker;
        /// <summary>
        /// Null until New or Open, and replaced by each; the stand and rows shown are tracked by
        /// it, which is how SaveAll writes their edits.
        /// </summary>
        private AppDbContext? _db;
        private string? _saveFilePath;
        private Stand? _currentStand;
        private Plot? _currentPlot;

        public MainViewModel(IFilePicker filePicker)
        {
            _filePicker = filePicker;
            NewFileCommand = new Command(NewFile);
            OpenFileCommand = new Command(async () => await OpenFileAsync());
            SaveAllCommand = new Command(SaveAll);
            AddPlotCommand = new Command(AddPlot);
            AddLiveTreeCommand = new Command(AddLiveTree);
            // Dead tree and coarse woody rows get no number; with no current plot, the ?. makes
            // these commands do nothing.
            AddDeadTreeCommand = new Command(() => CurrentPlot?.PlotTreeDead.Add(new TreeDead()));
            AddCoarseWoodyCommand = new Command(() => CurrentPlot?.PlotCoarseWoody.Add(new CoarseWoody()));
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        public ICommand NewFileCommand { get; }
        public ICommand OpenFileCommand { get; }
        public ICommand SaveAllCommand { get; }
        public ICommand AddPlotCommand { get; }
        public ICommand AddLiveTreeCommand { get; }
        public ICommand AddDeadTreeCommand { get; }
        public ICommand AddCoarseWoodyCommand { get; }

        public string? SaveFilePath
        {
            get => _saveFilePath;
            set { _saveFilePath = value; OnPropertyChanged(); }
        }

        public Stand? CurrentStand
        {
            get => _currentStand;
            set { _currentStand = value; OnPropertyChanged(); }
        }

        public Plot? CurrentPlot
        {
            get => _currentPlot;
            set { _currentPlot = value; OnPropertyChanged(); }
        }

        public int LiveTreeCount => CurrentPlot?.PlotTreeLive.Count ?? 0;

        /// <summary>
        /// Each row counts all four of its tallies, so a row with 1, 2, 3 and 4 adds 10; with no
        /// plot the total is 0.
        /// </summary>
        public int SnagTally => CurrentPlot?.PlotTreeDead
            .Sum(t => t.Tally_Hardwood + t.Tally_Softwood + t.Tally_Unknown + t.Tally_Cavity) ?? 0;

        public int CoarseWoodyTally => CurrentPlot?.PlotCoarseWoody
            .Sum(c => c.Tally_Hardwood + c.Tally_Softwood + c.Tally_Unknown + c.Tally_Cavity) ?? 0;

        /// <summary>
        /// Adding or editing rows raises no change for these totals, so this raises it after each
        /// navigation; it also writes a log line every time.
        /// </summary>
        public Task OnShellNavigatedAsync(object? sender, ShellNavigatedEventArgs e)
        {
            AppLogger.Log($"Navigated to {e.Current?.Location}", "MainViewModel");
            OnPropertyChanged(nameof(LiveTreeCount));
            OnPropertyChanged(nameof(SnagTally));
            OnPropertyChanged(nameof(CoarseWoodyTally));
            return Task.CompletedTask;
        }

        private void NewFile()
        {
            // SpecialFolderOption.Create makes the documents folder if it is missing; the file
            // name holds the time to the second.
            var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments, Environment.SpecialFolderOption.Create), "PTANonCrown");
            Directory.CreateDirectory(folder);
            var path = Path.Combine(folder, $"PTA_{DateTime.Now:yyyyMMdd_HHmmss}.db");
            // Migrate creates the file and its tables, so the file exists before anything is
            // saved.
            OpenDatabase(path);

            var stand = new Stand();
            // The stand is only marked as added here; it is inserted on the first SaveAll.
            _db!.Stands.Add(stand);
            CurrentStand = stand;
            CurrentPlot = null;
            SaveFilePath = path;
        }

        private async Task OpenFileAsync()
        {
            // A cancelled pick returns before OpenDatabase, so the open file and its unsaved edits
            // stay as they were.
            var result = await _filePicker.PickAsync();
            if (result == null)
            {
                return;
            }

            OpenDatabase(result.FullPath);
            // Loads only the stand with the lowest ID, with its plots and their live, dead and
            // coarse woody rows; treatments are not loaded.
            var stand = _db!.Stands
                .Include(s => s.Plots).ThenInclude(p => p.PlotTreeLive)
                .Include(s => s.Plots).ThenInclude(p => p.PlotTreeDead)
                .Include(s => s.Plots).ThenInclude(p => p.PlotCoarseWoody)
                .OrderBy(s => s.ID)
                .FirstOrDefault();
            // A file with no stand, such as an empty one, gets a new stand that is inserted on the
            // next save.
            if (stand == null)
            {
                stand = new Stand();
                _db.Stands.Add(stand);
            }

            CurrentStand = stand;
            // Null when the stand has no plots.
            CurrentPlot = stand.Plots.FirstOrDefault();
            SaveFilePath = result.FullPath;
        }

        // One context per data file; an older file's schema is brought up to date.
        private void OpenDatabase(string path)
        {
            // Disposing ends tracking of the old file's entities, so its unsaved edits are not
            // written.
            _db?.Dispose();
            _db = new AppDbContext(path);
            _db.Database.Migrate();
        }

        private void SaveAll()
        {
            if (_db == null)
            {
                AppLogger.Log("Save: no file is open", "MainViewModel");
                return;
            }

            // Writes all tracked changes, including rows added to the tracked stand's collections,
            // which are detected here.
            _db.SaveChanges();
        }

        private void AddPlot()
        {
            if (CurrentStand == null)
            {
                return;
            }

            // DefaultIfEmpty makes the first plot 1; after that it is one above the highest, so
            // plots 2 and 7 give 8, and a plot typed as 5 gives 6.
            var plot = new Plot { PlotNumber = CurrentStand.Plots.Select(p => p.PlotNumber).DefaultIfEmpty().Max() + 1 };
            CurrentStand.Plots.Add(plot);
            CurrentPlot = plot;
        }

        private void AddLiveTree()
        {
            if (CurrentPlot == null)
            {
                return;
            }

            // Same numbering rule, but per plot, so the first tree of each plot is 1.
            CurrentPlot.PlotTreeLive.Add(new TreeLive { TreeNumber = CurrentPlot.PlotTreeLive.Select(t => t.TreeNumber).DefaultIfEmpty().Max() + 1 });
        }

        /// <summary>
        /// CallerMemberName fills in the calling property's name when a setter calls this with no
        /// argument.
        /// </summary>
        private void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
