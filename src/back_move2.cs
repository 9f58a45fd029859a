using UnityEngine;

public class back_move2 : MonoBehaviour
{
    Vector2 move;
    int cnt;
    // Start is called before the first frame update
    void Start()
    {
        move = new Vector2(1.5f, -1.5f);
    }

    // Update is called once per frame
    void Update()
    {
        this.transform.Translate(move);
        // Lives 720 frames at 1.5 units per frame, covering the same distance as the slower layer.
        if(cnt > 720)
        {
            Destroy(gameObject);
        }
        cnt++;
    }
}
