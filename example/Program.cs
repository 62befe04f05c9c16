// The host's part for one run of the level loop, as the engine would do it: it gives the build's
// scenes, builds the objects of the scenes it plays, drags the joystick, sends the triggers that
// physics would, and runs frames. What it prints is read from the game's scripts.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

// BuildScene sets these as scenes load, so each stays null until its scene is built; every later
// scene except selectmenu replaces pauseMenu.
LevelKilitSistemi secim = null;
MenuSec pauseMenu = null;
JoystickUI hareketJoystick = null;
PlayerPrefabs oyuncu = null;
LevelFinish cikis = null;
Collider top = null, elmas = null;

// Build indexes follow this order: intro is 0, acilismenu 1, selectmenu 2, lvl_1 to lvl_20 are 3
// to 22, then come Bitti, Finish and menu.
Host.Scenes = new[] { "intro", "acilismenu", "selectmenu" }
    .Concat(Enumerable.Range(1, 20).Select(i => "lvl_" + i)).Concat(new[] { "Bitti", "Finish", "menu" }).ToArray();
// Every saved value reads 0 when the run starts.
PlayerPrefs.DeleteAll();
Host.BuildScene = sahne =>
{
    if (sahne == "selectmenu")
    {
        secim = new GameObject("LevelSecim").AddComponent<LevelKilitSistemi>();
        secim.aciktexture = new Sprite { name = "open" };
        secim.kilittexture = new Sprite { name = "locked" };
        secim.Leveller = Enumerable.Range(1, 20).Select(i => new GameObject("Level" + i).AddComponent<Image>()).ToArray();
        secim.Levelsayilari = Enumerable.Range(1, 20).Select(i => new GameObject("LevelText" + i).AddComponent<Text>()).ToArray();
        return;
    }
    pauseMenu = new GameObject("PauseMenu").AddComponent<MenuSec>();
    if (sahne != "lvl_1") return;
    var karakter = new GameObject("Top") { tag = "karakter" };
    karakter.AddComponent<Rigidbody>();
    top = karakter.AddComponent<Collider>();
    hareketJoystick = karakter.AddComponent<JoystickUI>();
    // With the stub's screen height of 1080 pixels, a tenth gives the ball's joystick a radius of
    // 108 once Start runs.
    karakter.AddComponent<JoystickYuzdeYaricap>().yaricapYuzde = 0.1f;
    karakter.AddComponent<kupHareket>().gucMiktari = 10;
    karakter.AddComponent<AudioSource>();
    oyuncu = karakter.AddComponent<PlayerPrefabs>();
    oyuncu.ElmaslarinText = new GameObject("ElmasText").AddComponent<Text>();

    var pivot = new GameObject("KameraPivot");
    pivot.AddComponent<JoystickUI>().hareketAlaniYaricap = 108;
    pivot.AddComponent<KameraHareket0>().krktrObjesi = karakter.transform;
    var kamera = new GameObject("Main Camera") { tag = "MainCamera" };
    kamera.AddComponent<Camera>();
    // The position is set before parenting, since setting the parent keeps the world position: 3
    // up and 6 behind the pivot.
    kamera.transform.position = new Vector3(0, 3, -6);
    kamera.transform.parent = pivot.transform;

    elmas = new GameObject("Elmas") { tag = "Elmas" }.AddComponent<Collider>();
    elmas.transform.position = new Vector3(0, 0, 4);
    elmas.gameObject.AddComponent<Dondur>().rotateSpeed = 90;
    cikis = new GameObject("Kapi").AddComponent<LevelFinish>();
    cikis.transform.position = new Vector3(0, 0, 10);
    cikis.gameObject.AddComponent<Collider>();
    cikis.LoadingScreen = new GameObject("LoadingScreen");
    cikis.LoadingScreen.SetActive(false);
};

// A level counts as open when its image holds the very sprite object set as aciktexture.
void AcikLeveller() => Console.WriteLine("selectmenu shows open: " + string.Join(", ", Enumerable.Range(0, 20)
    .Where(i => secim.Leveller[i].sprite == secim.aciktexture).Select(i => $"lvl_{i + 1} \"{secim.Levelsayilari[i].text}\"")));

// This stands in for physics: each side gets OnTriggerEnter with the other's collider, and a null
// or destroyed b is skipped.
void Temas(Collider a, Collider b)
{
    a.gameObject.SendMessage("OnTriggerEnter", b);
    if (b) b.gameObject.SendMessage("OnTriggerEnter", a);
}

Application.LoadLevel("selectmenu");
// The first frame loads and builds selectmenu, and its scripts get Start only in the second frame,
// so the list is read after both.
Host.Frame();
Host.Frame();
AcikLeveller();
secim.LevelAc("lvl_2");
Host.Frame();
// A load takes effect at the end of a frame, so the scene name now shows whether the press loaded
// lvl_2.
Console.WriteLine($"press lvl_2: {Host.Logged.Last()} scene is still {Application.loadedLevelName}");
secim.LevelAc("lvl_1");
Host.Frame();
Console.WriteLine("press lvl_1: scene " + Application.loadedLevelName);

// This frame lets lvl_1's scripts Start, since the load frame only built them, so the radius is
// set before the drag: 200 pixels up over 108 is 1.85, which is clamped to (0, 1).
Host.Frame();
((IPointerDownHandler)hareketJoystick).OnPointerDown(new PointerEventData { position = new Vector2(300, 200) });
((IDragHandler)hareketJoystick).OnDrag(new PointerEventData { position = new Vector2(300, 400) });
Console.WriteLine($"joystick dragged up, sonuc ({hareketJoystick.sonuc.x}, {hareketJoystick.sonuc.y})");
for (int kare = 1; kare < 500 && Application.loadedLevelName == "lvl_1"; kare++)
{
    Host.Frame();
    if (kare % 10 == 0) Console.WriteLine($"frame {kare}: ball at {top.transform.position}, gems {oyuncu.ElmaslarinText.text}");
    // A distance under 1 stands in for trigger overlap; a destroyed gem or exit tests false and
    // drops out of the checks.
    if (elmas && Vector3.Distance(top.transform.position, elmas.transform.position) < 1)
    {
        Temas(top, elmas);
        Console.WriteLine($"frame {kare}: gem picked up, ElmasSayisi saved as {PlayerPrefs.GetInt("ElmasSayisi")}");
    }
    else if (cikis && Vector3.Distance(top.transform.position, cikis.transform.position) < 1)
    {
        Temas(top, cikis.GetComponent<Collider>());
        Console.WriteLine($"frame {kare}: exit reached, loading screen shown: {cikis.LoadingScreen.activeSelf}");
    }
}
Console.WriteLine("next scene: " + Application.loadedLevelName);

// pauseMenu belongs to the scene loaded last. The two frames let any load it asks for take place
// and the new scene's scripts run Start.
pauseMenu.menusec();
Host.Frame();
Host.Frame();
AcikLeveller();
