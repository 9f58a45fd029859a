using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Game manager: the state every script reads as GM.instance. The first one is kept across scene
/// loads; each load of MAIN begins a run.
/// </summary>
public class GM : MonoBehaviour
{
    public static GM instance;

    public int count;
    // Chart 1 until the stage select sets it.
    public int bl_pattern = 1;
    public int stage;
    // Full until a run sets it, so that nothing is cleared before MAIN.
    public int enemyHP = 10000;
    public int result_flag;
    public int char_muteki_cnt;
    public int char_bomb_cnt;
    public int char_sleep;
    public int char_num;
    public int char_bomb;
    public int graze;
    public int ptn_flag;
    public int winpos_x;
    public int winpos_y;
    public int winpos_x_saved;
    public int winpos_y_saved;
    public float e_bl_base_spd = 3.0f;
    public Vector2 char_position;
    public Vector2 enemy_position;
    public Quaternion e_bl_angle;
    public GameObject lz_W;
    public GameObject lz_W_1;

    void Awake()
    {
        // A GM in a later scene removes itself, so bl_pattern from the stage select reaches MAIN.
        if (instance != null && instance != this)
        {
            Destroy(gameObject);
            return;
        }
        instance = this;
        DontDestroyOnLoad(gameObject);
        SceneManager.sceneLoaded += scene_loaded;
    }

    // Runs before any script of the new scene starts.
    void scene_loaded(Scene scene, LoadSceneMode mode)
    {
        if (scene.name == "MAIN")
        {
            stage = 1;
            count = 0;
            result_flag = 0;
            enemyHP = 10000;
            char_num = 1;
            char_bomb = 3;
            graze = 0;
            ptn_flag = 0;
            char_muteki_cnt = 0;
            char_sleep = 0;
            char_bomb_cnt = 0;
        }
    }

    void Update()
    {
        // The enemy beaten: the next stage begins at once, and past stage 100 the run ends.
        if (enemyHP <= 0 && result_flag == 0)
        {
            stage++;
            if (stage > 100)
            {
                result_flag = 1;
            }
            else
            {
                count = 0;
                enemyHP = 10000;
            }
        }
        count++;

        // Invincibility lasts 120 frames and the hold at the start point 60, counted from 1.
        if (char_muteki_cnt > 0)
        {
            char_muteki_cnt++;
            if (char_muteki_cnt > 120) char_muteki_cnt = 0;
        }
        if (char_sleep > 0)
        {
            char_sleep++;
            if (char_sleep > 60) char_sleep = 0;
        }
    }
}
