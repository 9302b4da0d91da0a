using MessageExport.Properties;

namespace MessageExport.Declarations
{
    internal static class SDK
    {
        internal static string GetUIString(string key)
        {
            return Resources.ResourceManager.GetString(key, Resources.Culture);
        }
    }
}
