/*
 * Spawns three background prefabs at two fixed points on frame-count intervals, once per prefab
 * per interval.
 */
using UnityEngine;

public class back : MonoBehaviour
{
    Vector2 ini_posit1;
    Vector2 ini_posit2;
    int cnt;
    public GameObject back_next1;
    public GameObject back_next2;
    public GameObject back_next3;
    // Start is called before the first frame update
    void Start()
    {
        ini_posit1 = new Vector2(-140, 1430);
        ini_posit2 = new Vector2(-140, 350);
    }

    // Update is called once per frame
    void Update()
    {
        // cnt starts at 0, so all three prefabs spawn on the first frame. The periods are 540, 360
        // and 270 frames, and at frame 1080 all three fire together, since 1080 is 2×540, 3×360
        // and 4×270.
        if(cnt % 540 == 0)
        {
            Instantiate(back_next1, ini_posit1, Quaternion.identity);
            Instantiate(back_next1, ini_posit2, Quaternion.identity);
        }
        if(cnt % 360 == 0)
        {
            Instantiate(back_next2, ini_posit1, Quaternion.identity);
            Instantiate(back_next2, ini_posit2, Quaternion.identity);
        }
        if(cnt % 270 == 0)
        {
            Instantiate(back_next3, ini_posit1, Quaternion.identity);
            Instantiate(back_next3, ini_posit2, Quaternion.identity);
        }
        cnt++;
    }
}
