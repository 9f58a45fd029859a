/*
 * Pooled bullet that moves along its own z angle, with speed picked from bl_pattern: 1.8 times the
 * base under pattern 19, 1.6 times under 30, and 0.6 times otherwise. Under pattern 19 it drops to
 * 0.6 times the first time it comes within 100 units of the player. It counts one graze near the
 * player and returns to e8_bl_pool when it leaves the area or on a clear.
 */
using UnityEngine.Pool;
using UnityEngine;

public class bullet_b1_5_1 : MonoBehaviour {
    public ObjectPool<GameObject> e8_bl_pool;    // 敵本体が追加する　親

    private float speed;
    private Vector2 move_delta;
    /// <summary>
    /// This flag is true once the pattern 19 slowdown has happened on the current flight, so the
    /// slowdown is applied only once.
    /// </summary>
    private bool downspeed;
    private int graze_flag;

    // Start is called before the first frame update
    void Start()
    {
        if (GM.instance.bl_pattern == 19) {
            speed = GM.instance.e_bl_base_spd*1.8f;
        } else if (GM.instance.bl_pattern == 30) {
            speed = GM.instance.e_bl_base_spd*1.6f;
        } else {
            speed = GM.instance.e_bl_base_spd*0.6f;
        }

        move_delta = new Vector2(speed * Mathf.Cos(this.transform.rotation.eulerAngles.z * Mathf.PI / 180),
                                 speed * Mathf.Sin(this.transform.rotation.eulerAngles.z * Mathf.PI / 180));
        graze_flag = 1;
    }

    // Update is called once per frame
    void Update()
    {

        // 10000 is 100 squared. For example, an offset of (60, 80) gives 3600 + 6400 = 10000 and
        // triggers the slowdown, while the graze radius is only 30.
        if (GM.instance.bl_pattern == 19 && (this.transform.position.x-GM.instance.char_position.x)*(this.transform.position.x-GM.instance.char_position.x) + (this.transform.position.y-GM.instance.char_position.y)*(this.transform.position.y-GM.instance.char_position.y) <= 10000 && !downspeed) {
            speed = GM.instance.e_bl_base_spd*0.6f;
            downspeed = true;
        }

        move_delta = new Vector2(speed * Mathf.Cos(this.transform.rotation.eulerAngles.z * Mathf.PI / 180),
                                 speed * Mathf.Sin(this.transform.rotation.eulerAngles.z * Mathf.PI / 180));
        transform.Translate(move_delta);
        graze_add();

        if (this.transform.position.x > 900 || this.transform.position.x < -100 || this.transform.position.y > 900 || this.transform.position.y < -100
        || GM.instance.count < 180 || GM.instance.char_muteki_cnt > 0 || GM.instance.result_flag != 0) {
            graze_flag = 1;
            // Both downspeed and the starting speed must be restored here, because Start does not
            // run again when the pool reuses the object.
            downspeed = false;
            if (GM.instance.bl_pattern == 19) {
                speed = GM.instance.e_bl_base_spd*1.8f;
            } else if (GM.instance.bl_pattern == 30) {
                speed = GM.instance.e_bl_base_spd*1.6f;
            } else {
                speed = GM.instance.e_bl_base_spd*0.6f;
            }
            e8_bl_pool.Release(this.gameObject);
        }
        
    }

    void graze_add() {
        if ((this.transform.position.x-GM.instance.char_position.x)*(this.transform.position.x-GM.instance.char_position.x) + (this.transform.position.y-GM.instance.char_position.y)*(this.transform.position.y-GM.instance.char_position.y) <= 900 && graze_flag == 1) {
            GM.instance.graze++;
            graze_flag = 0;
        }
    }
}
