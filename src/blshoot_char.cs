/*
 * Fires player bullets from a pool and handles the bomb key. While result_flag is 0 and Z is held,
 * every tenth frame takes five pooled bullets, places them here and fans them out. Each new bullet
 * gets a bullet_char holding the pool so it can return itself.
 */
using UnityEngine;
using UnityEngine.Pool;

public class blshoot_char : MonoBehaviour
{
    public GameObject ch_bullet;
    public ObjectPool<GameObject> ch_bl_pool;
    int count;

    // Start is called before the first frame update
    void Start()
    {
        // Collection check on, with default capacity and max size both 500.
        ch_bl_pool = new ObjectPool<GameObject>(create_ch_bl, take_ch_bl, return_ch_bl, destroy_ch_bl, true, 500, 500);
        count = 0;
    }

    // Update is called once per frame
    void Update()
    {
        if (GM.instance.result_flag == 0)
        {
            if (Input.GetKey(KeyCode.Z) && !Input.GetKey(KeyCode.LeftShift) && count % 10 == 0)
            {
                for (int i = 0; i < 5; i++)
                {
                    GameObject ch_bl_use = ch_bl_pool.Get();
                    ch_bl_use.transform.position = transform.position;
                    // For i from 0 to 4 this gives 76, 83, 90, 97 and 104 degrees, a wide fan.
                    ch_bl_use.transform.eulerAngles = new Vector3(0.0f, 0.0f, 76 + i * 7);
                }
            }
            if (Input.GetKey(KeyCode.Z) && Input.GetKey(KeyCode.LeftShift) && count % 10 == 0)
            {
                for (int i = 0; i < 5; i++)
                {
                    GameObject ch_bl_use = ch_bl_pool.Get();
                    ch_bl_use.transform.position = transform.position;
                    // With LeftShift the fan narrows to 82, 86, 90, 94 and 98 degrees.
                    ch_bl_use.transform.eulerAngles = new Vector3(0.0f, 0.0f, 82 + i * 4);
                }
            }
        }
        // The bomb is not gated on result_flag.
        if (GM.instance.char_bomb >= 1 && Input.GetKey(KeyCode.X) && GM.instance.char_muteki_cnt == 0)
        {
            GM.instance.char_muteki_cnt++;
            GM.instance.char_bomb_cnt++;
            GM.instance.char_bomb--;
        }
        count++;
    }

    GameObject create_ch_bl()
    {
        var ch_bl_new = Instantiate(ch_bullet, GM.instance.char_position, Quaternion.identity);
        ch_bl_new.AddComponent<bullet_char>().ch_bl_pool = ch_bl_pool;
        return ch_bl_new;
    }

    void take_ch_bl(GameObject ch_bl_pooled)
    {
        ch_bl_pooled.SetActive(true);
    }

    void return_ch_bl(GameObject ch_bl_pooled)
    {
        ch_bl_pooled.SetActive(false);
    }

    void destroy_ch_bl(GameObject ch_bl_pooled)
    {
        Destroy(ch_bl_pooled);
    }
}
