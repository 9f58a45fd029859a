/*
 * Pooled bullet that moves at 0.4 times the base speed along its own z angle. It counts one graze
 * near the player and returns to e17_sub2_bl_pool when it leaves its area or bullets are cleared.
 */
using UnityEngine.Pool;
using UnityEngine;

public class bullet_b1_0 : MonoBehaviour {
    private float speed;
    private Vector2 move_delta;

    public ObjectPool<GameObject> e17_sub2_bl_pool;    // 敵本体が追加する　親

    private int graze_flag;

    // Start is called before the first frame update
    void Start()
    {
        speed = GM.instance.e_bl_base_spd * 0.4f;
        move_delta = new Vector2(speed * Mathf.Cos(this.transform.rotation.eulerAngles.z * Mathf.PI / 180),
                                 speed * Mathf.Sin(this.transform.rotation.eulerAngles.z * Mathf.PI / 180));

        graze_flag = 1;
    }

    // Update is called once per frame
    void Update()
    {
        move_delta = new Vector2(speed * Mathf.Cos(this.transform.rotation.eulerAngles.z * Mathf.PI / 180),
                                 speed * Mathf.Sin(this.transform.rotation.eulerAngles.z * Mathf.PI / 180));
        transform.Translate(move_delta);        // 決められた方向へ進む
        graze_add();

        // This bullet uses a tighter box than the others, 0 to 700 in x and 0 to 720 in y, so it
        // is recycled as soon as it crosses those edges.
        if (this.transform.position.x > 700 || this.transform.position.x < 0 || this.transform.position.y > 720 || this.transform.position.y < 0
        || GM.instance.count < 180 || GM.instance.char_muteki_cnt > 0 || GM.instance.result_flag != 0) {
            // Start does not rerun when the pool reuses the object, so speed and graze_flag are
            // restored here.
            speed = GM.instance.e_bl_base_spd * 0.4f;
            graze_flag = 1;
            e17_sub2_bl_pool.Release(this.gameObject);
        }
        
    }

    void graze_add() {
        if ((this.transform.position.x-GM.instance.char_position.x)*(this.transform.position.x-GM.instance.char_position.x) + (this.transform.position.y-GM.instance.char_position.y)*(this.transform.position.y-GM.instance.char_position.y) <= 900 && graze_flag == 1) {
            GM.instance.graze++;
            graze_flag = 0;
        }
    }
}
