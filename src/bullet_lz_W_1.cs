/*
 * Mirror of the other warning marker for patterns 6, 18 and 29. It turns by +1° during the
 * pattern-6 sweep and by +0.25° while drifting down in pattern 18; in patterns 18 and 29 it then
 * instantiates sub_lz_2 at its position and rotation and destroys itself. Removal on leaving the
 * field or on reset is the same, and it plays a charge sound only in pattern 6.
 */
using UnityEngine;

public class bullet_lz_W_1 : MonoBehaviour
{
    public GameObject sub_lz_2;
    int cnt;
    int max;
    Vector3 rotate_1;
    public AudioClip lz_charge;
    AudioSource Asource;

    void Start()
    {
        Asource = GetComponent<AudioSource>();
        // cnt is not set here; it starts at the int default of 0.
        max = 0;
        if (GM.instance.bl_pattern == 6)
        {
            // Same HP rule as the beam scripts, giving a 90- or 105-frame +1° sweep from cnt 120.
            if ((GM.instance.enemyHP <= 7500 && GM.instance.enemyHP > 5000) || GM.instance.enemyHP <= 2500)
            {
                max = 105;
            }
            else
            {
                max = 90;
            }
            rotate_1.x = 0;
            rotate_1.y = 0;
            rotate_1.z = 1.0f;
        }
    }


    void Update()
    {
        if (transform.position.x > 700f || transform.position.x < 0f || transform.position.y > 720f || transform.position.y < 0f || GM.instance.count < 180 || GM.instance.char_muteki_cnt > 0 || GM.instance.result_flag != 0)
        {
            Destroy(gameObject);
        }
        if (GM.instance.count >= 180)
        {

            if (GM.instance.bl_pattern == 6)
            {
                if (cnt <= 180 && cnt % 45 == 0)
                {
                    Asource.PlayOneShot(lz_charge);
                }
                if (cnt >= 120 && cnt < 120 + max)
                {
                    gameObject.transform.Rotate(rotate_1);
                }
                if (cnt == 120 + max)
                {
                    Destroy(gameObject);
                }
            }
            else if (GM.instance.bl_pattern == 18)
            {
                transform.position = new Vector3(transform.position.x, transform.position.y - 0.8f, transform.position.z);
                gameObject.transform.Rotate(new Vector3(0, 0, 0.25f));
                if (cnt > 90)
                {
                    Instantiate(sub_lz_2, gameObject.transform.position, gameObject.transform.rotation);
                    Destroy(gameObject);
                }
            }
            else if (GM.instance.bl_pattern == 29)
            {
                // Pattern 29 has no drift or turn, so its beam appears at cnt 61 exactly where the
                // marker was placed.
                if (cnt > 60)
                {
                    Instantiate(sub_lz_2, gameObject.transform.position, gameObject.transform.rotation);
                    Destroy(gameObject);
                }

            }

        }
        cnt++;
    }
}
