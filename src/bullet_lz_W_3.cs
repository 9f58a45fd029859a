/*
 * Runs a pattern-18 beam on the same timeline as the -0.25° beam but turning by +0.25° a frame,
 * plus a wider pattern-29 beam with its own firing sound. Each destroys itself at the end of its
 * timeline or when result_flag is set.
 */
using UnityEngine;

public class bullet_lz_W_3 : MonoBehaviour
{
    int cnt;
    public AudioClip lz_shoot;
    AudioSource Asource;

    void Start()
    {
        Asource = GetComponent<AudioSource>();
        cnt = 0;
    }

    // Update is called once per frame
    void Update()
    {
        if (GM.instance.bl_pattern == 18)
        {
            if (cnt == 0)
            {//for sound effect
                Asource.PlayOneShot(lz_shoot);
            }
            // Width 1 to 20 over cnt 0–19, held, narrowed to 1 over cnt 430–449 and destroyed at
            // 450, drifting 0.8 down a frame throughout.
            if (cnt < 20)
            {
                gameObject.transform.localScale = new Vector3(cnt + 1, 70, 1);
            }
            else
            {
                gameObject.transform.localScale = new Vector3(20, 70, 1);
            }
            transform.position = new Vector3(transform.position.x, transform.position.y - 0.8f, transform.position.z);
            gameObject.transform.Rotate(new Vector3(0, 0, 0.25f));
            if (cnt >= 430 && cnt < 450)
            {
                gameObject.transform.localScale = new Vector3(20 - (cnt - 430), 70, 1);
            }
            if (cnt == 450)
            {
                cnt = 0;
                Destroy(gameObject);
            }
        }

        if (GM.instance.bl_pattern == 29)
        {
            if (cnt == 0)
            {//for sound effect
                Asource.PlayOneShot(lz_shoot);
            }
            // Pattern 29 steps by 6: width 0, 6 … 30 over cnt 0–5, held at 36, then 36 down to 6
            // over cnt 24–29, destroyed at 30.
            if (cnt < 6)
            {
                gameObject.transform.localScale = new Vector3(cnt * 6, 70, 1);
            }
            else
            {
                gameObject.transform.localScale = new Vector3(36, 70, 1);
            }
            if (cnt >= 24 && cnt < 30)
            {
                gameObject.transform.localScale = new Vector3(36 - (cnt - 24) * 6, 70, 1);
            }
            if (cnt == 30)
            {
                cnt = 0;
                Destroy(gameObject);
            }
        }

        if (GM.instance.result_flag != 0)
        {
            Destroy(gameObject);
        }
        cnt++;
    }
}
