/*
 * Drives a pooled laser head. In bl_pattern 17 it first turns away from 45°, then steers using the
 * vector to the character, and takes a stationary sub segment from its own pool every frame to
 * leave a trail. In other patterns it drifts along a path that curves at a small random rate. It
 * grazes like the other bullets and returns itself to e11_bl_pool under the same off-field and
 * reset conditions.
 */
using UnityEngine;
using UnityEngine.Pool;

public class bullet_lz_1 : MonoBehaviour
{
    public GameObject sub_lz;

    int cnt;
    int ptn;
    float rotate_f;

    private float speed;
    private Vector2 move_delta;
    private Vector2 vangle;
    private int graze_flag;

    public ObjectPool<GameObject> e11_bl_pool;
    private ObjectPool<GameObject> e11_sub_bl_pool;

    void Start()
    {
        ptn = 0;
        graze_flag = 1;
        sub_lz = GameObject.Find("bl_laz_Y_sub");

        if (GM.instance.bl_pattern == 17)
        {
            speed = GM.instance.e_bl_base_spd * 1.8f; // instance the static class
        }
        else
        {
            speed = GM.instance.e_bl_base_spd * 1.2f;
        }

        // Each head owns a sub pool, built once in Start. The create lambda reads the
        // e11_sub_bl_pool field only when it runs, so the reference handed to each new segment is
        // already assigned. The arguments after the four callbacks turn on collection checks and
        // set a default capacity and maximum size of 1000.
        e11_sub_bl_pool = new ObjectPool<GameObject>(() =>
        {
            GameObject obj = Instantiate(sub_lz, GM.instance.char_position, GM.instance.e_bl_angle);
            bullet_lz_1_sub script = obj.AddComponent<bullet_lz_1_sub>();
            script.e11_sub_bl_pool = e11_sub_bl_pool;
            return obj;
        },
        target => target.SetActive(true),
        target => target.SetActive(false),
        target => Destroy(target),
        true,
        1000,
        1000
        );
    }

    // Update is called once per frame
    void Update()
    {
        if (GM.instance.bl_pattern == 17)
        {
            // Vector from this head to the character, used only during the cnt 61–139 window
            // below.
            vangle.x = -transform.position.x + GM.instance.char_position.x;
            vangle.y = -transform.position.y + GM.instance.char_position.y;
            if (cnt <= 60)
            {
                // ptn is chosen on the first pattern-17 frame from the starting angle. Below 45°
                // the head turns by -1.2° a frame and above 45° by +1.2°, through cnt 60. At
                // exactly 45° ptn stays 0 and the head does not turn.
                if (transform.eulerAngles.z < 45 && ptn == 0)
                {
                    ptn = 1;
                }
                if (transform.eulerAngles.z > 45 && ptn == 0)
                {
                    ptn = 2;
                }

                if (ptn == 1)
                {
                    transform.Rotate(new Vector3(0, 0, -1.2f));
                }
                if (ptn == 2)
                {
                    transform.Rotate(new Vector3(0, 0, 1.2f));
                }
            }

            if (cnt > 60 && cnt < 140)
            {
                transform.eulerAngles = new Vector3(0, 0, Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
            }
            // A segment is placed at the head every frame of pattern 17 with zero rotation. Since
            // each segment lives about 31 frames, roughly that many stand behind the head at once.
            GameObject makeobj = e11_sub_bl_pool.Get();
            makeobj.transform.position = this.gameObject.transform.position;
            makeobj.transform.eulerAngles = new Vector3(0, 0, 0);

        }
        else
        {
            if (cnt == 1)
            {
                // The turn rate is drawn once at cnt 1 and kept. A reused head also starts at cnt
                // 1, because cnt++ below runs after the release reset.
                rotate_f = Random.Range(-0.1f, 0.1f);
            }
            transform.Rotate(new Vector3(0, 0, rotate_f));
        }
        move_delta = new Vector2(speed * Mathf.Cos(transform.rotation.eulerAngles.z * Mathf.PI / 180), speed * Mathf.Sin(transform.rotation.eulerAngles.z * Mathf.PI / 180));
        transform.Translate(move_delta);

        graze_add();
        // ptn, rotate_f, cnt and graze_flag are reset here because Start does not run again when
        // the pool hands this object out.
        if (transform.position.x > 700f || transform.position.x < 0f || transform.position.y > 720f || transform.position.y < 0f || GM.instance.count < 180 || GM.instance.char_muteki_cnt > 0 || GM.instance.result_flag != 0)
        {
            if (GM.instance.bl_pattern == 17)
            {
                speed = GM.instance.e_bl_base_spd * 1.8f; // instance the static class
            }
            else
            {
                speed = GM.instance.e_bl_base_spd * 1.2f;
            }
            ptn = 0;
            rotate_f = 0;
            cnt = 0;
            graze_flag = 1;
            e11_bl_pool.Release(this.gameObject);
        }
        cnt++;
    }

    void graze_add()
    {
        if ((transform.position.x - GM.instance.char_position.x) * (transform.position.x - GM.instance.char_position.x) + (transform.position.y - GM.instance.char_position.y) * (transform.position.y - GM.instance.char_position.y) <= 30 * 30 && graze_flag == 1)
        {
            GM.instance.graze++;
            graze_flag = 0;
        }
    }
}
