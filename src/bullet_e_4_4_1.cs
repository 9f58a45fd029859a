/*
 * Moves an enemy bullet on a curve. Its heading is captured at the first frame of each flight and
 * then raised by 0.6° per frame for 120 frames, 72° in all, before it flies straight. Speed is
 * fixed at 1.2 × base in Start. It releases itself to e16_2_bl_pool when it leaves 0–700 × 0–720
 * or a global end condition holds, and resets cnt and graze_flag so the next flight starts fresh.
 */
using UnityEngine;

public class bullet_e_4_4_1 : MonoBehaviour
{
    float speed;	//弾の移動速度
	Vector2 move_delta;	//移動量（差分）
	float rotate_z;
	int cnt;

	//プレハブ
	public UnityEngine.Pool.ObjectPool<GameObject> e16_2_bl_pool;

	int graze_flag;

    // Start is called before the first frame update
    void Start()
    {
		speed = GM.instance.e_bl_base_spd * 1.2f;
		rotate_z = transform.rotation.eulerAngles.z;
		cnt = 0;
		graze_flag = 1;
    }



    // Update is called once per frame
    void Update()
    {
		if(cnt == 0){
			rotate_z = transform.rotation.eulerAngles.z;
		}
		if(cnt < 120){
			rotate_z += 0.6f;
		}
		
		move_delta = new Vector2(
				speed * Mathf.Cos(rotate_z*Mathf.PI/180.0f),
				speed * Mathf.Sin(rotate_z*Mathf.PI/180.0f));

		transform.Translate(move_delta);

		//弾
		graze_add();


		cnt++;
		if(transform.position.x > 700 || transform.position.x < 0
		|| transform.position.y > 720 || transform.position.y < 0
		|| GM.instance.count < 180 || GM.instance.char_muteki_cnt > 0
		|| GM.instance.result_flag != 0){
				graze_flag = 1;
				cnt = 0;
				e16_2_bl_pool.Release(gameObject);
		}
    }
	void graze_add(){
		// Counts a graze once per flight within 30 units of the player.
		if(((transform.position.x - GM.instance.char_position.x) * (transform.position.x - GM.instance.char_position.x) + (transform.position.y - GM.instance.char_position.y) * (transform.position.y - GM.instance.char_position.y)) <= (30 * 30)){
			if(graze_flag == 1){
				GM.instance.graze++;
				graze_flag = 0;
			}
		}
	}


}
