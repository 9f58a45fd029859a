/*
 * Moves an enemy bullet in a straight line and, under pattern 13, splits off side bullets from its
 * own pool, which is built in Start from the scene object "b1_2". Speed is 1.8 × base for pattern
 * 28 and 1 × base otherwise. It returns itself to e2_bl_pool, which is assigned from outside, once
 * it is past the wider −100–900 limits or a global end condition holds.
 */
using System;
using UnityEngine;

public class bullet_e_b0_2 : MonoBehaviour
{
    //プレハブ
	public UnityEngine.Pool.ObjectPool<GameObject> e2_bl_pool;

	/// <summary>
	/// Created per bullet object; new items get a bullet_b1_2 component holding this pool.
	/// </summary>
	UnityEngine.Pool.ObjectPool<GameObject> e2_sub_bl_pool;

	public GameObject sub_bullet;
	float speed;	//弾の移動速度
	Vector2 move_delta;	//移動量（差分）
	int graze_flag;



    // Start is called before the first frame update
    void Start()
    {
        sub_bullet = GameObject.Find("b1_2");
		e2_sub_bl_pool = new UnityEngine.Pool.ObjectPool<GameObject>(
			// 実体を生成して返す処理を登録
			() => {
				// New items start at the player position and the shared e_bl_angle; the spawning
				// code below sets both right after Get.
				var target = UnityEngine.Object.Instantiate(sub_bullet, GM.instance.char_position,GM.instance.e_bl_angle);
				target.AddComponent<bullet_b1_2>().e2_sub_bl_pool = e2_sub_bl_pool;
				return target;
			},
			// プールが取得されたときの処理を登録
			target => {
				target.SetActive(true);
			},
			// プールが解放されたときの処理を登録
			target => {
				target.SetActive(false);
			},
			// プール内の実体が破棄されたときの処理を登録
			target => {
				UnityEngine.Object.Destroy(target);
			},
			// 同一のインスタンスが2回返却された場合は例外を発生させる
			true,
			// 初期サイズと最大サイズを2000に設定する
			2000, 2000);
		graze_flag = 1;
		if(GM.instance.bl_pattern == 28){
			speed = GM.instance.e_bl_base_spd * 1.8f;
		}else if(GM.instance.bl_pattern == 30){
			speed = GM.instance.e_bl_base_spd * 1f;
		}else{
			speed = GM.instance.e_bl_base_spd * 1f;
		}
		
		move_delta = new Vector2(
				speed * Mathf.Cos(transform.rotation.eulerAngles.z*Mathf.PI/180.0f),
				speed * Mathf.Sin(transform.rotation.eulerAngles.z*Mathf.PI/180.0f));
    }



    // Update is called once per frame
    void Update()
    {
        move_delta = new Vector2(
				speed * Mathf.Cos(transform.rotation.eulerAngles.z*Mathf.PI/180.0f),
				speed * Mathf.Sin(transform.rotation.eulerAngles.z*Mathf.PI/180.0f));

		transform.Translate(move_delta);
		// Keyed to the global count, so all pattern-13 bullets fire together every 40 frames once
		// count reaches 180. Each shot sends a pair set 30° of z either side of this bullet's own
		// rotation.
		if(GM.instance.count >= 180 && GM.instance.count % 40 == 0 && GM.instance.bl_pattern == 13){
			
			// e_bl_angle is shared game state and is rewritten before each Get, so a newly created
			// item starts at the matching rotation.
			GM.instance.e_bl_angle.eulerAngles = new Vector3(0, 0, transform.rotation.eulerAngles.z + 30);
			GameObject p = e2_sub_bl_pool.Get();
			p.transform.position = gameObject.transform.position;
			p.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
			GM.instance.e_bl_angle.eulerAngles = new Vector3(0, 0, transform.rotation.eulerAngles.z - 30);
			GameObject p2 = e2_sub_bl_pool.Get();
			p2.transform.position = gameObject.transform.position;
			p2.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
		}
		

		//弾
		graze_add();
		
		if(transform.position.x > 900 || transform.position.x < -100
		|| transform.position.y > 900 || transform.position.y < -100
		|| GM.instance.count < 180 || GM.instance.char_muteki_cnt > 0 
		|| GM.instance.result_flag != 0){//画面外から消す
				// Start is not rerun on reuse, so the next flight's speed is set here from the
				// pattern current at release time.
				if(GM.instance.bl_pattern == 28){
					speed = GM.instance.e_bl_base_spd * 1.8f;
				}else if(GM.instance.bl_pattern == 30){
					speed = GM.instance.e_bl_base_spd * 1f;
				}else{
					speed = GM.instance.e_bl_base_spd * 1f;
				}
					
					graze_flag = 1;
						e2_bl_pool.Release(gameObject);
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
