using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// On-screen joystick. The drag's distance from where it was pressed, over hareketAlaniYaricap,
/// gives sonuc, at most length 1; it goes back to zero on release. Example: a radius of 100 and a
/// drag of 50 pixels up gives (0, 0.5).
/// </summary>
public class JoystickUI : MonoBehaviour, IPointerDownHandler, IDragHandler, IPointerUpHandler
{

    public float hareketAlaniYaricap;
    public Vector2 sonuc;
    Vector2 basilanNokta;

    public void OnPointerDown(PointerEventData eventData)
    {
        basilanNokta = eventData.position;
    }

    public void OnDrag(PointerEventData eventData)
    {
        sonuc = Vector2.ClampMagnitude((eventData.position - basilanNokta) / hareketAlaniYaricap, 1f);
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        sonuc = Vector2.zero;
    }
}
