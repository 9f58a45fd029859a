/*
 * Beam for the pattern-6 sweep that turns by +1° a frame, mirroring the -1° beam with the same
 * HP-based sweep length and the same widen, narrow and destroy timeline. In patterns 11 and 12 it
 * plays one firing sound, widens from 1 to 60 over 60 frames and holds. No end time is set for
 * those two patterns, so the result_flag check is this script's only exit for them.
 */
using UnityEngine;

public class bullet_lz_B2 : MonoBehaviour
{

    int cnt;
    int max;
    Vector3 rotate_1;
    public AudioClip lz_shoot;
    AudioSource Asource;

    void Start()
    {
        Asource = GetComponent<AudioSource>();
        cnt = 0;
        max = 0;
        if (GM.instance.bl_pattern == 6)
        {
            // HP in (5000, 7500] or at most 2500 gives 105 frames of sweep, otherwise 90. This
            // matches the -1° scripts, so paired beams stay symmetric.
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

    // Update is called once per frame
    void Update()
    {

        if (GM.instance.bl_pattern == 6)
        {
            if (cnt <= 180 && cnt % 30 == 0)
            {//for sound effect
                Asource.PlayOneShot(lz_shoot);
            }
            if (cnt < 60)
            {
                gameObject.transform.localScale = new Vector3(cnt + 1, 90, 1);
            }
            else
            {
                gameObject.transform.localScale = new Vector3(60, 90, 1);
            }
            if (cnt >= 120 && cnt < 120 + max)
            {
                gameObject.transform.Rotate(rotate_1);
            }
            if (cnt >= 110 + max && cnt < 120 + max)
            {
                // Narrows over the last 10 sweep frames: with max 105, cnt 215 gives 60 and cnt
                // 224 gives 6, and destruction follows at cnt 225.
                gameObject.transform.localScale = new Vector3(60 - 6 * (cnt - 110 - max), 90, 1);
            }
            if (cnt == 120 + max)
            {
                Destroy(gameObject);
            }
        }
        if (GM.instance.bl_pattern == 11)
        {
            if (cnt == 0)
            {//for sound effect
                Asource.PlayOneShot(lz_shoot);
            }
            if (cnt < 60)
            {
                gameObject.transform.localScale = new Vector3(cnt + 1, 90, 1);
            }
            else
            {
                gameObject.transform.localScale = new Vector3(60, 90, 1);
            }
        }
        if (GM.instance.bl_pattern == 12)
        {
            if (cnt == 0)
            {//for sound effect
                Asource.PlayOneShot(lz_shoot);
            }
            if (cnt < 60)
            {
                gameObject.transform.localScale = new Vector3(cnt + 1, 90, 1);
            }
            else
            {
                gameObject.transform.localScale = new Vector3(60, 90, 1);
            }
        }
        if (GM.instance.result_flag != 0)
        {
            Destroy(gameObject);
        }
        cnt++;
    }
}
