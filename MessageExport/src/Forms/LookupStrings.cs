using MessageExport.Properties;

namespace MessageExport.Forms
{
    internal static class LookupStrings
    {
        internal static string Get(int id)
        {
            return Resources.ResourceManager.GetString("LookupStrings." + id, Resources.Culture);
        }
    }
}
