namespace MessageExport.Properties
{
    internal partial class Resources
    {
        internal static string GetProfiles()
        {
            return ResourceManager.GetString("Profiles", resourceCulture);
        }
    }
}
