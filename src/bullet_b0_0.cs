/*
 * Pooled enemy bullet that moves a fixed step each frame along its own z angle and counts one
 * graze when it comes near the player position. It returns itself to e5_bl_pool when it leaves the
 * play area or a global condition clears bullets. Its speed depends on GM.instance.bl_pattern, and
 * under pattern 15 it keeps turning. The owning enemy must assign e5_bl_pool before the first
 * Update, since Release is called on it.
 */
using UnityEngine.Pool;
using UnityEngine;

public class bullet_b0_0 : MonoBehaviour {
    public ObjectPool<GameObject> e5_bl_pool;    // 敵本体が追加する　親

    private float speed;
    private Vector2 move_delta;
    private int graze_flag;

    // Start is called before the first frame update
    void Start()
    {
        graze_flag = 1;

        // Pattern 20 and the default branch give the same 1.6 times speed, so only pattern 15
        // differs.
        if (GM.instance.bl_pattern == 15) {
            speed = GM.instance.e_bl_base_spd*1.2f;
        } else if (GM.instance.bl_pattern == 20) {
            speed = GM.instance.e_bl_base_spd*1.6f;
        }else {
            speed = GM.instance.e_bl_base_spd*1.6f;
        }

        move_delta = new Vector2(speed * Mathf.Cos(this.transform.rotation.eulerAngles.z * Mathf.PI / 180),
                                 speed * Mathf.Sin(this.transform.rotation.eulerAngles.z * Mathf.PI / 180));
    }

    // Update is called once per frame
    void Update()
    {
        if (GM.instance.bl_pattern == 15) {
            // The turn rate is sin(count mod 360, in degrees) divided by 2, so it swings between
            // -0.5 and +0.5 degrees per frame over a 360-count cycle. For example, at count%360 =
            // 90 the bullet turns the full 0.5 degrees.
            this.transform.Rotate(0, 0, Mathf.Sin(GM.instance.count%360 * Mathf.PI/180)/2);
            move_delta = new Vector2(speed * Mathf.Cos(this.transform.rotation.eulerAngles.z * Mathf.PI / 180),
                                     speed * Mathf.Sin(this.transform.rotation.eulerAngles.z * Mathf.PI / 180));
            transform.Translate(move_delta);
        }else {
            move_delta = new Vector2(speed * Mathf.Cos(this.transform.rotation.eulerAngles.z * Mathf.PI / 180),
                                     speed * Mathf.Sin(this.transform.rotation.eulerAngles.z * Mathf.PI / 180));
            transform.Translate(move_delta);
        }

        graze_add();

        // Bullets are released when they go beyond -100 to 900 on either axis, during the first
        // 180 counts, while char_muteki_cnt is positive, or once result_flag is nonzero.
        if (this.transform.position.x > 900 || this.transform.position.x < -100 || this.transform.position.y > 900 || this.transform.position.y < -100
        || GM.instance.count < 180 || GM.instance.char_muteki_cnt > 0 || GM.instance.result_flag != 0) {
            // Start runs only once per component and not on each pool Get, so speed and graze_flag
            // are restored by hand before every Release.
            if (GM.instance.bl_pattern == 15) {
                speed = GM.instance.e_bl_base_spd*1.2f;
            } else if (GM.instance.bl_pattern == 20) {
                speed = GM.instance.e_bl_base_spd*1.6f;
            }else {
                speed = GM.instance.e_bl_base_spd*1.6f;
            }
            graze_flag = 1;
            e5_bl_pool.Release(this.gameObject);
        }
        
    }

    void graze_add() {
        // The squared distance is compared with 900, so a graze counts within 30 units. An offset
        // of (18, 24) gives 324 + 576 = 900 and just counts, and graze_flag then blocks a second
        // count on the same flight.
        if ((this.transform.position.x-GM.instance.char_position.x)*(this.transform.position.x-GM.instance.char_position.x) + (this.transform.position.y-GM.instance.char_position.y)*(this.transform.position.y-GM.instance.char_position.y) <= 900 && graze_flag == 1) {
            GM.instance.graze++;
            graze_flag = 0;
        }
    }
}
