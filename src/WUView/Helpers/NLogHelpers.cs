using NLog;

namespace WUView.Helpers
{
    internal static class NLogHelpers
    {
        // One file in the program's folder, so that a warning lands where the user can read it.
        public static readonly Logger _log = LogManager.Setup()
            .LoadConfiguration(builder => builder.ForLogger().WriteToFile("${basedir}/WUView.log"))
            .GetCurrentClassLogger();
    }
}
