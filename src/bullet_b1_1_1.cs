/*
 * Pooled carrier bullet that builds its own pool of child bullets from the scene object named
 * "b4_0" and emits children according to GM.instance.bl_pattern. Under pattern 15 it moves and
 * drops a child every sixth frame. Under pattern 25 it stays still, then after 60 frames bursts
 * into four children and returns itself to e10_bl_pool. The cnt frame counter drives both timings.
 */
using UnityEngine.Pool;
using UnityEngine;

public class bullet_b1_1_1 : MonoBehaviour {
    public GameObject sub_bullet; 
    public ObjectPool<GameObject> e10_bl_pool;    // 敵本体が追加する　親
    private ObjectPool<GameObject> e10_sub_bl_pool;   // 子

    private int rnd_num;

    private int cnt = 0;

    private float speed;
    private Vector2 move_delta;

    private int graze_flag;

    // Start is called before the first frame update
    void Start()
    {
        graze_flag = 1;

        speed = GM.instance.e_bl_base_spd * 1.2f;

        // GameObject.Find runs on every Start, so a "b4_0" object must exist in the scene. Each
        // carrier gets its own child pool holding up to 2000 entries.
        sub_bullet = GameObject.Find("b4_0");
        e10_sub_bl_pool = new ObjectPool<GameObject>(
            createFunc:      () => {
                var instance = Object.Instantiate(sub_bullet, GM.instance.char_position, GM.instance.e_bl_angle);
                // The lambda reads this.e10_sub_bl_pool only when Get creates a child. By then the
                // constructor has returned and the field holds the pool, so each child can release
                // itself into it.
                instance.AddComponent<bullet_b4_0>().e10_sub_bl_pool = this.e10_sub_bl_pool;
                return instance;
            },
            actionOnGet:    (target) => target.SetActive(true),
            actionOnRelease:(target) => target.SetActive(false),
            actionOnDestroy:(target) => Destroy(target),
            collectionCheck:    true,
            defaultCapacity: 2000,
            maxSize:         2000
        );
    }

    // Update is called once per frame
    void Update()
    {
        graze_add();

        if (GM.instance.bl_pattern == 15) {
            move_delta = new Vector2(speed * Mathf.Cos(this.transform.rotation.eulerAngles.z * Mathf.PI / 180),
                                     speed * Mathf.Sin(this.transform.rotation.eulerAngles.z * Mathf.PI / 180));
            transform.Translate(move_delta);        // 決められた方向へ進む
            // On a bullet's first flight cnt starts at 0, so a child drops on the first Update and
            // then at cnt 6, 12 and so on.
            if (cnt%6 == 0) {
                var cb = e10_sub_bl_pool.Get();
                cb.transform.position = this.gameObject.transform.position;
                cb.transform.eulerAngles = new Vector3(0, 0, 0);    // z回転

            }
        }

        if (GM.instance.bl_pattern == 25 && cnt >= 60) {
            rnd_num = Random.Range(0, 180);
            for (int i = 0; i < 4; i++) {
                // New children are instantiated with GM.instance.e_bl_angle, so it is set before
                // each Get. The explicit eulerAngles below covers children reused from the pool.
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0, 0, rnd_num + 180*i/4);
                var cb = e10_sub_bl_pool.Get();
                cb.transform.position = this.gameObject.transform.position;
                // The integer expression 180*i/4 gives offsets of 0, 45, 90 and 135. With rnd_num
                // 30, the four children head at 30, 75, 120 and 165 degrees.
                cb.transform.eulerAngles = new Vector3(0, 0, rnd_num + 180*i/4);    // z回転
            }
            cnt = 0;

            graze_flag = 1;
            e10_bl_pool.Release(this.gameObject);
        }

        else if (this.transform.position.x > 900 || this.transform.position.x < -100 || this.transform.position.y > 900 || this.transform.position.y < -100
        || GM.instance.count < 180 || GM.instance.char_muteki_cnt > 0 || GM.instance.result_flag != 0) {
            speed = GM.instance.e_bl_base_spd * 1.2f;
            cnt = 0;

            graze_flag = 1;
            e10_bl_pool.Release(this.gameObject);
        } 
        
        // This increment runs even after a release in the same Update, so a reused carrier resumes
        // counting from 1.
        cnt ++;
    }

    void graze_add() {
        if ((this.transform.position.x-GM.instance.char_position.x)*(this.transform.position.x-GM.instance.char_position.x) + (this.transform.position.y-GM.instance.char_position.y)*(this.transform.position.y-GM.instance.char_position.y) <= 900 && graze_flag == 1) {
            GM.instance.graze++;
            graze_flag = 0;
        }
    }
}
