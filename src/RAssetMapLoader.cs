/*
 * Refills the registered RAssetMap from a JSON object of name-to-file pairs. Old entries are
 * cleared first, so names missing from the file disappear.
 */
using System.Collections.Generic;
using System.IO;
using LitJson;

public static class RAssetMapLoader
{
    public static void Deserialize(string path)
    {
        var map = ManagerCenter.Singleton.Get<RAssetMap>();
        map.Clear();
        foreach (var item in JsonMapper.ToObject<Dictionary<string, string>>(File.ReadAllText(path)))
            map[item.Key] = item.Value;
    }
}
