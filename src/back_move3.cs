using UnityEngine;

public class back_move3 : MonoBehaviour
{
    Vector2 move;
    int cnt;
    // Start is called before the first frame update
    void Start()
    {
        move = new Vector2(2.0f, -2.0f);
    }

    // Update is called once per frame
    void Update()
    {
        this.transform.Translate(move);
        // Lives 540 frames at 2 units per frame, 1080 units in total like the other layers.
        if(cnt > 540)
        {
            Destroy(gameObject);
        }
        cnt++;
    }
}
