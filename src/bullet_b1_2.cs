/*
 * Pooled bullet that moves at 0.8 times the base speed along its own z angle and counts one graze
 * within 30 units of the player. It returns to e2_sub_bl_pool when it leaves the -100 to 900 box
 * or bullets are cleared.
 */
using UnityEngine.Pool;
using UnityEngine;

public class bullet_b1_2 : MonoBehaviour {
    public ObjectPool<GameObject> e2_sub_bl_pool;    // 敵本体が追加する　親

    private float speed;
    private Vector2 move_delta;

    private int graze_flag;

    // Start is called before the first frame update
    void Start()
    {
        graze_flag = 1;
        // Speed is set only here and nothing in the class changes it afterwards.
        speed = GM.instance.e_bl_base_spd * 0.8f;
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


        if (this.transform.position.x > 900 || this.transform.position.x < -100 || this.transform.position.y > 900 || this.transform.position.y < -100
        || GM.instance.count < 180 || GM.instance.char_muteki_cnt > 0 || GM.instance.result_flag != 0) {
            // Resetting graze_flag lets the next flight count a graze again, since Start does not
            // rerun on reuse.
            graze_flag = 1;
            e2_sub_bl_pool.Release(this.gameObject);
        } 
        
    }
    void graze_add() {
        if ((this.transform.position.x-GM.instance.char_position.x)*(this.transform.position.x-GM.instance.char_position.x) + (this.transform.position.y-GM.instance.char_position.y)*(this.transform.position.y-GM.instance.char_position.y) <= 900 && graze_flag == 1) {
            GM.instance.graze++;
            graze_flag = 0;
        }
    }
}
