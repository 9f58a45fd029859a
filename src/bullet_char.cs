/*
 * Moves a player bullet 15 units per frame along an angle derived from its own rotation, returning
 * it to ch_bl_pool when it leaves the area.
 */
using UnityEngine;
using UnityEngine.Pool;


public class bullet_char : MonoBehaviour
{
	public float blchar_speed;
	public int ch_bl_order;

	int count;

	public ObjectPool<GameObject> ch_bl_pool;

	private Vector2 chbl_move_delta;


    void Start()//--はじめに
    {
    	blchar_speed = 15.0f;
        // Angle is 12.5 + (z - 180) / 8 degrees: z = 180 gives 12.5 and a step of about (14.6,
        // 3.2); z = 260 gives 22.5.
        chbl_move_delta = new Vector2(blchar_speed * Mathf.Cos((12.5f + (transform.rotation.eulerAngles.z - 180) / 8)   * Mathf.PI/180), blchar_speed * Mathf.Sin((12.5f + (transform.rotation.eulerAngles.z - 180) / 8)  * Mathf.PI/180));
        
    }
    
    void Update()//--毎フレーム実行
    {
    	//--弾速--
    	chbl_move_delta = new Vector2(blchar_speed * Mathf.Cos((12.5f + (transform.rotation.eulerAngles.z - 180) / 8)   * Mathf.PI/180), blchar_speed * Mathf.Sin((12.5f + (transform.rotation.eulerAngles.z - 180) / 8)  * Mathf.PI/180));
	    //--軌跡--
	    transform.Translate(chbl_move_delta);
        //弾が画面外に出たら消す--
        if(transform.position.x > 620 ||transform.position.x < -50||transform.position.y > 700||transform.position.y < -50){
        	// No return follows, so count still advances on this frame.
        	ch_bl_pool.Release (gameObject);
         }
        count ++;
    }
}
