using System.Resources;
using System.Diagnostics;
using System.Globalization;
using System.CodeDom.Compiler;

/// <summary>
///   A strongly-typed resource class, for looking up localized strings, etc.
/// </summary>
[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
internal sealed class LocalizedText
{
	private static ResourceManager resourceMan;
	private static CultureInfo resourceCulture;
	internal static ResourceManager GetResourceManager()
	{
		bool flag = object.ReferenceEquals(LocalizedText.resourceMan, null);
		if (flag)
		{
			ResourceManager resourceManager = new ResourceManager(StringLookup.uc(-592388394), typeof(LocalizedText).Assembly);
			LocalizedText.resourceMan = resourceManager;
		}
		return LocalizedText.resourceMan;
	}
	internal static CultureInfo GetResourceCulture()
	{
		return LocalizedText.resourceCulture;
	}
	internal static void SetResourceCulture(CultureInfo culture)
	{
		LocalizedText.resourceCulture = culture;
	}
}
