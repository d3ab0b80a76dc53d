namespace SystemTrayApp
{
    /// <summary>
    /// The service desk instance's host name, without scheme or path, from the setting of that name.
    /// </summary>
    public static class Globals
    {
        public static string ServiceNow_URL = Properties.Settings.Default.ServiceNow_URL;
    }
}
