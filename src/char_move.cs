/*
 * Turns arrow-key input into the player's Rigidbody2D velocity each frame. It publishes the
 * resulting position to GM.instance.char_position, which the bullet scripts read for grazing and
 * aiming.
 */
using UnityEngine;

public class char_move : MonoBehaviour
{
    public float speed = 238f;
    private Rigidbody2D rb2d;

    // Use this for initialization
    void Start()
    {
        rb2d = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        float x = 0;
        float y = 0;

        // Each axis moves only when exactly one of its two keys is held, so pressing both leaves
        // it at 0.
        if (Input.GetKey(KeyCode.RightArrow) && !Input.GetKey(KeyCode.LeftArrow))
        {
            x = speed;
        }
        if (Input.GetKey(KeyCode.LeftArrow) && !Input.GetKey(KeyCode.RightArrow))
        {
            x = -speed;
        }
        if (Input.GetKey(KeyCode.UpArrow) && !Input.GetKey(KeyCode.DownArrow))
        {
            y = speed;
        }
        if (Input.GetKey(KeyCode.DownArrow) && !Input.GetKey(KeyCode.UpArrow))
        {
            y = -speed;
        }
        // Left Shift halves speed. Dividing diagonals by 1.414 keeps overall speed near speed: 238
        // becomes about 168.3 per axis, and 119 with Shift becomes about 84.2.
        if (Input.GetKey(KeyCode.LeftShift))
        {
            x /= 2;
            y /= 2;
        }
        if (x != 0 && y != 0)
        {
            x /= 1.414f;
            y /= 1.414f;
        }
        // While char_sleep is positive the position is pinned to (395, 150) every frame, though
        // the input velocity is still applied.
        if (GM.instance.char_sleep > 0)
        {
            transform.position = new Vector2(395, 150f);
        }
        // Result state 2 zeroes velocity as well as pinning the position.
        if (GM.instance.result_flag == 2)
        {
            x = 0;
            y = 0;
            transform.position = new Vector2(395, 150f);
        }

        rb2d.velocity = new Vector2(x, y);
        GM.instance.char_position = new Vector2(transform.position.x, transform.position.y);
    }
}
