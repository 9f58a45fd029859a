/*
 * A plain enemy bullet that moves each frame at the base bullet speed and can add one graze per
 * flight. Speed is read once in Start, so later changes to the base speed do not reach a reused
 * bullet. It releases itself to e13_bl_pool when it leaves 0–700 × 0–720 or a global end condition
 * holds.
 */
using UnityEngine;

public class bullet_e_1_1_2 : MonoBehaviour
{
    float speed;	//弾の移動速度
	Vector2 move_delta;	//移動量（差分）

	public UnityEngine.Pool.ObjectPool<GameObject> e13_bl_pool;

	int graze_flag;


    // Start is called before the first frame update
    void Start()
    {
		speed = GM.instance.e_bl_base_spd * 1f;
		graze_flag = 1;
    }



    // Update is called once per frame
    void Update()
    {
		move_delta = new Vector2(
				speed * Mathf.Cos(transform.rotation.eulerAngles.z*Mathf.PI/180.0f),
				speed * Mathf.Sin(transform.rotation.eulerAngles.z*Mathf.PI/180.0f));

		transform.Translate(move_delta);
		//弾
		graze_add();
		if(transform.position.x > 700 || transform.position.x < 0
		|| transform.position.y > 720 || transform.position.y < 0
		|| GM.instance.count < 180 || GM.instance.char_muteki_cnt > 0 
		|| GM.instance.result_flag != 0){//画面外から消す
				
				// Start is not called again when the pool reuses this object, so graze_flag must
				// be re-armed here.
				graze_flag = 1;
					e13_bl_pool.Release(gameObject);
		}
    }

	void graze_add(){
		// Counts a graze once per flight when the bullet is within 30 units of the player,
		// compared as squared distances.
		if(((transform.position.x - GM.instance.char_position.x) * (transform.position.x - GM.instance.char_position.x) + (transform.position.y - GM.instance.char_position.y) * (transform.position.y - GM.instance.char_position.y)) <= (30 * 30)){
			if(graze_flag == 1){
				GM.instance.graze++;
				graze_flag = 0;
			}
		}
	}
}
