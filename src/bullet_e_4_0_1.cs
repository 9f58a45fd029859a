/*
 * Moves an enemy bullet whose motion depends on bl_pattern, which Update reads every frame. Under
 * pattern 4 it curves, under patterns 23 and 30 it sways, and otherwise it flies straight at a
 * speed chosen by pattern. It releases itself to e16_1_bl_pool when it leaves the field, when a
 * global end condition holds, or after 600 frames; graze_flag and cnt are reset at that point
 * because Start is not rerun on reuse.
 */
using UnityEngine;

public class bullet_e_4_0_1 : MonoBehaviour
{
    float speed;	//弾の移動速度
	Vector2 move_delta;	//移動量（差分）
	/// <summary>
	/// Heading, in degrees, that pattern 4 steers with instead of the transform's own rotation.
	/// </summary>
	float rotate_z;
	int cnt;

	//プレハブ
	public UnityEngine.Pool.ObjectPool<GameObject> e16_1_bl_pool;

	int graze_flag;

    // Start is called before the first frame update
    void Start()
    {
		speed = GM.instance.e_bl_base_spd * 1.2f;
		cnt = 0;
		rotate_z = transform.rotation.eulerAngles.z;
		graze_flag = 1;
    }



    // Update is called once per frame
    void Update()
    {
		if(GM.instance.bl_pattern == 4){
			if(cnt == 0){
				// Captured at the first frame of each flight, since release resets cnt to 0.
				rotate_z = transform.rotation.eulerAngles.z;
			}
			if(cnt < 120){
				// 0.6 per frame for 120 frames turns the heading by 72° of z, after which the
				// bullet goes straight.
				rotate_z -= 0.6f;
			}
		}else if(GM.instance.bl_pattern == 10){
			speed = GM.instance.e_bl_base_spd * 1.8f;
		}else if(GM.instance.bl_pattern == 23){
			speed = GM.instance.e_bl_base_spd * 1.2f;
		}else if(GM.instance.bl_pattern == 26){
			speed = GM.instance.e_bl_base_spd * 1.4f;
		}else if(GM.instance.bl_pattern == 30){
			speed = GM.instance.e_bl_base_spd * 1.2f;
		}else{
			speed = GM.instance.e_bl_base_spd * 1.8f;
		}
		if(GM.instance.bl_pattern == 23){
			// Sway: the added rotation follows a sine of count/4 degrees, so one full swing takes
			// 1440 frames, with at most 0.3° per frame (0.25° under pattern 30).
			transform.Rotate(0.0f, 0.0f, (1.2f*Mathf.Sin((GM.instance.count/4f)%360*Mathf.PI/180.0f))/4);
		}
		if(GM.instance.bl_pattern == 30){
			transform.Rotate(0.0f, 0.0f, (1.0f*Mathf.Sin((GM.instance.count/4f)%360*Mathf.PI/180.0f))/4);
		}
		if(GM.instance.bl_pattern == 4){
			move_delta = new Vector2(
					speed * Mathf.Cos(rotate_z*Mathf.PI/180.0f),
					speed * Mathf.Sin(rotate_z*Mathf.PI/180.0f));
		}else{
			move_delta = new Vector2(
					speed * Mathf.Cos(transform.rotation.eulerAngles.z*Mathf.PI/180.0f),
					speed * Mathf.Sin(transform.rotation.eulerAngles.z*Mathf.PI/180.0f));
		}

		transform.Translate(move_delta);

		//弾
		graze_add();


		cnt++;
		// cnt was already incremented, so the age limit releases the bullet on its 601st frame.
		if(transform.position.x > 700 || transform.position.x < 0
		|| transform.position.y > 720 || transform.position.y < 0
		|| GM.instance.count < 180 || GM.instance.char_muteki_cnt > 0
		|| GM.instance.result_flag != 0 || cnt > 600){
				graze_flag = 1;
				cnt = 0;
				e16_1_bl_pool.Release(gameObject);
		}
    }
	void graze_add(){
		if(((transform.position.x - GM.instance.char_position.x) * (transform.position.x - GM.instance.char_position.x) + (transform.position.y - GM.instance.char_position.y) * (transform.position.y - GM.instance.char_position.y)) <= (30 * 30)){
			if(graze_flag == 1){
				GM.instance.graze++;
				graze_flag = 0;
			}
		}
	}

}
