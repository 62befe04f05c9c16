using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state (objects, prefs, scene, time) is one for the process: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts each test on a fresh install with the build's scenes and no scene loaded.</summary>
public abstract class OyunTesti
{
    protected static readonly string[] Sahneler = new[] { "intro", "acilismenu", "selectmenu" }
        .Concat(Enumerable.Range(1, 20).Select(i => "lvl_" + i)).Concat(new[] { "Bitti", "Finish", "menu" }).ToArray();

    protected OyunTesti()
    {
        Host.Reset();
        Host.Scenes = Sahneler;
    }

    /// <summary>A script on a new object, its Text, RawImage and GameObject fields filled as the scene would.</summary>
    protected static T Kur<T>(string tag = "Untagged") where T : MonoBehaviour, new()
    {
        var script = new GameObject { tag = tag }.AddComponent<T>();
        foreach (var f in typeof(T).GetFields())
        {
            if (f.FieldType == typeof(GameObject)) f.SetValue(script, new GameObject(f.Name));
            if (f.FieldType == typeof(Text)) f.SetValue(script, new GameObject(f.Name).AddComponent<Text>());
            if (f.FieldType == typeof(RawImage)) f.SetValue(script, new GameObject(f.Name).AddComponent<RawImage>());
        }
        return script;
    }

    /// <summary>Sends the trigger that physics would when a collider with the tag reaches the script's object.</summary>
    protected static void Temas(Component hedef, string tag) =>
        hedef.gameObject.SendMessage("OnTriggerEnter", new GameObject { tag = tag }.AddComponent<Collider>());

    /// <summary>Loads the scene as the engine does, at the end of a frame.</summary>
    protected static void Sahne(string name)
    {
        Application.LoadLevel(name);
        Host.Frame();
    }

    protected static void Dil(string culture) => CultureInfo.CurrentUICulture = new CultureInfo(culture);

    protected static void Yakin(Vector3 beklenen, Vector3 gercek) =>
        Assert.True(Vector3.Distance(beklenen, gercek) < 1e-3f, beklenen + " != " + gercek);

    protected static string Yazi(object script, string field) => ((Text)script.GetType().GetField(field).GetValue(script)).text;
}
