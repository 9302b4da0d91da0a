using System.IO;
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Layout;
using log4net.Repository.Hierarchy;
using MessageCenter;
using MessageCenter.Helpers;

internal sealed class LogHolder
{
    ILog mLog = LogManager.GetLogger("Log");

    public LogHolder()
    {
        AddFileAppender();
        SubscribeToSessionLog();
    }

    ~LogHolder()
    {
        UnsubscribeFromSessionLog();
    }

    // log4net: the "Log" logger writes into MessageExport.log in the data folder
    private void AddFileAppender()
    {
        PatternLayout layout = new PatternLayout("%date [%thread] %-5level - %message%newline");
        layout.ActivateOptions();

        FileAppender appender = new FileAppender();
        appender.File = Path.Combine(Folders.GetDataFolder(), "MessageExport.log");
        appender.AppendToFile = true;
        appender.Layout = layout;
        appender.ActivateOptions();

        Logger logger = (Logger)mLog.Logger;
        logger.AddAppender(appender);
        logger.Level = Level.All;
        logger.Repository.Configured = true;
    }

    private void SubscribeToSessionLog()
    {
        Session.Instance.LogInfo += OnLogInfo;
        Session.Instance.LogWarning += OnLogWarning;
        Session.Instance.LogError += OnLogError;
    }

    private void UnsubscribeFromSessionLog()
    {
        Session.Instance.LogInfo -= OnLogInfo;
        Session.Instance.LogWarning -= OnLogWarning;
        Session.Instance.LogError -= OnLogError;
    }

    private void OnLogInfo(object sender, LogEventArgs args)
    {
        mLog.Info(args.Message);
    }

    private void OnLogWarning(object sender, LogEventArgs args)
    {
        mLog.Warn(args.Message);
    }

    private void OnLogError(object sender, LogEventArgs args)
    {
        mLog.Error(args.Message);
    }
}
