using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Keeps the music object alive only while scene 1 or 2 is active; in any other scene it is
/// destroyed.
/// </summary>
public class musicdestroy : MonoBehaviour {

    /// <summary>
    /// Checked every frame, so the object is removed the first frame after loading a scene outside
    /// builds 1 and 2.
    /// </summary>
    void Update()
    {
        if (SceneManager.GetActiveScene().buildIndex == 1)
        {
            DontDestroyOnLoad(gameObject);   
        }
        else if (SceneManager.GetActiveScene().buildIndex == 2)
        {
            DontDestroyOnLoad(gameObject);   
        }
        else
        {
            Destroy(gameObject);
        }
    }
}
