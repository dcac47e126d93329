using System.Collections.Generic;

/// <summary>
/// Resource name to file, as the resource-info file lists them.
/// </summary>
public class RAssetMap : Dictionary<string, string>
{
}
