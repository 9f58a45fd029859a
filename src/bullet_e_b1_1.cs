/*
 * Moves a pooled enemy bullet each frame at a speed picked from GM.instance.bl_pattern, rebuilding
 * move_delta from its current z angle and passing it to Translate. It counts one graze the first
 * time it comes within 30 units of the character. It hands itself back to e1_bl_pool when it
 * leaves the 0–700 by 0–720 field or GM signals a reset. Unity runs Start only once per object, so
 * the release block resets speed, cnt and graze_flag for the pool's next Get.
 */
using UnityEngine;
using UnityEngine.Pool;

public class bullet_e_b1_1 : MonoBehaviour
{
    private float speed;
    private Vector2 move_delta;

    /// <summary>
    /// Set by whoever creates the bullet; Update releases into it, so it has to be assigned before
    /// the bullet can leave the field.
    /// </summary>
    public ObjectPool<GameObject> e1_bl_pool;
    private int graze_flag;
    private int cnt;

    void Start()
    {
        if (GM.instance.bl_pattern == 19 || GM.instance.bl_pattern == 20)// instance the static class
        {
            speed = GM.instance.e_bl_base_spd * 1.8f;
        }
        else if (GM.instance.bl_pattern == 22 && cnt == 0)
        {
            // cnt is still 0 here, so the pattern 22 speed ramps with GM count and wraps every 720
            // counts: count 420 gives (240 % 720) / 120 + 0.01 = 2.01.
            speed = 0.01f + (GM.instance.count - 180) % 720 / 120.0f;
        }
        else if (GM.instance.bl_pattern == 26)
        {
            speed = GM.instance.e_bl_base_spd * 1.4f;
        }
        else
        {
            speed = GM.instance.e_bl_base_spd * 1.4f;
        }
        move_delta = new Vector2(speed * Mathf.Cos(transform.rotation.eulerAngles.z * Mathf.PI / 180), speed * Mathf.Sin(transform.rotation.eulerAngles.z * Mathf.PI / 180));
        graze_flag = 1;

    }

    // Update is called once per frame
    void Update()
    {
        if (GM.instance.bl_pattern == 22)
        {
            // On the first Update cnt is 0, so this replaces the Start value with a /100 ramp
            // (count 420 gives 2.41); later frames keep that speed.
            if (cnt == 0)
            {
                speed = 0.01f + (GM.instance.count - 180) % 720 / 100.0f;
            }
            move_delta = new Vector2(speed * Mathf.Cos(transform.rotation.eulerAngles.z * Mathf.PI / 180), speed * Mathf.Sin(transform.rotation.eulerAngles.z * Mathf.PI / 180));
            transform.Translate(move_delta);
        }
        else
        {
            move_delta = new Vector2(speed * Mathf.Cos(transform.rotation.eulerAngles.z * Mathf.PI / 180), speed * Mathf.Sin(transform.rotation.eulerAngles.z * Mathf.PI / 180));
            transform.Translate(move_delta);
        }

        cnt++;
        graze_add();
        // Released when off the field, before count 180, while char_muteki_cnt is positive, or
        // once result_flag is set. Speed is recomputed here because a reused bullet does not run
        // Start again.
        if (transform.position.x > 700f || transform.position.x < 0f || transform.position.y > 720f || transform.position.y < 0f || GM.instance.count < 180 || GM.instance.char_muteki_cnt > 0 || GM.instance.result_flag != 0)
        {
            if (GM.instance.bl_pattern == 19 || GM.instance.bl_pattern == 20)// instance the static class
            {
                speed = GM.instance.e_bl_base_spd * 1.8f;
            }
            else if (GM.instance.bl_pattern == 26)
            {
                speed = GM.instance.e_bl_base_spd * 1.4f;
            }
            else
            {
                speed = GM.instance.e_bl_base_spd * 1.4f;
            }
            cnt = 0;
            graze_flag = 1;
            e1_bl_pool.Release(this.gameObject);
        }
    }

    void graze_add()
    {
        // Compares squared distance against 30 squared to avoid a square root: dx 18, dy 24 gives
        // 324 + 576 = 900, exactly at the limit, so it counts. graze_flag limits this to one graze
        // per life.
        if ((transform.position.x - GM.instance.char_position.x) * (transform.position.x - GM.instance.char_position.x) + (transform.position.y - GM.instance.char_position.y) * (transform.position.y - GM.instance.char_position.y) <= 30 * 30 && graze_flag == 1)
        {
            GM.instance.graze++;
            graze_flag = 0;
        }
    }
}
