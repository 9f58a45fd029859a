/*
 * Animates a narrow beam (localScale.y 70) for patterns 18, 24 and 29 on a cnt frame clock: it
 * widens, holds at 20, narrows and destroys itself. It plays one firing sound in patterns 18 and
 * 24. In pattern 18 it keeps the same 0.8 downward drift and -0.25° turn as the -0.25° warning
 * marker.
 */
using UnityEngine;

public class bullet_lz_W_2 : MonoBehaviour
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
            // Pattern 18 width runs 1 to 20 over cnt 0–19 and holds until cnt 429. Then 20 - (cnt
            // - 430) narrows it to 1 at cnt 449, so the beam lasts 450 frames while drifting.
            if (cnt < 20)
            {
                gameObject.transform.localScale = new Vector3(cnt + 1, 70, 1);
            }
            else
            {
                gameObject.transform.localScale = new Vector3(20, 70, 1);
            }
            transform.position = new Vector3(transform.position.x, transform.position.y - 0.8f, transform.position.z);
            gameObject.transform.Rotate(new Vector3(0, 0, -0.25f));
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
        if (GM.instance.bl_pattern == 24)
        {
            if (cnt == 0)
            {//for sound effect
                Asource.PlayOneShot(lz_shoot);
            }
            // Pattern 24 steps by 2: width 2, 4 … 20 over cnt 0–9, held to cnt 19, then 20 down to
            // 2 over cnt 20–29, destroyed at 30.
            if (cnt < 10)
            {
                gameObject.transform.localScale = new Vector3(cnt * 2 + 2, 70, 1);
            }
            else
            {
                gameObject.transform.localScale = new Vector3(20, 70, 1);
            }
            if (cnt >= 20 && cnt < 30)
            {
                gameObject.transform.localScale = new Vector3(20 - (cnt - 20) * 2, 70, 1);
            }
            if (cnt == 30)
            {
                cnt = 0;
                Destroy(gameObject);
            }
        }

        if (GM.instance.bl_pattern == 29)
        {
            // Pattern 29 has no sound and a 15-frame life: width 0, 5, 10, 15, then 20, narrowing
            // 20, 15, 10, 5 over cnt 11–14.
            if (cnt < 4)
            {
                gameObject.transform.localScale = new Vector3(cnt * 5, 70, 1);
            }
            else
            {
                gameObject.transform.localScale = new Vector3(20, 70, 1);
            }
            if (cnt >= 11 && cnt < 15)
            {
                gameObject.transform.localScale = new Vector3(20 - (cnt - 11) * 5, 70, 1);
            }
            if (cnt == 15)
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
