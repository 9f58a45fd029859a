/*
 * Pooled bullet that moves along its own z angle at 3 times the base speed under bl_pattern 23 and
 * 1.6 times otherwise. It counts one graze near the player and returns to e6_bl_pool when it
 * leaves the area or bullets are cleared.
 */
using UnityEngine.Pool;
using UnityEngine;

public class bullet_b1_3 : MonoBehaviour {
    private float speed;
    private int graze_flag;
    public ObjectPool<GameObject> e6_bl_pool;    // 敵本体が追加する　親
    private Vector2 move_delta;

    // Start is called before the first frame update
    void Start()
    {
        if (GM.instance.bl_pattern == 23) {
            speed = GM.instance.e_bl_base_spd*3f;
        }else {
            speed = GM.instance.e_bl_base_spd*1.6f;
        }
        
        graze_flag = 1;
    }

    // Update is called once per frame
    void Update()
    {
        // move_delta is built here rather than in Start, so each step uses the current rotation
        // and speed.
        move_delta = new Vector2(speed * Mathf.Cos(this.transform.rotation.eulerAngles.z * Mathf.PI / 180),
                                 speed * Mathf.Sin(this.transform.rotation.eulerAngles.z * Mathf.PI / 180));
        transform.Translate(move_delta);


        graze_add();

        if (this.transform.position.x > 900 || this.transform.position.x < -100 || this.transform.position.y > 900 || this.transform.position.y < -100
        || GM.instance.count < 180 || GM.instance.char_muteki_cnt > 0 || GM.instance.result_flag != 0) {
            // The speed is chosen again from the current pattern because Start does not rerun when
            // the pool reuses this object.
            if (GM.instance.bl_pattern == 23) {
                speed = GM.instance.e_bl_base_spd*3f;
            }else {
                speed = GM.instance.e_bl_base_spd*1.6f;
            }
            graze_flag = 1;
            e6_bl_pool.Release(this.gameObject);
        }
        
    }

    void graze_add() {
        if ((this.transform.position.x-GM.instance.char_position.x)*(this.transform.position.x-GM.instance.char_position.x) + (this.transform.position.y-GM.instance.char_position.y)*(this.transform.position.y-GM.instance.char_position.y) <= 900 && graze_flag == 1) {
            GM.instance.graze++;
            graze_flag = 0;
        }
    }
}
