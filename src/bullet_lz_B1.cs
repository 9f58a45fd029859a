/*
 * Animates a laser beam by bl_pattern, using cnt as a frame clock. localScale.x widens the beam,
 * holds, then narrows it, while localScale.y stays 90; the object destroys itself at the end of
 * each pattern's timeline or when result_flag is set. Pattern 6 also sweeps the beam by -1° a
 * frame. Pattern 12 plays impact sounds and shakes the game window through User32 calls,
 * offsetting it around the position saved in GM.
 */
using UnityEngine;
using System.Runtime.InteropServices;

public class bullet_lz_B1 : MonoBehaviour
{
    int cnt;
    int max;
    int rnd_num;
    Vector3 rotate_1;
    public AudioClip lz_shoot;
    public AudioClip crash_p;
    public AudioClip crash_s;
    AudioSource Asource;

    /// <summary>
    /// User32 imports for locating and moving the game window by its title; these resolve only on
    /// Windows.
    /// </summary>
    [DllImport("User32.dll")]
    public static extern System.IntPtr FindWindow(string className, string windowName);
    [DllImport("User32.dll")]
    public static extern int GetWindowLong(System.IntPtr hWnd, int nIndex);
    [DllImport("User32.dll")]
    public static extern int SetWindowLong(System.IntPtr hWnd, int nIndex, long dwNewLong);
    [DllImport("User32.dll")]
    static extern bool SetWindowPos(System.IntPtr hWnd, int hWndInsertAfter, int x, int Y, int cx, int cy, int wFlags);

    void Start()
    {
        Asource = GetComponent<AudioSource>();
        cnt = 0;
        max = 0;
        if (GM.instance.bl_pattern == 6)
        {
            // Sweep length depends on the enemy HP band: HP 6000 or 2000 gives 105 frames, HP 8000
            // or 4000 gives 90. The same rule appears in the other beam and marker scripts, so
            // paired pieces turn together.
            if ((GM.instance.enemyHP <= 7500 && GM.instance.enemyHP > 5000) || GM.instance.enemyHP <= 2500)
            {
                max = 105;
            }
            else
            {
                max = 90;
            }
            rotate_1.x = 0;
            rotate_1.y = 0;
            rotate_1.z = -1.0f;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (GM.instance.bl_pattern == 3)
        {
            if (cnt <= 300 && cnt % 30 == 0)
            {//for sound effect
                Asource.PlayOneShot(lz_shoot);
            }
            // Pattern 3 widens from 1 at cnt 0 to 50 at cnt 49 and then holds. Later, the branch
            // below overrides with 360 - cnt, narrowing from 49 at cnt 311 to 1 at cnt 359.
            if (cnt < 50)
            {
                gameObject.transform.localScale = new Vector3(cnt + 1, 90, 1);
            }
            else
            {
                gameObject.transform.localScale = new Vector3(50, 90, 1);
            }
            if (cnt > 310 && cnt < 360)
            {
                gameObject.transform.localScale = new Vector3(360 - cnt, 90, 1);
            }
            if (cnt >= 360)
            {
                Destroy(gameObject);
            }
        }

        if (GM.instance.bl_pattern == 6)
        {
            if (cnt <= 180 && cnt % 30 == 0)
            {//for sound effect
                Asource.PlayOneShot(lz_shoot);
            }
            if (cnt < 60)
            {
                gameObject.transform.localScale = new Vector3(cnt + 1, 90, 1);
            }
            else
            {
                gameObject.transform.localScale = new Vector3(60, 90, 1);
            }
            // The sweep runs max frames from cnt 120, turning the beam 90° or 105° in all. The
            // last 10 of those frames narrow it by 6 a frame: with max 90, width is 60 at cnt 200
            // and 6 at cnt 209.
            if (cnt >= 120 && cnt < 120 + max)
            {
                gameObject.transform.Rotate(rotate_1);
            }
            if (cnt >= 110 + max && cnt < 120 + max)
            {
                gameObject.transform.localScale = new Vector3(60 - 6 * (cnt - 110 - max), 90, 1);
            }
            if (cnt == 120 + max)
            {
                Destroy(gameObject);
            }
        }

        if (GM.instance.bl_pattern == 11)
        {
            if (cnt == 0)
            {//for sound effect
                Asource.PlayOneShot(lz_shoot);
            }
            // Pattern 11 is a short shot: width 1, 4 … 28 over cnt 0–9, then 30 until cnt 40.
            // After that, 150 - 3·cnt gives 27 down to 3 before destruction at cnt 50.
            if (cnt < 10)
            {
                gameObject.transform.localScale = new Vector3(cnt * 3 + 1, 90, 1);
            }
            else
            {
                gameObject.transform.localScale = new Vector3(30, 90, 1);
            }
            if (cnt > 40 && cnt < 50)
            {
                gameObject.transform.localScale = new Vector3(150 - cnt * 3, 90, 1);
            }
            if (cnt >= 50)
            {
                Destroy(gameObject);
            }
        }

        if (GM.instance.bl_pattern == 12)
        {
            if (cnt <= 180 && cnt % 30 == 0)
            {//for sound effect
                Asource.PlayOneShot(lz_shoot);
            }
            // Impact sound every 10 frames through cnt 230, on top of the firing sound every 30
            // frames.
            if (cnt <= 230 && cnt % 10 == 0)
            {//for sound effect
                Asource.PlayOneShot(crash_p);
            }
            // Width grows by 6 a frame to 355 at cnt 59 and holds at 360. Then 1440 - 6·cnt
            // narrows it from 294 at cnt 191 to 6 at cnt 239.
            if (cnt < 60)
            {
                gameObject.transform.localScale = new Vector3(cnt * 6 + 1, 90, 1);
            }
            else
            {
                gameObject.transform.localScale = new Vector3(360, 90, 1);
            }
            if (cnt > 190 && cnt < 240)
            {
                gameObject.transform.localScale = new Vector3(1440 - cnt * 6, 90, 1);
            }
            // Every 8 frames the window alternates between a right and a left offset. Random.Range
            // with ints excludes the top value, so x moves +10 to +19 here and -20 to -11 below,
            // with y -20 to +19. Each offset is measured from winpos_x_saved and winpos_y_saved,
            // so the shake does not drift.
            if (cnt % 16 == 0)
            {
                rnd_num = Random.Range(-20, 20);
                GM.instance.winpos_x = GM.instance.winpos_x_saved + Random.Range(10, 20); GM.instance.winpos_y = GM.instance.winpos_y_saved + rnd_num;
                SetWindowPos(FindWindow(null, "Random-chan's bullet hell dojo"), 0, GM.instance.winpos_x, GM.instance.winpos_y, 1280, 960, 5);
            }
            if (cnt % 16 == 8)
            {
                rnd_num = Random.Range(-20, 20);
                GM.instance.winpos_x = GM.instance.winpos_x_saved + Random.Range(-20, -10); GM.instance.winpos_y = GM.instance.winpos_y_saved + rnd_num;
                SetWindowPos(FindWindow(null, "Random-chan's bullet hell dojo"), 0, GM.instance.winpos_x, GM.instance.winpos_y, 1280, 960, 5);
            }
            if (cnt >= 240)
            {
                Destroy(gameObject);
            }
        }

        // Checked after all patterns, so a result screen removes the beam whichever pattern is
        // running.
        if (GM.instance.result_flag != 0)
        {
            Destroy(gameObject);
        }
        cnt++;
    }
}
