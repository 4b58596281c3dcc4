/*
 * An ILogger that appends every message, at any level, to a daily text file in the directory from
 * Utility.GetLogDir. The file name is taken from the local date on each write, so logs roll over
 * at midnight. One static lock serializes writes from all instances. On construction the directory
 * is created if needed and log files older than LogRetentionDays are deleted.
 */
namespace CutSettingTool.Common;

using System;
using System.IO;
using Microsoft.Extensions.Logging;

public class Logger : ILogger
{
    private static readonly object _lock = new();
    private readonly string _logDirectory;
    private const int LogRetentionDays = 10;

    public Logger()
    {
        _logDirectory = Utility.GetLogDir();
        
        CleanupOldLogs(); // 起動時に10日以上古いログを削除

    }

    private string GetLogFilePath()
    {
        // Recomputed on every write, so the first message after midnight goes to a new file.
        string fileName = $"app_{DateTime.Now:yyyyMMdd}.log";

        return Path.Combine(_logDirectory, fileName);
    }

    public IDisposable? BeginScope<TState>(TState state) where TState : notnull
    {
        return null;
    }

    public bool IsEnabled(LogLevel logLevel)
    {
        return true;
    }

    public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception? exception, Func<TState, Exception?, string> formatter)
    {
        if (formatter == null) throw new ArgumentNullException(nameof(formatter));

        // Each line holds the local timestamp, the level in brackets, then the formatted text. An
        // exception adds a newline and its full ToString output.
        string message = $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} [{logLevel}] {formatter(state, exception)}";
        if (exception != null) message += $"\nException: {exception}";

        WriteLog(message);
    }

    private void WriteLog(string message)
    {
        lock (_lock) // スレッドセーフに
        {
            File.AppendAllText(GetLogFilePath(), message + Environment.NewLine);
        }
    }
    private void CleanupOldLogs()
    {
        // Errors during cleanup are swallowed, so a failed cleanup does not stop the Logger from
        // being constructed.
        try
        {
            if (!Directory.Exists(_logDirectory))
            {
                Directory.CreateDirectory(_logDirectory);
            }

            var logFiles = Directory.GetFiles(_logDirectory, "app_*.log");
            // Age is judged by file creation time in UTC. With 10 days, a file created 11 days ago
            // is deleted and one created 9 days ago is kept.
            var cutoffDate = DateTime.UtcNow.AddDays(-LogRetentionDays);

            foreach (var logFile in logFiles)
            {
                var fileInfo = new FileInfo(logFile);
                if (fileInfo.CreationTimeUtc < cutoffDate)
                {
                    fileInfo.Delete();
                }
            }
        }
        catch (Exception)
        {
        }
    }
}
