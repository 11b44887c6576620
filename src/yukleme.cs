/*
 * A loading step that adjusts oyun_modu and then loads the stored scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class yukleme : MonoBehaviour
{
    public int bolum_sahne;

    void Start()
    {
        int mod = PlayerPrefs.GetInt("oyun_modu");
        if (mod == 1 || mod == 3 || mod == 5)
        {
            PlayerPrefs.SetInt("oyun_modu", mod + 1);
        }
        // For example, mode 3 becomes 4 and loads bolum_sahne, while mode 8 stores and loads scene
        // 10.
        PlayerPrefs.SetInt("Sahne", mod == 8 ? 10 : bolum_sahne);
        SceneManager.LoadScene(PlayerPrefs.GetInt("Sahne"));
    }
}
