using log4net;

internal sealed partial class LogHolder
{
    ILog mLog = LogManager.GetLogger("Log");

    public LogHolder()
    {
        j();
        k();
    }

    ~LogHolder()
    {
        l();
    }
}
