/*
 * Holds a stationary trail segment in place and counts one graze within 30 units. It returns
 * itself to the head's sub pool once cnt passes 30 or result_flag is set; unlike the head, it
 * ignores the field bounds and count checks.
 */
using UnityEngine;
using UnityEngine.Pool;

public class bullet_lz_1_sub : MonoBehaviour
{
    int cnt;
    private int graze_flag;
    public ObjectPool<GameObject> e11_sub_bl_pool;

    void Start()
    {
        cnt = 0;
        graze_flag = 1;
    }

    // Update is called once per frame
    void Update()
    {

        graze_add();
        if (cnt > 30 || GM.instance.result_flag != 0)
        {
            cnt = 0;
            graze_flag = 1;
            e11_sub_bl_pool.Release(this.gameObject);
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
