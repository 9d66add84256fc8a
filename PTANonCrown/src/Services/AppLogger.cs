using System.Diagnostics;

namespace PTANonCrown.Services
{
    public static class AppLogger
    {
        // One line per call, appended to app.log under the user's local application data.
        public static void Log(string message, string source)
        {
            var line = $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} [{source}] {message}";
            Debug.WriteLine(line);
            var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "PTANonCrown");
            Directory.CreateDirectory(folder);
            File.AppendAllText(Path.Combine(folder, "app.log"), line + Environment.NewLine);
        }
    }
}
