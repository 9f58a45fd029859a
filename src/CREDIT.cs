using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Credits screen; X returns to the menu scene.
/// </summary>
public class CREDIT : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.X))
        {
            SceneManager.LoadScene("MENU");
        }
    }
}
