/// <summary>
/// The plugin's metadata.
/// </summary>
internal static class PluginInfo
{
    public const string GUID = "highdef.items";
    public const string NAME = "HighDefItems";
    public const string VERSION = "1.0.0";
}
