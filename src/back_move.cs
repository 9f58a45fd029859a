using UnityEngine;

public class back_move : MonoBehaviour
{
    Vector2 move;
    int cnt = 1;
    // Start is called before the first frame update
    void Start()
    {
        move = new Vector2(1.0f, -1.0f);
    }

    // Update is called once per frame
    void Update()
    {
        this.transform.Translate(move);
        // Lives 1080 frames at 1 unit per frame, matching the 540-frame respawn for two stacked
        // tiles.
        if(cnt > 1080)
        {
            Destroy(gameObject);
        }
        cnt++;
    }
}
