/*
 * Drives an enemy bullet whose speed, movement and follow-up spawns all depend on the shared
 * GM.instance.bl_pattern, which both Start and Update read. Start picks an initial speed and
 * builds two private pools for the smaller bullets this bullet can spawn. Each frame Update
 * recomputes the speed, moves the object, runs the pattern's spawn and release checks, then counts
 * a graze. The bullet returns itself to e17_bl_pool, which whoever spawns it must assign. Because
 * Start runs only once per component, the release paths reset the state that a reused bullet
 * needs.
 */
using System;
using UnityEngine;

public class bullet_e_0_1 : MonoBehaviour
{
    float speed;	//弾の移動速度
	Vector2 move_delta;	//移動量（差分）
	int rnd_num;	//弾
	int rnd_num2;	//弾
	/// <summary>
	/// Frame counter read by several patterns: pattern 18 fires on 1, patterns 23 and 30 restart
	/// their surge when it passes 30, and pattern 27 starts accelerating once it is above 1.
	/// </summary>
	public int cnt;	//常駐用Update回数
	/// <summary>
	/// Pattern 27 only: nonzero after a wall trigger has fired, so one wall contact fires only
	/// once; reset to 0 once the bullet is back inside the walls.
	/// </summary>
	public int flag;

	Vector2 vangle;
	Vector2 b_position;

	public GameObject sub_bullet;
	public GameObject sub_bullet2;

	AudioSource Asource;

	//プレハブ
	public UnityEngine.Pool.ObjectPool<GameObject> e17_bl_pool;

	/// <summary>
	/// Built anew in Start for each bullet object; items are created from the objects found by name
	/// in Start.
	/// </summary>
	UnityEngine.Pool.ObjectPool<GameObject> e17_sub_bl_pool;
	UnityEngine.Pool.ObjectPool<GameObject> e17_sub2_bl_pool;

	/// <summary>
	/// 1 while this bullet may still add a graze; cleared on the first graze and set back to 1 at
	/// release.
	/// </summary>
	int graze_flag;

    // Start is called before the first frame update
    void Start()
    {
        // Pattern 27 with cnt above 1 adds to whatever value speed already holds rather than
        // setting a fresh one.
        if(GM.instance.bl_pattern == 5){
			speed = GM.instance.e_bl_base_spd * 1.2f;
		}else if(GM.instance.bl_pattern == 18){
			speed = GM.instance.e_bl_base_spd * 0.4f;
		}else if(GM.instance.bl_pattern == 22 && cnt == 0){
			// Fixes the speed from the frame of spawn: with count 540, (360 % 720) / 180 gives 2,
			// so speed is 2.01; it repeats every 720 frames.
			speed = 0.01f + ((GM.instance.count - 180) % 720) / 180f;
		}else if(GM.instance.bl_pattern == 23){
			speed = GM.instance.e_bl_base_spd * 3f;
		}else if(GM.instance.bl_pattern == 24){
			speed = GM.instance.e_bl_base_spd * 0f;
		}else if(GM.instance.bl_pattern == 27 && cnt <= 1){
			speed = 0f;
		}else if(GM.instance.bl_pattern == 27 && cnt >1){
			if(speed < GM.instance.e_bl_base_spd * 1.2f){
				speed += GM.instance.e_bl_base_spd * (0.005f);
			}else{
				speed = GM.instance.e_bl_base_spd * 1.2f;
			}
		}else if(GM.instance.bl_pattern == 28){
			speed = GM.instance.e_bl_base_spd * 1.8f;
		}else if(GM.instance.bl_pattern == 29){
			speed = GM.instance.e_bl_base_spd * 1.8f;
		}else if(GM.instance.bl_pattern == 30){
			speed = GM.instance.e_bl_base_spd * 3f;
		}else{
			speed = GM.instance.e_bl_base_spd * 1.2f;
		}
		graze_flag = 1;
		Asource = GetComponent<AudioSource>();
		// Both sub-bullet templates are taken from scene objects with these names, so they must
		// exist when Start runs.
		sub_bullet = GameObject.Find("b4_4");
		sub_bullet2 = GameObject.Find("b1_0");
		e17_sub_bl_pool = new UnityEngine.Pool.ObjectPool<GameObject>(
			// 実体を生成して返す処理を登録
			() => {
				// New items start at the player position and the shared e_bl_angle; callers set
				// position and rotation again right after Get.
				var target = UnityEngine.Object.Instantiate(sub_bullet, GM.instance.char_position,GM.instance.e_bl_angle);
				// The new bullet_b4_4 component is handed this sub-pool.
				target.AddComponent<bullet_b4_4>().e3_bl_pool = e17_sub_bl_pool;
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
		e17_sub2_bl_pool = new UnityEngine.Pool.ObjectPool<GameObject>(
			// 実体を生成して返す処理を登録
			() => {
				var target = UnityEngine.Object.Instantiate(sub_bullet2, GM.instance.char_position,GM.instance.e_bl_angle);
				// The new bullet_b1_0 component is handed the second sub-pool.
				target.AddComponent<bullet_b1_0>().e17_sub2_bl_pool = e17_sub2_bl_pool;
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
    }



    // Update is called once per frame
    void Update()
    {
        // Recomputed every frame because a pooled bullet does not run Start again on reuse.
        if(GM.instance.bl_pattern == 5){
			speed = GM.instance.e_bl_base_spd * 1.2f;
		}else if(GM.instance.bl_pattern == 18){
			speed = GM.instance.e_bl_base_spd * 0.4f;
		}else if(GM.instance.bl_pattern == 22){
			// Only on the frame cnt is 1; otherwise the speed set earlier is kept for the bullet's
			// whole flight.
			if(cnt == 1){
				speed = 0.01f + ((GM.instance.count - 180) % 720) / 180f;}
		}else if(GM.instance.bl_pattern == 23){
			// Surge: speed restarts at 3 × base and loses 0.11 × base per frame; after 27 steps it
			// is about 0.03 × base, so it is set to 0 on the 28th, and the cycle restarts once cnt
			// passes 30.
			if(cnt <= 1){
				speed = GM.instance.e_bl_base_spd * 3f;
			}
			if(cnt > 30){
				speed = GM.instance.e_bl_base_spd * 3f;
				cnt = 0;
			}
			
			if (speed > GM.instance.e_bl_base_spd * 0.11f){
				speed -= GM.instance.e_bl_base_spd * 0.11f;
			}else{
				speed = 0f;
			}
		}else if(GM.instance.bl_pattern == 24){
			speed = GM.instance.e_bl_base_spd * 0f;
		}else if(GM.instance.bl_pattern == 27 && cnt <= 1){
			speed = 0f;
		}else if(GM.instance.bl_pattern == 27 && cnt >1){
			// Adds 0.005 × base per frame, so going from 0 to the 1.2 × base cap takes 240 frames.
			if(speed < GM.instance.e_bl_base_spd * 1.2f){
				speed += GM.instance.e_bl_base_spd * (0.005f);
			}else{
				speed = GM.instance.e_bl_base_spd * 1.2f;
			}
		}else if(GM.instance.bl_pattern == 28){
			speed = GM.instance.e_bl_base_spd * 1.8f;
		}else if(GM.instance.bl_pattern == 29){
			speed = GM.instance.e_bl_base_spd * 1.8f;
		}else if(GM.instance.bl_pattern == 30){
			if(cnt <= 1){
				speed = GM.instance.e_bl_base_spd * 3f;
			}
			if(cnt > 30){
				speed = GM.instance.e_bl_base_spd * 3f;
				cnt = 0;
			}
			
			if (speed > GM.instance.e_bl_base_spd * 0.11f){
				speed -= GM.instance.e_bl_base_spd * 0.11f;
			}else{
				speed = 0f;
			}
		}else{
			speed = GM.instance.e_bl_base_spd* 1.2f;
		}
		
		// Translate works in the object's local axes by default, so this step rotated by z moves
		// at twice z in world space; spawn angles and the aiming code below are set to half the
		// intended world angle for that reason.
		move_delta = new Vector2(
				speed * Mathf.Cos(transform.rotation.eulerAngles.z*Mathf.PI/180.0f),
				speed * Mathf.Sin(transform.rotation.eulerAngles.z*Mathf.PI/180.0f));

		transform.Translate(move_delta);
		//弾
		if(GM.instance.bl_pattern == 5){ 
			// Leaving the 190–600 × 95–655 box, or any of the global end conditions, bursts five
			// sub-bullets before the release.
			if(transform.position.x > 600 || transform.position.x < 190
			|| transform.position.y > 655 || transform.position.y < 95
			|| GM.instance.count < 180 || GM.instance.char_muteki_cnt > 0 
			|| GM.instance.result_flag != 0){//画面外から消す

				rnd_num = UnityEngine.Random.Range(0,180);
					for(int i = 0; i < 5; i++){
						// e_bl_angle is shared game state, and the pool reads it if it has to
						// create a new item. Integer steps of 180·i/5 give 0, 36, 72, 108 and 144,
						// which the doubling spreads into a full ring.
						GM.instance.e_bl_angle.eulerAngles = new Vector3(0f, 0f, rnd_num + 180 * i / 5);
						GameObject p = e17_sub_bl_pool.Get();
						p.transform.position = gameObject.transform.position;
						p.transform.eulerAngles = new Vector3(0f, 0f, rnd_num + 180 * i / 5);
						
					}

					cnt = 0;
					graze_flag = 1;
						e17_bl_pool.Release(gameObject);
			}
		}else if(GM.instance.bl_pattern == 18){
			// On the frame cnt is 1, fires 12 lasers at 30° steps of z while enemyHP is at least
			// 2000, or 16 at 22° steps below that; ptn_flag chooses which laser object is used.
			if(cnt == 1){
				rnd_num = UnityEngine.Random.Range(-180,180);
				if(GM.instance.ptn_flag == 0){
					if (GM.instance.enemyHP >= 2000){
						for(int i = 0; i < 12; i++){
							GM.instance.e_bl_angle.eulerAngles = new Vector3(0f, 0f, rnd_num + 360 * i/12);
							Instantiate(GM.instance.lz_W, gameObject.transform.position, GM.instance.e_bl_angle);
						}
					}else{
						for(int i = 0; i < 16; i++){
							GM.instance.e_bl_angle.eulerAngles = new Vector3(0f, 0f, rnd_num + 360 * i/16);
							Instantiate(GM.instance.lz_W, gameObject.transform.position, GM.instance.e_bl_angle);
						}
					}
				}else{
					if (GM.instance.enemyHP >= 2000){
						for(int i = 0; i < 12; i++){
							GM.instance.e_bl_angle.eulerAngles = new Vector3(0f, 0f, rnd_num + 360 * i/12);
							Instantiate(GM.instance.lz_W_1, gameObject.transform.position, GM.instance.e_bl_angle);
						}
					}else{
						for(int i = 0; i < 16; i++){
							GM.instance.e_bl_angle.eulerAngles = new Vector3(0f, 0f, rnd_num + 360 * i / 16);
							Instantiate(GM.instance.lz_W_1, gameObject.transform.position, GM.instance.e_bl_angle);
						}
					}
				}
			}
			// Since 1 % 180 and 1 % 120 both equal 1, this volley of eight also fires on the cnt
			// == 1 frame, then every 180 frames at high HP or every 120 frames below 4000.
			if(GM.instance.enemyHP >= 4000 && cnt % 180 == 1){
				rnd_num = UnityEngine.Random.Range(0,180);
				for(int i = 0; i < 8; i++){
					GM.instance.e_bl_angle.eulerAngles = new Vector3(0f, 0f, rnd_num + 180 * i / 8);
					GameObject p = e17_sub_bl_pool.Get();
					p.transform.position = gameObject.transform.position;
					p.transform.eulerAngles = new Vector3(0f, 0f, rnd_num + 180 * i / 8);
						
				}
			}
			if(GM.instance.enemyHP < 4000 && cnt % 120 == 1){
				rnd_num = UnityEngine.Random.Range(0,180);
				for(int i = 0; i < 8; i++){
					GM.instance.e_bl_angle.eulerAngles = new Vector3(0f, 0f, rnd_num + 180 * i / 8);
					GameObject p = e17_sub_bl_pool.Get();
					p.transform.position = gameObject.transform.position;
					p.transform.eulerAngles = new Vector3(0f, 0f, rnd_num + 180 * i / 8);
						
				}
			}
			if(transform.position.x > 700 || transform.position.x < 0
			|| transform.position.y > 720 || transform.position.y < 0
			|| GM.instance.count < 180 || GM.instance.char_muteki_cnt > 0 
			|| GM.instance.result_flag != 0){//画面外から消す
					cnt = 0;
					graze_flag = 1;
						e17_bl_pool.Release(gameObject);
			}
		}else if(GM.instance.bl_pattern == 23 || GM.instance.bl_pattern == 30){
			if(transform.position.x > 700 || transform.position.x < 0
			|| transform.position.y > 720 || transform.position.y < 0
			|| GM.instance.count < 180 || GM.instance.char_muteki_cnt > 0 
			|| GM.instance.result_flag != 0){//画面外から消す
					speed = GM.instance.e_bl_base_spd * 3f;
					cnt = 0;
					graze_flag = 1;
						e17_bl_pool.Release(gameObject);
			}
		}else if(GM.instance.bl_pattern == 27){
			// Wall triggers sit at x > 575, x < 215, y > 620 and y < 120. Each one plays the clip,
			// lays a row of sub-bullets along that wall, stops this bullet and turns it toward the
			// player.
			if(transform.position.x > (300f + 275f)){
				if(flag == 0){
					Asource.PlayOneShot(Asource.clip);
					// Random.Range with int arguments excludes the upper bound, so the row offset
					// is -30 to -1 and the jitter below is -5 to 4.
					rnd_num = UnityEngine.Random.Range(-30,0);
					for(int i = 0; i < 20; i++){
						rnd_num2 = UnityEngine.Random.Range(-5,5);
						// z near 90 doubles to about 180 in world space, so this row moves away
						// from the right wall.
						GM.instance.e_bl_angle.eulerAngles = new Vector3(0f, 0f, 90 + rnd_num2);
						b_position = new Vector2(595f, 95 + rnd_num + 32 * i);
						GameObject p = e17_sub_bl_pool.Get();
						p.transform.position = b_position;
						p.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
							
					}
					speed = 0f;
					vangle.x = transform.position.x - GM.instance.char_position.x;
					vangle.y = transform.position.y - GM.instance.char_position.y;
					// Atan2 × 90/π gives half of the angle from the player to the bullet, and −90
					// makes it opposite once doubled, so the bullet heads at the player; the later
					// walls use player minus bullet and skip the −90.
					transform.eulerAngles = new Vector3(0f, 0f, -90f + Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
					flag++;
				}
			}else if(transform.position.x < (300f - 85f)){
				if(flag == 0){
					Asource.PlayOneShot(Asource.clip);
					rnd_num = UnityEngine.Random.Range(-30,0);
					for(int i = 0; i < 20; i++){
						rnd_num2 = UnityEngine.Random.Range(-5,5);
						GM.instance.e_bl_angle.eulerAngles = new Vector3(0f, 0f, 0 + rnd_num2);
						b_position = new Vector2(195f, 95 + rnd_num + 32 * i);
						GameObject p = e17_sub_bl_pool.Get();
						p.transform.position = b_position;
						p.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
							
					}
					speed = 0f;
					vangle.x = -transform.position.x + GM.instance.char_position.x;
					vangle.y = -transform.position.y + GM.instance.char_position.y;
					transform.eulerAngles = new Vector3(0f, 0f, Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
					flag++;
				}
			}else if(transform.position.y > (360f + 260f)){
				if(flag == 0){
					Asource.PlayOneShot(Asource.clip);
					rnd_num = UnityEngine.Random.Range(-30,0);
					for(int i = 0; i < 15; i++){
						rnd_num2 = UnityEngine.Random.Range(-5,5);
						GM.instance.e_bl_angle.eulerAngles = new Vector3(0f, 0f, -45 + rnd_num2);
						b_position = new Vector2(190 + rnd_num + 32 * i, 640f);
						GameObject p = e17_sub_bl_pool.Get();
						p.transform.position = b_position;
						p.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
					}
					speed = 0f;
					vangle.x = -transform.position.x + GM.instance.char_position.x;
					vangle.y = -transform.position.y + GM.instance.char_position.y;
					transform.eulerAngles = new Vector3(0f, 0f, Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
					flag++;
				}
			}else if(transform.position.y < (360f - 240f)){
				if(flag == 0){
					Asource.PlayOneShot(Asource.clip);
					rnd_num = UnityEngine.Random.Range(-30,0);
					for(int i = 0; i < 15; i++){
						rnd_num2 = UnityEngine.Random.Range(-5,5);
						GM.instance.e_bl_angle.eulerAngles = new Vector3(0f, 0f, 45 + rnd_num2);
						b_position = new Vector2(190 + rnd_num + 32 * i, 100f);
						GameObject p = e17_sub_bl_pool.Get();
						p.transform.position = b_position;
						p.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;	
					}
					speed = 0f;
					vangle.x = -transform.position.x + GM.instance.char_position.x;
					vangle.y = -transform.position.y + GM.instance.char_position.y;
					transform.eulerAngles = new Vector3(0f, 0f, Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
					flag++;
				}
			}else{
				// Re-arms the wall triggers only while the bullet is inside all four limits.
				flag = 0;
			}
			// Tied to the global frame count, so every pattern-27 bullet fires its eight-way ring
			// on the same frames.
			if((GM.instance.count % 60) == 0){
				rnd_num = UnityEngine.Random.Range(0,180);
					for(int i = 0; i < 8; i++){
						GM.instance.e_bl_angle.eulerAngles = new Vector3(0f, 0f, rnd_num + 180 * i/8);
						GameObject p = e17_sub2_bl_pool.Get();
						p.transform.position = gameObject.transform.position;
						p.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
					}
			}
			// Pattern 27 has no position bounds; it is released only by the global end conditions.
			if(GM.instance.count < 180 || GM.instance.char_muteki_cnt > 0 
			|| GM.instance.result_flag != 0){
				cnt = 0;
				speed = 0;
				graze_flag = 1;
				e17_bl_pool.Release(gameObject);
			}
		}else{
			if(transform.position.x > 700 || transform.position.x < 0
			|| transform.position.y > 720 || transform.position.y < 0
			|| GM.instance.count < 180 || GM.instance.char_muteki_cnt > 0 
			|| GM.instance.result_flag != 0){//画面外から消す
					cnt = 0;
					graze_flag = 1;
						e17_bl_pool.Release(gameObject);
			}
		}
		
		// cnt runs after a release too, so a released bullet still advances one frame; the release
		// paths set cnt to 0 first, which leaves it at 1. A released bullet counts no graze.
		cnt++;
		if(gameObject.activeSelf) graze_add();
		
	}

	void graze_add(){
		// Squared distance compared with 30², so no square root is needed: a graze is any point
		// within 30 units of the player, counted once per flight.
		if(((transform.position.x - GM.instance.char_position.x) * (transform.position.x - GM.instance.char_position.x) + (transform.position.y - GM.instance.char_position.y) * (transform.position.y - GM.instance.char_position.y)) <= (30 * 30)){
			if(graze_flag == 1){
				GM.instance.graze++;
				graze_flag = 0;
			}
		}
	}
}
