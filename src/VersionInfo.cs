namespace EvtaNex
{
    public static class VersionInfo
    {
        /// <summary>
        /// The program's own version, as the build file sets it.
        /// </summary>
        public static string productVersion()
        {
            return typeof(VersionInfo).Assembly.GetName().Version.ToString();
        }
    }
}
