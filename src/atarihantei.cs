/*
 * Handles enemy bullet hits on the player. When a collider tagged "enemy_bullet" enters while the
 * invincibility counter is zero, the hit costs two bombs if at least two remain. Otherwise it
 * costs one life and gives three bombs, or else it sets result_flag to 2. Pressing Escape also
 * sets result_flag to 2.
 */
using UnityEngine;

public class atarihantei : MonoBehaviour
{
    public AudioClip damaged;
    AudioSource damaged_s;

    Rigidbody2D rb2D;
    string e_bl_tag = "enemy_bullet";


    void OnTriggerEnter2D(Collider2D collision)
    {
        if(GM.instance.char_muteki_cnt == 0 && collision.tag == e_bl_tag)
        {
            if(GM.instance.char_bomb >= 2)
            {
                GM.instance.char_bomb -= 2;
                GM.instance.char_muteki_cnt++;
                GM.instance.char_bomb_cnt++;
            }
            else if(GM.instance.char_num >= 1)
            {
                GM.instance.char_num--;
                GM.instance.char_bomb += 3;
                GM.instance.char_muteki_cnt++;
                GM.instance.char_sleep++;
            }
            else
            {
                // The damage sound plays only while result_flag is still 0, so later hits stay
                // silent.
                if(GM.instance.result_flag == 0) damaged_s.PlayOneShot(damaged);
                GM.instance.result_flag = 2;
            }
        }
    }
    void OnTriggerStay2D(Collider2D collision)
    {
    }
    // Start is called before the first frame update
    void Start()
    {
        rb2D = GetComponent<Rigidbody2D>();
        // Cached here, so Start must run before the first hit.
        damaged_s = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            GM.instance.result_flag = 2;
        }
    }
}
