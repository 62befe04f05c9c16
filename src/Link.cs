/*
 * Public parameterless methods that UI button events can call, each opening one fixed page with
 * Application.OpenURL: two app store listings and two social-media profiles.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Link : MonoBehaviour
{
    public void BMsec()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.basicmaze");
    }

    public void PremiumLink()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.mazepremium");
    }

    public void FaceLink()
    {
        Application.OpenURL("https://m.facebook.com/example.profile");
    }

    public void instaLink()
    {
        Application.OpenURL("https://www.instagram.com/example.profile/");
    }
}
