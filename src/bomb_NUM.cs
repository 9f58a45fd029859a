/*
 * Shows the value of GM.instance.char_bomb as a row of stars after a fixed label. It writes to the
 * Text component on the same object and rebuilds the string every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class bomb_NUM : MonoBehaviour {
    private Text bomb_num;

    // Start is called before the first frame update
    void Start()
    {
        // The Text is looked up once here, and Update relies on it being present on this object.
        bomb_num = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        // Values 1 to 6 show that many stars, while zero, negative numbers and anything above 6
        // fall to the default and show the label alone.
        switch (GM.instance.char_bomb) {
            case 1:
                bomb_num.text = "BOMB   ★";
                break;
            case 2:
                bomb_num.text = "BOMB   ★★";
                break;
            case 3:
                bomb_num.text = "BOMB   ★★★";
                break;
            case 4:
                bomb_num.text = "BOMB   ★★★★";
                break;
            case 5:
                bomb_num.text = "BOMB   ★★★★★";
                break;
            case 6:
                bomb_num.text = "BOMB   ★★★★★★";
                break;
            default:
                bomb_num.text = "BOMB   ";
                break;
        }
    }
}
