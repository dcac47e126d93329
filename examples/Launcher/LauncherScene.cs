using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the launcher scene in code, as loading the scene would: a GameObject with Lancher whose
/// panels have their serialized widgets filled. The start and the tests share it.
/// </summary>
public static class LauncherScene
{
    public static BaseLancherUI[] Build(string policyBaseUrl)
    {
        var root = new GameObject();
        root.SetActive(false);
        var lancher = root.AddComponent<Lancher>();

        // Lancher requires LoadingPanel first.
        var panels = new BaseLancherUI[] { Panel<LoadingPanel>(), Panel<ReleaseUpdatePanel>(), Panel<HotfixUpdatePanel>(), Panel<PolicyPanel>() };
        Engine.Fill(panels[3], "baseUrl", policyBaseUrl);
        Engine.Fill(lancher, "mPanels", panels);

        root.SetActive(true);
        return panels;
    }

    /// <summary>
    /// Clicks the button in the field of that name on the first active panel that has one.
    /// </summary>
    public static bool Click(BaseLancherUI[] panels, string buttonField)
    {
        foreach (var panel in panels)
        {
            var field = panel.GetType().GetField(buttonField, BindingFlags.Instance | BindingFlags.NonPublic);
            if (!panel.gameObject.activeSelf || field == null) continue;
            ((Button)field.GetValue(panel)).onClick.Invoke();
            return true;
        }
        return false;
    }

    private static T Panel<T>() where T : BaseLancherUI
    {
        var panel = new GameObject().AddComponent<T>();
        foreach (var field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
        {
            if (field.FieldType == typeof(Text) || field.FieldType == typeof(Slider) || field.FieldType == typeof(UIButtonExtension))
                Engine.Fill(panel, field.Name, Activator.CreateInstance(field.FieldType));
        }
        return panel;
    }
}
