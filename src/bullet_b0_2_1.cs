/*
 * Pooled bullet that moves along its own z angle, counts a single graze near the player, and
 * returns to e24_bl_pool when it leaves the area or on a global clear condition. Its speed is
 * recomputed from GM.instance.e_bl_base_spd every frame: 1.4 times under bl_pattern 26 and 1.6
 * times otherwise.
 */
using UnityEngine.Pool;
using UnityEngine;

public class bullet_b0_2_1 : MonoBehaviour {
    public ObjectPool<GameObject> e24_bl_pool;    // 敵本体が追加する　親

    private float speed;
    private Vector2 move_delta;
    private int graze_flag;

    // Start is called before the first frame update
    void Start()
    {
        graze_flag = 1;

        if (GM.instance.bl_pattern == 26) {
            speed = GM.instance.e_bl_base_spd*1.4f;
        }else {
            speed = GM.instance.e_bl_base_spd*1.6f;
        }

        move_delta = new Vector2(speed * Mathf.Cos(this.transform.rotation.eulerAngles.z * Mathf.PI / 180),
                                 speed * Mathf.Sin(this.transform.rotation.eulerAngles.z * Mathf.PI / 180));

    }

    // Update is called once per frame
    void Update()
    {
        // Because speed is recomputed here, a change to the base speed or the pattern takes effect
        // on bullets already in flight.
        if (GM.instance.bl_pattern == 26) {
            speed = GM.instance.e_bl_base_spd*1.4f;
        }else {
            speed = GM.instance.e_bl_base_spd*1.6f;
        }

        move_delta = new Vector2(speed * Mathf.Cos(this.transform.rotation.eulerAngles.z * Mathf.PI / 180),
                                 speed * Mathf.Sin(this.transform.rotation.eulerAngles.z * Mathf.PI / 180));
        transform.Translate(move_delta);

        graze_add();

        if (this.transform.position.x > 900 || this.transform.position.x < -100 || this.transform.position.y > 900 || this.transform.position.y < -100
        || GM.instance.count < 180 || GM.instance.char_muteki_cnt > 0 || GM.instance.result_flag != 0) {
            // Restores the speed for reuse, because Start does not run again when the pool hands
            // the object out.
            if (GM.instance.bl_pattern == 26) {
                speed = GM.instance.e_bl_base_spd*1.4f;
            }else {
                speed = GM.instance.e_bl_base_spd*1.6f;
            }
            // Resetting graze_flag lets the reused bullet be grazed again on its next flight.
            graze_flag = 1;
            e24_bl_pool.Release(this.gameObject);
        }
        
    }

    void graze_add() {
        if ((this.transform.position.x-GM.instance.char_position.x)*(this.transform.position.x-GM.instance.char_position.x) + (this.transform.position.y-GM.instance.char_position.y)*(this.transform.position.y-GM.instance.char_position.y) <= 900 && graze_flag == 1) {
            GM.instance.graze++;
            graze_flag = 0;
        }
    }
}
