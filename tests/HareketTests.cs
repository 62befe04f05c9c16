/*
 * Checks the movement scripts against the stub engine: the ball's push and strength for each
 * chosen character, the joystick's scaling and clamping, the camera pivot's follow, turn and
 * orbit, and the spinner. Each test builds its objects, runs one or more Host.Frame calls so that
 * Start and the update messages fire, then compares the results; Kur and Yakin come from
 * OyunTesti.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class HareketTests : OyunTesti
{
    /// <summary>The camera pivot at the origin, with the main camera as its child at (0, 2, -5).</summary>
    static Transform KameraPivotu()
    {
        var pivot = new GameObject("pivot").transform;
        var kamera = new GameObject { tag = "MainCamera" };
        kamera.AddComponent<Camera>();
        kamera.transform.position = new Vector3(0, 2, -5);
        kamera.transform.parent = pivot;
        return pivot;
    }

    static T Top<T>(Vector2 sonuc) where T : MonoBehaviour, new()
    {
        var top = Kur<T>("karakter");
        top.gameObject.AddComponent<Rigidbody>();
        top.gameObject.AddComponent<JoystickUI>().sonuc = sonuc;
        return top;
    }

    [Fact]
    public void BallIsPushedAlongThePivotWithTheCharactersStrength()
    {
        // Chooses character 2, whose strength is 12 in the theory below.
        PlayerPrefs.SetInt("krktrSec2", 1);
        KameraPivotu().Rotate(0, 90, 0);
        var toplar = new[] { Top<kupHareket>(new Vector2(1, 1)).GetComponent<Rigidbody>(), Top<krkHareket>(new Vector2(1, 1)).GetComponent<Rigidbody>() };
        Host.Frame();
        foreach (var top in toplar)
        {
            // One 0.02 s frame is one fixed step with mass 1, so each axis of the velocity is 12 ×
            // 0.02. With the pivot turned 90° about up, its forward is +x and its right is -z,
            // which gives (0.24, 0, -0.24) for a (1, 1) joystick.
            Yakin(new Vector3(12 * 0.02f, 0, -12 * 0.02f), top.velocity);
            Assert.True(top.angularVelocity.magnitude > 0);
        }
    }

    [Theory]
    [InlineData(0, 10)]
    [InlineData(1, 7)]
    [InlineData(2, 12)]
    [InlineData(3, 5)]
    [InlineData(4, 14)]
    public void StrengthFollowsTheChosenCharacter(int karakter, int guc)
    {
        PlayerPrefs.SetInt("krktrSec" + karakter, 1);
        KameraPivotu();
        var kup = Top<kupHareket>(Vector2.zero);
        var krk = Top<krkHareket>(Vector2.zero);
        Host.Frame();
        // Both scripts must read the same saved choice.
        Assert.Equal((guc, guc), (kup.gucMiktari, krk.gucMiktari));
    }

    [Fact]
    public void JoystickGivesTheClampedDragOverItsRadius()
    {
        var yukseklik = Kur<JoystickYuzdeYaricap>();
        yukseklik.yaricapYuzde = 0.1f;
        var joystick = yukseklik.gameObject.AddComponent<JoystickUI>();
        var genislik = Kur<JoystickYuzdeYaricap>();
        genislik.yaricapYuzde = 0.1f;
        genislik.referansYukseklikMi = false;
        var genisJoystick = genislik.gameObject.AddComponent<JoystickUI>();
        Host.Frame();
        // These are a tenth of the stub screen's 1080 height and 1920 width.
        Assert.Equal((108f, 192f), (joystick.hareketAlaniYaricap, genisJoystick.hareketAlaniYaricap));
        ((IPointerDownHandler)joystick).OnPointerDown(new PointerEventData { position = new Vector2(500, 500) });
        ((IDragHandler)joystick).OnDrag(new PointerEventData { position = new Vector2(500, 554) });
        // A drag of 54 pixels up over a radius of 108 gives 0.5. The later drag of 300 pixels
        // right gives 2.78, which is clamped to 1.
        Assert.Equal((0f, 0.5f), (joystick.sonuc.x, joystick.sonuc.y));
        ((IDragHandler)joystick).OnDrag(new PointerEventData { position = new Vector2(800, 500) });
        Assert.Equal((1f, 0f), (joystick.sonuc.x, joystick.sonuc.y));
        ((IPointerUpHandler)joystick).OnPointerUp(new PointerEventData());
        Assert.Equal(0f, joystick.sonuc.magnitude);
    }

    [Fact]
    public void CameraFollowsTurnsAndOrbits()
    {
        var pivot = KameraPivotu();
        var kamera = pivot.gameObject.AddComponent<KameraHareket0>();
        var joystick = pivot.gameObject.AddComponent<JoystickUI>();
        kamera.krktrObjesi = new GameObject().transform;
        kamera.krktrObjesi.position = new Vector3(3, 0, 4);
        joystick.sonuc = new Vector2(1, 0);
        Host.Frame(0.1f);
        // The pivot moves onto the character within the frame.
        Yakin(kamera.krktrObjesi.position, pivot.position);
        float aci = 13 * Mathf.Deg2Rad;
        Yakin(new Vector3(MathF.Sin(aci), 0, MathF.Cos(aci)), pivot.forward);
        joystick.sonuc = new Vector2(0, 1);
        Host.Frame(0.1f);
        var fark = Camera.main.transform.position - pivot.position;
        aci = 12 * Mathf.Deg2Rad;
        // The second frame orbits the offset (0, 2, -5) by 12° around the pivot's right, so its
        // height becomes 2cos + 5sin and its length stays √29.
        Assert.Equal(2 * MathF.Cos(aci) + 5 * MathF.Sin(aci), fark.y, 3);
        Assert.Equal(MathF.Sqrt(29), fark.magnitude, 3);
    }

    [Fact]
    public void SpinnerTurnsAroundUpAtItsSpeed()
    {
        var dondur = Kur<Dondur>();
        dondur.rotateSpeed = 90;
        Host.Run(1f);
        // Fifty frames of 0.02 s at 90°/s turn forward (0, 0, 1) a quarter turn to +x.
        Yakin(Vector3.right, dondur.transform.forward);
    }
}
