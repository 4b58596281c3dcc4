/*
 * Process-wide logging facade: Instance returns one shared LogOut. Its methods forward to a
 * Logger, with each call mapped to the matching ILogger level.
 */
using System;
using Microsoft.Extensions.Logging;

namespace CutSettingTool.Common;

public class LogOut
{
    public static LogOut Instance
    {
        get
        {
            return _instance;
        }
    }

    /// <summary>
    /// Each LogOut instance builds its own Logger, whose constructor deletes old log files.
    /// </summary>
    Microsoft.Extensions.Logging.ILogger _logger = new Logger();

    public LogOut() { }

    public void LogDebug(string message)
    {
        _logger.LogDebug(message);
    }
    public void LogInfo(string message)
    {
        _logger.LogInformation(message);
    }
    public void LogWarn(string message)
    {
        _logger.LogWarning(message);
    }
    /// <summary>
    /// Uses the fixed message "ERROR". Logger appends the exception text.
    /// </summary>
    public void LogError(Exception ex)
    {
        _logger.LogError(ex, "ERROR");
    }
    public void LogError(string msg)
    {
        _logger.LogError(msg);
    }
    public void LogError(string message, Exception ex)
    {
        _logger.LogError(ex, message);
    }

    private static LogOut _instance = new LogOut();
}
