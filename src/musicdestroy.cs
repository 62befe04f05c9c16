using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Keeps the music object alive only while scene 1 or 2 is active; in any other scene it is
/// destroyed.
/// </summary>
public class musicdestroy : MonoBehaviour {

    /// <summary>The music object kept from an earlier scene, if any.</summary>
    static musicdestroy calan;

    /// <summary>
    /// A copy that comes with a reload or revisit of scene 1 or 2 removes itself while an earlier
    /// music object is kept, so the music plays once.
    /// </summary>
    void Start()
    {
        if (calan)
            Destroy(gameObject);
        else
            calan = this;
    }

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
