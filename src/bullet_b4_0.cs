/*
 * Child bullet created by bullet_b1_1_1's pool, which also assigns e10_sub_bl_pool so the child
 * can return itself there. Under bl_pattern 15 its speed is zero, so it stays where it was placed
 * and is released after 31 frames. Otherwise it flies at 1.5 times the base speed along its own z
 * angle until it leaves the area or bullets are cleared. It counts one graze near the player.
 */
using UnityEngine.Pool;
using UnityEngine;

public class bullet_b4_0 : MonoBehaviour {
    private float speed;
    private Vector2 move_delta;

    public ObjectPool<GameObject> e10_sub_bl_pool;   // 子

    private int cnt;

    private int graze_flag;

    // Start is called before the first frame update
    void Start()
    {
        graze_flag = 1;
        // Pattern 25 and the default branch give the same 1.5 times speed, so only pattern 15
        // differs.
        if (GM.instance.bl_pattern == 15) {
            speed = GM.instance.e_bl_base_spd * 0.0f;
        } else if (GM.instance.bl_pattern == 25) {
            speed = GM.instance.e_bl_base_spd * 1.5f;
        } else {
            speed = GM.instance.e_bl_base_spd * 1.5f;
        }

        move_delta = new Vector2(speed * Mathf.Cos(this.transform.rotation.eulerAngles.z * Mathf.PI / 180),
                                 speed * Mathf.Sin(this.transform.rotation.eulerAngles.z * Mathf.PI / 180));
        
    }

    // Update is called once per frame
    void Update()
    {
        move_delta = new Vector2(speed * Mathf.Cos(this.transform.rotation.eulerAngles.z * Mathf.PI / 180),
                                 speed * Mathf.Sin(this.transform.rotation.eulerAngles.z * Mathf.PI / 180));
        transform.Translate(move_delta);
        graze_add();
        // cnt is increased before the checks, so on a flight starting from 0 the pattern 15
        // release below happens on the 31st frame.
        cnt ++;

        if (this.transform.position.x > 900 || this.transform.position.x < -100 || this.transform.position.y > 900 || this.transform.position.y < -100
        || GM.instance.count < 180 || GM.instance.char_muteki_cnt > 0 || GM.instance.result_flag != 0) {
            if (GM.instance.bl_pattern == 15) {
                speed = GM.instance.e_bl_base_spd * 0.0f;
            } else if (GM.instance.bl_pattern == 25) {
                speed = GM.instance.e_bl_base_spd * 1.5f;
            } else {
                speed = GM.instance.e_bl_base_spd * 1.5f;
            }
            cnt = 0;

            graze_flag = 1;
            e10_sub_bl_pool.Release(this.gameObject);
        } 

        // This second check runs after the area check and also resets speed, cnt and graze_flag,
        // because Start does not rerun for a pooled object.
        if (GM.instance.bl_pattern == 15 && cnt > 30) {
            speed = GM.instance.e_bl_base_spd * 0.0f;
            cnt = 0;
            graze_flag = 1;
            e10_sub_bl_pool.Release(this.gameObject);
        }   
    }
    void graze_add() {
        if ((this.transform.position.x-GM.instance.char_position.x)*(this.transform.position.x-GM.instance.char_position.x) + (this.transform.position.y-GM.instance.char_position.y)*(this.transform.position.y-GM.instance.char_position.y) <= 900 && graze_flag == 1) {
            GM.instance.graze++;
            graze_flag = 0;
        }
    }
}
