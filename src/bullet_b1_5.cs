/*
 * Pooled bullet that starts at half the base speed and slows by a fixed amount each frame. When
 * its speed reaches zero it picks a new random heading and speeds up again, so it drifts in steps.
 * It counts one graze near the player and returns to e4_bl_pool when it leaves the area, on a
 * clear, or after 900 frames.
 */
using UnityEngine.Pool;
using UnityEngine;

public class bullet_b1_5 : MonoBehaviour {
    public ObjectPool<GameObject> e4_bl_pool;    // 敵本体が追加する　親

    private float speed;
    private Vector2 move_delta;

    private int cnt = 0;
    private int graze_flag;

    // Start is called before the first frame update
    void Start()
    {
        graze_flag = 1;
        speed = GM.instance.e_bl_base_spd * 0.5f;
        move_delta = new Vector2(speed * Mathf.Cos(this.transform.rotation.eulerAngles.z * Mathf.PI / 180),
                                 speed * Mathf.Sin(this.transform.rotation.eulerAngles.z * Mathf.PI / 180));
    }

    // Update is called once per frame
    void Update()
    {
        cnt ++;
        // With a base speed of 1, speed falls from 0.5 by 0.006 per frame and first reaches zero
        // or below on the 84th frame. At that point it is restored and re-aimed.
        speed -= 0.006f;
        if (speed <= 0) {
            speed = GM.instance.e_bl_base_spd * 0.5f;
            // Random.Range with integer arguments excludes the upper bound, so the new angle is
            // 110 to 159 degrees.
            this.transform.eulerAngles = new Vector3(0, 0, Random.Range(110, 160));    // z回転
        }
        move_delta = new Vector2(speed * Mathf.Cos(this.transform.rotation.eulerAngles.z * Mathf.PI / 180),
                                 speed * Mathf.Sin(this.transform.rotation.eulerAngles.z * Mathf.PI / 180));
        transform.Translate(move_delta);
        graze_add();


        // Because cnt is incremented at the top of Update, the 900 limit is hit on the 900th frame
        // of a flight.
        if (this.transform.position.x > 900 || this.transform.position.x < -100 || this.transform.position.y > 900 || this.transform.position.y < -100
        || GM.instance.count < 180 || GM.instance.char_muteki_cnt > 0 || cnt >= 900 || GM.instance.result_flag != 0) {
            graze_flag = 1;
            cnt = 0;
            speed = GM.instance.e_bl_base_spd * 0.5f;
            e4_bl_pool.Release(this.gameObject);
        } 
        
    }
    void graze_add() {
        if ((this.transform.position.x-GM.instance.char_position.x)*(this.transform.position.x-GM.instance.char_position.x) + (this.transform.position.y-GM.instance.char_position.y)*(this.transform.position.y-GM.instance.char_position.y) <= 900 && graze_flag == 1) {
            GM.instance.graze++;
            graze_flag = 0;
        }
    }
}
