/*
 * Pooled bullet that starts at rest and accelerates along its own z angle, with the acceleration
 * curve picked by bl_pattern. It counts one graze near the player and returns to e3_bl_pool when
 * it leaves the area or on a clear. Speed and cnt are zeroed on release, so each flight begins
 * from rest.
 */
using UnityEngine.Pool;
using UnityEngine;

public class bullet_b4_4 : MonoBehaviour {
    public ObjectPool<GameObject> e3_bl_pool;    // 敵本体が追加する　親

    public float speed;
    private Vector2 move_delta;

    public int cnt = 0;

    private int graze_flag;
    // Start is called before the first frame update
    void Start()
    {
        speed = 0;
        graze_flag = 1;
    }

    // Update is called once per frame
    void Update()
    {
        // Pattern 5 adds 1% of the base speed per frame and caps at 1.5 times, which it reaches
        // after 150 frames.
        if (GM.instance.bl_pattern == 5) {
            speed += GM.instance.e_bl_base_spd * 0.01f;
            if (speed >= GM.instance.e_bl_base_spd * 1.5f) {
                speed = GM.instance.e_bl_base_spd * 1.5f;
            }
        } else if (GM.instance.bl_pattern == 14) {
            // Pattern 14 first climbs to 0.9 times over 90 frames. It then adds 5% per frame and
            // reaches the 4 times cap after 62 more frames.
            if (cnt < 90) {
                speed += GM.instance.e_bl_base_spd * 0.01f;
                if (speed >= GM.instance.e_bl_base_spd * 0.9f) {
                    speed = GM.instance.e_bl_base_spd * 0.9f;
                }
            } else {
                speed += GM.instance.e_bl_base_spd * 0.05f;
                if (speed >= GM.instance.e_bl_base_spd * 4f) {
                    speed = GM.instance.e_bl_base_spd * 4f;
                }
            }
        }else if (GM.instance.bl_pattern == 18) {
            // Pattern 18 accelerates without a cap for 240 frames and ends at 0.24 times the base.
            // Pattern 27 does the same at double the rate and ends at 0.48 times. No branch here
            // changes speed for any other pattern.
            if (cnt  < 240) {
                speed += GM.instance.e_bl_base_spd * 0.001f;
            }
        }else if (GM.instance.bl_pattern == 27) {
            if (cnt  < 240) {
                speed += GM.instance.e_bl_base_spd * 0.002f;
            }
        }

        move_delta = new Vector2(speed * Mathf.Cos(this.transform.rotation.eulerAngles.z * Mathf.PI / 180),
                                 speed * Mathf.Sin(this.transform.rotation.eulerAngles.z * Mathf.PI / 180));
        transform.Translate(move_delta);
        graze_add();

        if (this.transform.position.x > 900 || this.transform.position.x < -100 || this.transform.position.y > 900 || this.transform.position.y < -100
        || GM.instance.count < 180 || GM.instance.char_muteki_cnt > 0 || GM.instance.result_flag != 0) {
            // Zeroing speed matters because Start does not rerun on reuse, and a reused bullet
            // would otherwise keep its old speed.
            cnt = 0;
            speed = 0;
            graze_flag = 1;
            move_delta = new Vector2(0, 0);
            e3_bl_pool.Release(this.gameObject);
        } 

        cnt ++;
    }
    void graze_add() {
        if ((this.transform.position.x-GM.instance.char_position.x)*(this.transform.position.x-GM.instance.char_position.x) + (this.transform.position.y-GM.instance.char_position.y)*(this.transform.position.y-GM.instance.char_position.y) <= 900 && graze_flag == 1) {
            GM.instance.graze++;
            graze_flag = 0;
        }
    }
}
