/*
 * Pooled bullet that moves along its own z angle and, under bl_pattern 16, turns by +0.7 degrees
 * per frame for a window of frames. It counts one graze near the player and returns to
 * e7_1_bl_pool when it leaves the area or on a clear. Its speed is 1.2 times the base under
 * pattern 16 and 2.4 times otherwise.
 */
using UnityEngine.Pool;
using UnityEngine;

public class bullet_b1_4 : MonoBehaviour {

    public ObjectPool<GameObject> e7_1_bl_pool;    // 敵本体が追加する　親

    private float speed;
    private Vector2 move_delta;
    private int cnt;

    private int graze_flag;

    // Start is called before the first frame update
    void Start()
    {
        if (GM.instance.bl_pattern == 16) {
            speed = GM.instance.e_bl_base_spd*1.2f;
        }else {
            speed = GM.instance.e_bl_base_spd*2.4f;
        }
        graze_flag = 1;
    }

    // Update is called once per frame
    void Update()
    {
        // Turning runs while cnt is 31 to 150, which is 120 frames, for a total bend of 84
        // degrees.
        if (GM.instance.bl_pattern == 16 && cnt > 30 && cnt <= 150) {
            this.transform.Rotate(0, 0, 0.7f);
        }
        move_delta = new Vector2(speed * Mathf.Cos(this.transform.rotation.eulerAngles.z * Mathf.PI / 180),
                                 speed * Mathf.Sin(this.transform.rotation.eulerAngles.z * Mathf.PI / 180));
        transform.Translate(move_delta);
        graze_add();

        if (this.transform.position.x > 900 || this.transform.position.x < -100 || this.transform.position.y > 900 || this.transform.position.y < -100
        || GM.instance.count < 180 || GM.instance.char_muteki_cnt > 0 || GM.instance.result_flag != 0) {
            // Start is not rerun on reuse, so speed, cnt and graze_flag are restored before the
            // object goes back to the pool.
            if (GM.instance.bl_pattern == 16) {
                speed = GM.instance.e_bl_base_spd*1.2f;
            }else {
                speed = GM.instance.e_bl_base_spd*2.4f;
            }
            cnt = 0;
            graze_flag = 1;
            e7_1_bl_pool.Release(this.gameObject);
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
