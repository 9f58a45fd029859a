/*
 * Runs a warning marker ahead of a laser. It plays charge sounds and, after a pattern-specific
 * delay, instantiates lz_main_1 or sub_lz_1 at its own position and rotation, then destroys
 * itself. In pattern 6 it spawns nothing and instead turns with the beam for the same HP-based
 * sweep length. Leaving the field, count below 180, character invulnerability or a result screen
 * remove it first.
 */
using UnityEngine;

public class bullet_lz_W : MonoBehaviour
{
    public GameObject sub_lz_1;
    public GameObject lz_main_1;
    int cnt;
    int max;
    Vector3 rotate_1;
    public AudioClip lz_charge;
    AudioSource Asource;

    void Start()
    {
        Asource = GetComponent<AudioSource>();
        cnt = 0;
        max = 0;
        if (GM.instance.bl_pattern == 6)
        {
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
            rotate_1.z = -1.0f;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Destroy takes effect only at the end of the frame, so the rest of Update still runs. The
        // count guard below keeps the pattern branches from firing before count 180.
        if (transform.position.x > 700f || transform.position.x < 0f || transform.position.y > 720f || transform.position.y < 0f || GM.instance.count < 180 || GM.instance.char_muteki_cnt > 0 || GM.instance.result_flag != 0)
        {
            Destroy(gameObject);
        }
        if (GM.instance.count >= 180)
        {
            if (GM.instance.bl_pattern == 3)
            {
                // Charge sound at cnt 0, 15 and 30; at cnt 61 the beam replaces the marker, the
                // same delay as pattern 12.
                if (cnt <= 30 && cnt % 15 == 0)
                {
                    Asource.PlayOneShot(lz_charge);
                }
                if (cnt > 60)
                {
                    Instantiate(lz_main_1, gameObject.transform.position, gameObject.transform.rotation);
                    Destroy(gameObject);
                }
            }
            else if (GM.instance.bl_pattern == 6)
            {
                // Charge sound every 45 frames through cnt 180, five plays. Rotation uses the same
                // window and -1° step as the pattern-6 beam, so the marker stays on it.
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
            else if (GM.instance.bl_pattern == 11)
            {
                if (cnt == 0)
                {
                    Asource.PlayOneShot(lz_charge);
                }
                // Pattern 11 charges for about half as long as patterns 3 and 12 and spawns its
                // beam at cnt 31.
                if (cnt > 30)
                {
                    Instantiate(lz_main_1, gameObject.transform.position, gameObject.transform.rotation);
                    Destroy(gameObject);
                }
            }
            else if (GM.instance.bl_pattern == 12)
            {
                if (cnt <= 30 && cnt % 15 == 0)
                {
                    Asource.PlayOneShot(lz_charge);
                }
                if (cnt > 60)
                {
                    Instantiate(lz_main_1, gameObject.transform.position, gameObject.transform.rotation);
                    Destroy(gameObject);
                }
            }

            else if (GM.instance.bl_pattern == 18)
            {
                // 92 moves of 0.8 down and -0.25° put the marker 73.6 lower and turned by 23° when
                // it spawns at cnt 91.
                transform.position = new Vector3(transform.position.x, transform.position.y - 0.8f, transform.position.z);
                gameObject.transform.Rotate(new Vector3(0, 0, -0.25f));
                if (cnt > 90)
                {
                    Instantiate(sub_lz_1, gameObject.transform.position, gameObject.transform.rotation);
                    Destroy(gameObject);
                }
            }

            else if (GM.instance.bl_pattern == 24)
            {
                // Pattern 24 spawns after a short warning, at cnt 21.
                if (cnt > 20)
                {
                    Instantiate(sub_lz_1, gameObject.transform.position, gameObject.transform.rotation);
                    Destroy(gameObject);
                }
            }
        }
        cnt++;
    }
}
