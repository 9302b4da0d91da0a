using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0"), DebuggerNonUserCode]
internal sealed class Resources2
{
    // Methods
    internal Resources2()
    {
    }

    // Fields
    private static ResourceManager resourceMan;

    private static CultureInfo resourceCulture;

    internal static ResourceManager ResourceManager
    {
        get
        {
            if (object.ReferenceEquals(resourceMan, null))
            {
                resourceMan = new ResourceManager("Resources2", typeof(Resources2).Assembly);
            }
            return resourceMan;
        }
    }

    internal static string GetProfiles()
    {
        return ResourceManager.GetString("Profiles", resourceCulture);
    }
}
