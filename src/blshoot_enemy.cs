/*
 * Drives one boss-style enemy. Each Update writes its position to GM.instance.enemy_position and,
 * while GM.instance.result_flag is 0, runs the one barrage method that GM.instance.bl_pattern
 * selects; values 1 to 30 each map to a different enemy_bulletN. The barrage methods time their
 * shots off GM.instance.count, mostly from 180 on, and take rates, bullet counts and extra layers
 * from GM.instance.enemyHP, which OnTriggerEnter2D lowers. Bullets come from ObjectPools built in
 * Start, one per bullet kind, while laser and line prefabs are instantiated directly. All methods
 * share scratch fields such as pattern_hp, rnd_num, vangle, b_position and pt_flag, and they write
 * GM.instance.e_bl_angle as a scratch rotation that the pools' create functions also read.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;
using UnityEngine.Pool;

/// <summary>
/// Needs an AudioSource and a Rigidbody2D on the same GameObject, both fetched in Start; without
/// them the PlayOneShot calls and every use of rb2d_e.position throw. Unity calls Start before the
/// first Update, so the pools exist before any barrage calls Get. One pattern also moves the game
/// window and changes its style through Win32 calls.
/// </summary>
public class blshoot_enemy : MonoBehaviour
	{
		//Windowの設定
		//ボーダレスにするためのおまじない
		long style;
		/// <summary>
		/// Win32 imports used only by enemy_bullet19. GetWindowLong and SetWindowLong with index
		/// -16 read and write the window style (GWL_STYLE), and SetWindowPos moves the window.
		/// FindWindow is called with a null class name, so the window is matched by its title
		/// alone.
		/// </summary>
		[DllImport("User32.dll")]
		public static extern IntPtr FindWindow(string className, string windowName);
		[DllImport("User32.dll")]
		public static extern int GetWindowLong(IntPtr hWnd, int nIndex);
		[DllImport("User32.dll")]
		public static extern int SetWindowLong(IntPtr hWnd, int nIndex, long dwNewLong);
		[DllImport("User32.dll")]
		private static extern bool SetWindowPos(IntPtr hWnd, int hWndInsertAfter, int x, int Y, int cx, int cy, int wFlags);

		//---ここから弾幕設定---

		//弾の設定
		public GameObject bullet_enemy_1;
		/// <summary>
		/// Prefabs for pooled bullets. The number in a name does not line up with the pool that
		/// uses it: Start feeds bullet_enemy_8 to e7_2_bl_pool, bullet_enemy_9 to e8_bl_pool,
		/// bullet_enemy_14 to e16_1_bl_pool, bullet_enemy_15 to e16_2_bl_pool, bullet_enemy_16 to
		/// e17_bl_pool and bullet_enemy_17 to e24_bl_pool.
		/// </summary>
		public GameObject bullet_enemy_2;
		public GameObject bullet_enemy_3;
		public GameObject bullet_enemy_4;
		public GameObject bullet_enemy_5;
		public GameObject bullet_enemy_6;
		public GameObject bullet_enemy_7;
		public GameObject bullet_enemy_8;
		public GameObject bullet_enemy_9;
		public GameObject bullet_enemy_10;
		public GameObject bullet_enemy_11;
		public GameObject bullet_enemy_12;
		public GameObject bullet_enemy_12_1;
		public GameObject bullet_enemy_12_2;
		public GameObject bullet_enemy_13;
		public GameObject bullet_enemy_14;
		public GameObject bullet_enemy_15;
		public GameObject bullet_enemy_16;
		public GameObject bullet_enemy_17;
		public GameObject bullet_enemy_18;
		public GameObject bullet_enemy_19;
		public GameObject bullet_enemy_20;
		/// <summary>
		/// Laser and line prefabs are not pooled. Each firing calls GameObject.Instantiate, and
		/// this class never destroys what it creates. In enemy_bullet18 the _line variants take the
		/// first two firings of each HP band, and the lz_enemy variants take the firings after
		/// that.
		/// </summary>
		public GameObject lz_enemy_1;
		public GameObject lz_enemy_2;
		public GameObject lz_enemy_3;
		public GameObject lz_enemy_4;
		public GameObject lz_enemy_line_1;
		public GameObject lz_enemy_line_2;
		/// <summary>
		/// Scratch random offset, redrawn before each use with UnityEngine.Random.Range(int, int),
		/// whose upper bound is exclusive: Range(0, 180) gives 0 to 179 and Range(-5, 5) gives -5
		/// to 4.
		/// </summary>
		private int rnd_num;
		/// <summary>
		/// Second random value. In enemy_bullet20 it must keep its value across calls: it is drawn
		/// when an aimed line fires and then offsets the fan of lines fired on later counts.
		/// </summary>
		private int rnd_num_2;
		/// <summary>
		/// Integer angle in enemy_bullet8. In enemy_bullet26 it is the ramp level, 0 to 13, that
		/// sets the laser period 16 - delta, so it must stay below 16 or that modulo divides by
		/// zero.
		/// </summary>
		private int delta;
		/// <summary>
		/// Running sum used by enemy_bullet28. It is reset to 0 at count 180 and grows by one sine
		/// term per call.
		/// </summary>
		private float delta_f;
		/// <summary>
		/// Radius or scale used when placing shots: 80 in enemy_bullet7 and enemy_bullet10, 8 as an
		/// angle amplitude in enemy_bullet12, and 150 in enemy_bullet26. enemy_bullet26 sets it
		/// only at count 180 and then relies on it for every line and e8 shot placed on its circle.
		/// </summary>
		private int size;
		/// <summary>
		/// Step counter whose meaning depends on the pattern: HP-band progress in enemy_bullet18,
		/// one past the last band fired in enemy_bullet25, position on the circle in enemy_bullet26
		/// and rotation step in enemy_bullet29. enemy_bullet18 never resets it, so it starts from
		/// whatever value it finds, which is 0 for a fresh component.
		/// </summary>
		private int pt_flag;
		/// <summary>
		/// Side selector in enemy_bullet26: true fires lines from the right half of the circle,
		/// false from the mirrored left half. It flips each time delta winds back down to 1.
		/// </summary>
		private bool pt_flag2;
		/// <summary>
		/// Index of the circle point, 0 to 36 in 10-degree steps, from which enemy_bullet26 fires
		/// its e8 bullets. It advances once per volley.
		/// </summary>
		private int pt_flag3;
		/// <summary>
		/// Hold timer in enemy_bullet26. It starts when delta reaches 13, rises by one per call,
		/// and once it passes 300 it drives delta back down.
		/// </summary>
		private int cnt;
		/// <summary>
		/// Pause timer in enemy_bullet26. While it is nonzero no lines fire, and it clears once it
		/// passes 60.
		/// </summary>
		private int cnt2;
		/// <summary>
		/// Aiming vector. Its sign varies by method: some use enemy minus player, which points away
		/// from the player, others use player minus enemy, and enemy_bullet7 uses a star point
		/// minus the enemy centre.
		/// </summary>
		private Vector2 vangle;
		/// <summary>
		/// The spawn origin in many patterns. Assigning this Vector2 to transform.position gives
		/// the bullet z = 0, while spawns from transform.position keep the enemy's z.
		/// </summary>
		private Rigidbody2D rb2d_e;
		/// <summary>
		/// Spawn point for shots that do not start at the enemy, such as rain lines, star edges and
		/// circle points. Every user sets both x and y before spawning.
		/// </summary>
		private Vector2 b_position;
		/// <summary>
		/// Shared tuning slots. Each pattern fills them from GM.instance.enemyHP before reading
		/// them, and only indexes 0 to 4 are ever used. Several slots serve as modulo divisors
		/// (count % pattern_hp[0]), so any slot read that way must never be 0.
		/// </summary>
		private int[] pattern_hp = new[]{ 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 };

		//音の設定
		public AudioClip lz_charge;
		public AudioClip lz_shoot;
		public AudioClip bl_shoot;
		/// <summary>
		/// Fetched in Start. bl_shoot is played once per volley, so a pattern that fires several
		/// layers on the same count plays it once per layer.
		/// </summary>
		AudioSource Asource;

		//弾プールの準備
		ObjectPool<GameObject> e1_bl_pool;
		/// <summary>
		/// One pool per bullet kind. Start ties each pool to a prefab and attaches a different
		/// bullet component, so the pool a pattern draws from decides both the prefab and the
		/// component the bullet carries.
		/// </summary>
		ObjectPool<GameObject> e2_bl_pool;
		ObjectPool<GameObject> e3_bl_pool;
		ObjectPool<GameObject> e4_bl_pool;
		ObjectPool<GameObject> e5_bl_pool;
		ObjectPool<GameObject> e6_bl_pool;
		ObjectPool<GameObject> e7_1_bl_pool;
		ObjectPool<GameObject> e7_2_bl_pool;
		ObjectPool<GameObject> e8_bl_pool;
		public IObjectPool<GameObject> e9_bl_pool;
		ObjectPool<GameObject> e10_bl_pool;
		ObjectPool<GameObject> e11_bl_pool;
		ObjectPool<GameObject> e12_bl_pool;
		ObjectPool<GameObject> e12_1_bl_pool;
		ObjectPool<GameObject> e12_2_bl_pool;
		ObjectPool<GameObject> e13_bl_pool;
		ObjectPool<GameObject> e16_1_bl_pool;
		ObjectPool<GameObject> e16_2_bl_pool;
		ObjectPool<GameObject> e17_bl_pool;
		ObjectPool<GameObject> e24_bl_pool;

		/// <summary>
		/// Builds the bullet pools, then caches the Rigidbody2D and seeds Unity's random generator.
		/// Every pool has the same shape; only the prefab, the added component type and the two
		/// sizes differ.
		/// </summary>
		void Start()
		{
			// A missing AudioSource leaves this null, and the first PlayOneShot then throws.
			Asource = GetComponent<AudioSource>();

			//弾のプールの定義
			//1:小粒青
			e1_bl_pool = new ObjectPool<GameObject>(
				() =>
				{
					// The create function runs only when Get finds no inactive object in the pool.
					// It spawns at GM.instance.char_position with GM.instance.e_bl_angle, but
					// every caller in this class sets position and eulerAngles right after Get.
					// e1_bl_pool is drawn by enemy_bullet1, 6, 8, 9, 11, 12, 13, 15, 16, 18, 22
					// and 24.
					var bl_obj = GameObject.Instantiate(bullet_enemy_1, GM.instance.char_position, GM.instance.e_bl_angle);
					// The lambda reads e1_bl_pool when it runs, and that happens after the
					// constructor has returned and the field has been assigned, so the component
					// receives this pool rather than null. This class never calls Release; the
					// attached component is the only holder of the pool reference handed out here.
					bl_obj.AddComponent<bullet_e_b1_1>().e1_bl_pool = e1_bl_pool;
					return bl_obj;
				},
				(target) =>
				{
					// actionOnGet: the object becomes active before the caller moves and rotates
					// it.
					target.SetActive(true);
				},
				(target) =>
				{
					// actionOnRelease: a released bullet is only deactivated and stays in the
					// scene for reuse.
					target.SetActive(false);
				},
				(target) =>
				{
					// actionOnDestroy runs when a bullet is released while the pool already holds
					// maxSize inactive ones, and on Clear. collectionCheck true makes a second
					// Release of the same object throw. defaultCapacity 1000 only sizes the
					// internal stack and creates nothing up front; maxSize 1000 caps how many
					// inactive bullets are kept.
					GameObject.Destroy(target);
				},
				true,
				1000,  // 初期化数
				1000); // 許容する弾の数

			//2:変則剣型
			e2_bl_pool = new ObjectPool<GameObject>(
				() =>
				{
					// Drawn only by enemy_bullet28 and enemy_bullet30.
					var bl_obj = GameObject.Instantiate(bullet_enemy_2, GM.instance.char_position, GM.instance.e_bl_angle);
					bl_obj.AddComponent<bullet_e_b0_2>().e2_bl_pool = e2_bl_pool;
					return bl_obj;
				},
				(target) =>
				{
					target.SetActive(true);
				},
				(target) =>
				{
					target.SetActive(false);
				},
				(target) =>
				{
					GameObject.Destroy(target);
				},
				true,
				1000,  // 初期化数
				1000); // 許容する弾の数

			//3:小粒鋭利
			e3_bl_pool = new ObjectPool<GameObject>(
				() =>
				{
					// Drawn by enemy_bullet3 and by the low-HP ring of enemy_bullet23.
					var bl_obj = GameObject.Instantiate(bullet_enemy_3, GM.instance.char_position, GM.instance.e_bl_angle);
					bl_obj.AddComponent<bullet_b4_4>().e3_bl_pool = e3_bl_pool;
					return bl_obj;
				},
				(target) =>
				{
					target.SetActive(true);
				},
				(target) =>
				{
					target.SetActive(false);
				},
				(target) =>
				{
					GameObject.Destroy(target);
				},
				true,
				1000,  // 初期化数
				1000); // 許容する弾の数

			//4:フクロウ(環境問題)
			e4_bl_pool = new ObjectPool<GameObject>(
				() =>
				{
					// Drawn only by enemy_bullet4.
					var bl_obj = GameObject.Instantiate(bullet_enemy_4, GM.instance.char_position, GM.instance.e_bl_angle);
					bl_obj.AddComponent<bullet_b1_5>().e4_bl_pool = e4_bl_pool;
					return bl_obj;
				},
				(target) =>
				{
					target.SetActive(true);
				},
				(target) =>
				{
					target.SetActive(false);
				},
				(target) =>
				{
					GameObject.Destroy(target);
				},
				true,
				1000,  // 初期化数
				1000); // 許容する弾の数

			//5:シャケ(紅葉)
			e5_bl_pool = new ObjectPool<GameObject>(
				() =>
				{
					// Drawn by enemy_bullet5's ring and by the aimed single shots of enemy_bullet7
					// and enemy_bullet12.
					var bl_obj = GameObject.Instantiate(bullet_enemy_5, GM.instance.char_position, GM.instance.e_bl_angle);
					bl_obj.AddComponent<bullet_b0_0>().e5_bl_pool = e5_bl_pool;
					return bl_obj;
				},
				(target) =>
				{
					target.SetActive(true);
				},
				(target) =>
				{
					target.SetActive(false);
				},
				(target) =>
				{
					GameObject.Destroy(target);
				},
				true,
				1000,  // 初期化数
				1000); // 許容する弾の数

			//6:魚(お魚天国、パズラーシャワー、コーラルシーアドベンチャー)
			e6_bl_pool = new ObjectPool<GameObject>(
				() =>
				{
					// Drawn by enemy_bullet6 and enemy_bullet14 for aimed shots, and by
					// enemy_bullet27 for a ring.
					var bl_obj = GameObject.Instantiate(bullet_enemy_6, GM.instance.char_position, GM.instance.e_bl_angle);
					bl_obj.AddComponent<bullet_b1_3>().e6_bl_pool = e6_bl_pool;
					return bl_obj;
				},
				(target) =>
				{
					target.SetActive(true);
				},
				(target) =>
				{
					target.SetActive(false);
				},
				(target) =>
				{
					GameObject.Destroy(target);
				},
				true,
				1000,  // 初期化数
				1000); // 許容する弾の数

			//7:花(アリス、妖精、太陽)
			//7-1:花(アリス、太陽)
			e7_1_bl_pool = new ObjectPool<GameObject>(
				() =>
				{
					// Reached only through bl_shoot_7_1, for half of enemy_bullet7's star bursts.
					var bl_obj = GameObject.Instantiate(bullet_enemy_7, GM.instance.char_position, GM.instance.e_bl_angle);
					bl_obj.AddComponent<bullet_b1_4>().e7_1_bl_pool = e7_1_bl_pool;
					return bl_obj;
				},
				(target) =>
				{
					target.SetActive(true);
				},
				(target) =>
				{
					target.SetActive(false);
				},
				(target) =>
				{
					GameObject.Destroy(target);
				},
				true,
				1000,  // 初期化数
				1000); // 許容する弾の数

			//7-2:花(アリス、妖精)
			e7_2_bl_pool = new ObjectPool<GameObject>(
				() =>
				{
					// Built from bullet_enemy_8. Reached through bl_shoot_7_2 for the other half
					// of enemy_bullet7's bursts, and drawn directly by enemy_bullet30.
					var bl_obj = GameObject.Instantiate(bullet_enemy_8, GM.instance.char_position, GM.instance.e_bl_angle);
					bl_obj.AddComponent<bullet_b1_3_1>().e7_2_bl_pool = e7_2_bl_pool;
					return bl_obj;
				},
				(target) =>
				{
					target.SetActive(true);
				},
				(target) =>
				{
					target.SetActive(false);
				},
				(target) =>
				{
					GameObject.Destroy(target);
				},
				true,
				1000,  // 初期化数
				1000); // 許容する弾の数

			//8:小粒青(ランダム)
			e8_bl_pool = new ObjectPool<GameObject>(
				() =>
				{
					// Built from bullet_enemy_9 and drawn by enemy_bullet8, enemy_bullet26 and
					// enemy_bullet30.
					var bl_obj = GameObject.Instantiate(bullet_enemy_9, GM.instance.char_position, GM.instance.e_bl_angle);
					bl_obj.AddComponent<bullet_b1_5_1>().e8_bl_pool = e8_bl_pool;
					return bl_obj;
				},
				(target) =>
				{
					target.SetActive(true);
				},
				(target) =>
				{
					target.SetActive(false);
				},
				(target) =>
				{
					GameObject.Destroy(target);
				},
				true,
				1000,  // 初期化数
				1000); // 許容する弾の数

			//10:アイリス型
			e10_bl_pool = new ObjectPool<GameObject>(
				() =>
				{
					// Drawn by enemy_bullet5's aimed shots and by enemy_bullet10 on every call
					// from count 180.
					var bl_obj = GameObject.Instantiate(bullet_enemy_10, GM.instance.char_position, GM.instance.e_bl_angle);
					bl_obj.AddComponent<bullet_b1_1_1>().e10_bl_pool = e10_bl_pool;
					return bl_obj;
				},
				(target) =>
				{
					target.SetActive(true);
				},
				(target) =>
				{
					target.SetActive(false);
				},
				(target) =>
				{
					GameObject.Destroy(target);
				},
				true,
				1000, // 初期化数
				1000); // 許容する弾の数

			//11:エナジー球光
			e11_bl_pool = new ObjectPool<GameObject>(
				() =>
				{
					// Drawn by enemy_bullet11 and by one layer of enemy_bullet30.
					var bl_obj = GameObject.Instantiate(bullet_enemy_11, GM.instance.char_position, GM.instance.e_bl_angle);
					bl_obj.AddComponent<bullet_lz_1>().e11_bl_pool = e11_bl_pool;
					return bl_obj;
				},
				(target) =>
				{
					target.SetActive(true);
				},
				(target) =>
				{
					target.SetActive(false);
				},
				(target) =>
				{
					GameObject.Destroy(target);
				},
				true,
				1000,  // 初期化数
				1000); // 許容する弾の数

			//12:夢を盗む瘴気
			e12_bl_pool = new ObjectPool<GameObject>(
				() =>
				{
					// This pool and the two that follow are drawn only by enemy_bullet21.
					var bl_obj = GameObject.Instantiate(bullet_enemy_12, GM.instance.char_position, GM.instance.e_bl_angle);
					bl_obj.AddComponent<bullet_b5_4>().e12_bl_pool = e12_bl_pool;
					return bl_obj;
				},
				(target) =>
				{
					target.SetActive(true);
				},
				(target) =>
				{
					target.SetActive(false);
				},
				(target) =>
				{
					GameObject.Destroy(target);
				},
				true,
				1000,  // 初期化数
				1000); // 許容する弾の数

			//12-1:水色
			e12_1_bl_pool = new ObjectPool<GameObject>(
				() =>
				{
					var bl_obj = GameObject.Instantiate(bullet_enemy_12_1, GM.instance.char_position, GM.instance.e_bl_angle);
					bl_obj.AddComponent<bullet_b5_5>().e12_1_bl_pool = e12_1_bl_pool;
					return bl_obj;
				},
				(target) =>
				{
					target.SetActive(true);
				},
				(target) =>
				{
					target.SetActive(false);
				},
				(target) =>
				{
					GameObject.Destroy(target);
				},
				true,
				1000,  // 初期化数
				1000); // 許容する弾の数

			//12-2:ピンク
			e12_2_bl_pool = new ObjectPool<GameObject>(
				() =>
				{
					var bl_obj = GameObject.Instantiate(bullet_enemy_12_2, GM.instance.char_position, GM.instance.e_bl_angle);
					bl_obj.AddComponent<bullet_b5_1>().e12_2_bl_pool = e12_2_bl_pool;
					return bl_obj;
				},
				(target) =>
				{
					target.SetActive(true);
				},
				(target) =>
				{
					target.SetActive(false);
				},
				(target) =>
				{
					GameObject.Destroy(target);
				},
				true,
				1000,  // 初期化数
				1000); // 許容する弾の数

			//13:大玉
			e13_bl_pool = new ObjectPool<GameObject>(
				() =>
				{
					// Drawn by the five-way fans of enemy_bullet13, 14, 15, 18, 19 and 20.
					var bl_obj = GameObject.Instantiate(bullet_enemy_13, GM.instance.char_position, GM.instance.e_bl_angle);
					bl_obj.AddComponent<bullet_e_1_1_2>().e13_bl_pool = e13_bl_pool;
					return bl_obj;
				},
				(target) =>
				{
					target.SetActive(true);
				},
				(target) =>
				{
					target.SetActive(false);
				},
				(target) =>
				{
					GameObject.Destroy(target);
				},
				true,
				1000,  // 初期化数
				1000); // 許容する弾の数

			//16-1:水玉
			e16_1_bl_pool = new ObjectPool<GameObject>(
				() =>
				{
					// Built from bullet_enemy_14 and drawn by enemy_bullet9, 16, 24, 27 and 30.
					var bl_obj = GameObject.Instantiate(bullet_enemy_14, GM.instance.char_position, GM.instance.e_bl_angle);
					bl_obj.AddComponent<bullet_e_4_0_1>().e16_1_bl_pool = e16_1_bl_pool;
					return bl_obj;
				},
				(target) =>
				{
					target.SetActive(true);
				},
				(target) =>
				{
					target.SetActive(false);
				},
				(target) =>
				{
					GameObject.Destroy(target);
				},
				true,
				1000,  // 初期化数
				1000); // 許容する弾の数

			//16-2:菱形
			e16_2_bl_pool = new ObjectPool<GameObject>(
				() =>
				{
					// Built from bullet_enemy_15 and drawn only by enemy_bullet16.
					var bl_obj = GameObject.Instantiate(bullet_enemy_15, GM.instance.char_position, GM.instance.e_bl_angle);
					bl_obj.AddComponent<bullet_e_4_4_1>().e16_2_bl_pool = e16_2_bl_pool;
					return bl_obj;
				},
				(target) =>
				{
					target.SetActive(true);
				},
				(target) =>
				{
					target.SetActive(false);
				},
				(target) =>
				{
					GameObject.Destroy(target);
				},
				true,
				1000,  // 初期化数
				1000); // 許容する弾の数

			//17:楕円
			e17_bl_pool = new ObjectPool<GameObject>(
				() =>
				{
					// Built from bullet_enemy_16 and drawn by enemy_bullet17, 22, 23, 25, 26, 27,
					// 28, 29 and 30. Like e24_bl_pool, it keeps up to 2000 inactive bullets
					// instead of 1000.
					var bl_obj = GameObject.Instantiate(bullet_enemy_16, GM.instance.char_position, GM.instance.e_bl_angle);
					bl_obj.AddComponent<bullet_e_0_1>().e17_bl_pool = e17_bl_pool;
					return bl_obj;
				},
				(target) =>
				{
					target.SetActive(true);
				},
				(target) =>
				{
					target.SetActive(false);
				},
				(target) =>
				{
					GameObject.Destroy(target);
				},
				true,
				2000,  // 初期化数
				2000); // 許容する弾の数

			//24:ハート
			e24_bl_pool = new ObjectPool<GameObject>(
				() =>
				{
					// Built from bullet_enemy_17 and drawn only by enemy_bullet24's bottom row.
					var bl_obj = GameObject.Instantiate(bullet_enemy_17, GM.instance.char_position, GM.instance.e_bl_angle);
					bl_obj.AddComponent<bullet_b0_2_1>().e24_bl_pool = e24_bl_pool;
					return bl_obj;
				},
				(target) =>
				{
					target.SetActive(true);
				},
				(target) =>
				{
					target.SetActive(false);
				},
				(target) =>
				{
					GameObject.Destroy(target);
				},
				true,
				2000,  // 初期化数
				2000); // 許容する弾の数

			// Cached because many patterns spawn at rb2d_e.position on every volley and none of
			// them checks for null.
			rb2d_e = GetComponent<Rigidbody2D>();

			// The seed is the millisecond part of the current time, 0 to 999. The generator is
			// global, so the seed affects every Random.Range call in this class and anything else
			// that uses UnityEngine.Random.
			UnityEngine.Random.InitState(DateTime.Now.Millisecond);  // 乱数を初期化
		}

		//フレーム処理
		void Update()
		{
			// Published like char_position: the star of chart 16 spreads out from this point.
			GM.instance.enemy_position = transform.position;

			//リザルトに入ったら撃たない
			if (GM.instance.result_flag == 0)
			{
				//1:小粒青
				if (GM.instance.bl_pattern == 1)
                {
					// Each test compares bl_pattern with a different constant, so at most one
					// barrage runs per call, and a value outside 1 to 30 fires nothing. Pattern
					// numbers do not follow method numbers (pattern 1 runs enemy_bullet13, pattern
					// 7 runs enemy_bullet1), so find the method here before editing a pattern.
					enemy_bullet13();
				}

				//2:変則剣型
				if (GM.instance.bl_pattern == 2)
				{
					enemy_bullet14();
				}

				//3:小粒鋭利
				if (GM.instance.bl_pattern == 3)
				{
					enemy_bullet15();
				}

				//4:ミツバチ
				if (GM.instance.bl_pattern == 4)
				{
					enemy_bullet16();
				}

				//5:飯粒
				if (GM.instance.bl_pattern == 5)
				{
					enemy_bullet17();
				}

				//6:小惑星
				if (GM.instance.bl_pattern == 6)
				{
					enemy_bullet18();
				}

				//7:フクロウ(環境問題)
				if (GM.instance.bl_pattern == 7)
                {
					enemy_bullet1();
				}

				//8:魚(お魚天国、パズラーシャワー、コーラルシーアドベンチャー)
				if (GM.instance.bl_pattern == 8)
                {
					enemy_bullet6();
				}

				//9:シャケ(紅葉)
				if (GM.instance.bl_pattern == 9)
                {
					enemy_bullet4();
				}

				//10:花(アリス、妖精、太陽)
				if (GM.instance.bl_pattern == 10)
				{
					enemy_bullet9();
				}

				//11:ねじり飯粒
				if (GM.instance.bl_pattern == 11)
				{
					enemy_bullet20();
				}

				//12:小惑星ねじり
				if (GM.instance.bl_pattern == 12)
				{
					enemy_bullet19();
				}

				//13:夫婦剣型
				if (GM.instance.bl_pattern == 13)
				{
					enemy_bullet2();
				}

				//14:小粒鋭利+α
				if (GM.instance.bl_pattern == 14)
				{
					enemy_bullet3();
				}

				//15:シャケ(紅葉)+花(アリス、妖精、太陽)
				if (GM.instance.bl_pattern == 15)
				{
					enemy_bullet5();
				}

				//16:エナジー球光(レーザー)
				if (GM.instance.bl_pattern == 16)
				{
					enemy_bullet7();
				}

				//17:大玉
				if (GM.instance.bl_pattern == 17)
				{
					enemy_bullet11();
				}

				//18:ばってん
				if (GM.instance.bl_pattern == 18)
				{
					enemy_bullet23();
				}

				//19:花(アリス、妖精、太陽)
				if (GM.instance.bl_pattern == 19)
				{
					enemy_bullet8();
				}

				//20:エナジー球光(レーザー)
				if (GM.instance.bl_pattern == 20)
				{
					enemy_bullet12();
				}

				//21:ねじり飯粒カウンター
				if (GM.instance.bl_pattern == 21)
				{
					enemy_bullet21();
				}

				//22:小粒鋭利+フクロウ(環境問題)+ばってん
				if (GM.instance.bl_pattern == 22)
				{
					enemy_bullet22();
				}

				//23:フクロウ(環境問題)+ばってん+小惑星
				if (GM.instance.bl_pattern == 23)
                {
					enemy_bullet27();
				}

				//24:フクロウ(環境問題)+花(アリス、妖精、太陽)
				if (GM.instance.bl_pattern == 24)
				{
					enemy_bullet26();
				}

				//25:魚(お魚天国、パズラーシャワー、コーラルシーアドベンチャー)+α
				if (GM.instance.bl_pattern == 25)
				{
					enemy_bullet10();
				}

				//26:イベント用弾幕「ハート」
				if (GM.instance.bl_pattern == 26)
                {
					enemy_bullet24();
				}

				//27:イベント用弾幕「魚(お魚天国、パズラーシャワー、コーラルシーアドベンチャー)」
				if (GM.instance.bl_pattern == 27)
				{
					enemy_bullet25();
				}

				//28:黄色、フクロウ、水色
				if (GM.instance.bl_pattern == 28)
				{
					enemy_bullet28();
				}

				//29:フクロウ(環境問題)、水色ねじり、フクロウ(環境問題)
				if (GM.instance.bl_pattern == 29)
				{
					enemy_bullet29();
				}

				//30:フクロウ(環境問題)、フクロウ、花(アリス、妖精、太陽)、フクロウ(環境問題)、フクロウ
				if (GM.instance.bl_pattern == 30)
				{
					enemy_bullet30();
				}
			}
		}

		// The player's shots hit the enemy as atarihantei takes the ship's hits: 10 HP a shot.
		void OnTriggerEnter2D(Collider2D collision)
		{
			// The tag is compared as a string, and a collider with any other tag leaves HP
			// untouched. Nothing here clamps enemyHP, so it can go below zero; the barrage methods
			// then treat it like their lowest band.
			if (collision.tag == "char_bullet")
			{
				GM.instance.enemyHP -= 10;
			}
		}

		//弾幕設定。色に注意。
		void enemy_bullet1()    //フクロウ(環境問題)
		{
			// The period pattern_hp[0] shrinks as HP falls, from 30 at 5000 or more down to 12
			// below 1000. At HP 3500 the period is 24, so volleys fire at count 192, 216, 240 and
			// so on, starting from the first multiple of 24 that is not below 180.
			if (GM.instance.enemyHP >= 5000)
			{
				pattern_hp[0] = 30;
			}
			else if (GM.instance.enemyHP >= 4000)
			{
				pattern_hp[0] = 27;
			}
			else if (GM.instance.enemyHP >= 3000)
			{
				pattern_hp[0] = 24;
			}
			else if (GM.instance.enemyHP >= 2000)
			{
				pattern_hp[0] = 20;
			}
			else if (GM.instance.enemyHP >= 1000)
			{
				pattern_hp[0] = 15;
			}
			else
			{
				pattern_hp[0] = 12;
			}

			if (GM.instance.count >= 180 && GM.instance.count % pattern_hp[0] == 0 )
			{
				Asource.PlayOneShot(bl_shoot);
                //32本1層
                rnd_num = UnityEngine.Random.Range(0, 180);
                // 180 * i / 32 is integer division, so the 32 angles step by 5 or 6 degrees: i = 1
                // gives 5, i = 3 gives 16 and i = 31 gives 174, each added to rnd_num (0 to 179).
                for (int i = 0; i < 32; i++)
                {
					// e_bl_angle is set as well because the pool's create function uses it as the
					// spawn rotation when this Get has to make a new bullet. The in-place
					// eulerAngles write works only because e_bl_angle is a field rather than a
					// property.
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, rnd_num + 180 * i / 32);
					var bl_obj = e1_bl_pool.Get();
					bl_obj.transform.position = gameObject.transform.position;
					bl_obj.transform.eulerAngles = new UnityEngine.Vector3(0, 0, rnd_num + 180 * i / 32);
				}
			}
		}
		void enemy_bullet2() //夫婦剣型
		{
			// Five sword bullets every 50 counts from 180. Here vangle points from the player to
			// the enemy.
			if (GM.instance.count >= 180 && GM.instance.count % 50 == 0)
			{
				Asource.PlayOneShot(bl_shoot);
				rnd_num = UnityEngine.Random.Range(-5, 5);
				vangle.x = transform.position.x - GM.instance.char_position.x;
				vangle.y = transform.position.y - GM.instance.char_position.y;
				for (int i = 0; i < 5; i++)
				{
					// 80 * i / 5 and 40 * i / 5 are 16i and 8i, so the shots sit 24 degrees apart
					// at offsets 42, 66, 90, 114 and 138, plus rnd_num (-5 to 4). Atan2 returns
					// radians, and scaling by 90 / Mathf.PI gives half the angle in degrees: an
					// enemy straight above the player gives atan2 = π/2 and a term of 45.
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, rnd_num + 42 + 80 * i / 5 + Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI + 40 * i / 5);
					var bl_obj = e2_bl_pool.Get();
					bl_obj.transform.position = gameObject.transform.position;
					bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
				}
			}
		}

		void enemy_bullet3() //小粒鋭利+α(エナジー球光、ばってん)
		{
			// Fires on every count divisible by 5 from 180: 20 bullets 9 degrees apart (180 * i /
			// 20 divides evenly), from rnd_num to rnd_num + 171.
			if (GM.instance.count >= 180 && GM.instance.count % 5 == 0)
			{
				Asource.PlayOneShot(bl_shoot);
                rnd_num = UnityEngine.Random.Range(0, 180);
				for (int i = 0; i < 20; i++)
				{
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, rnd_num + 180 * i / 20);
					var bl_obj = e3_bl_pool.Get();
					// rb2d_e.position is a Vector2, so the bullet's z becomes 0.
					bl_obj.transform.position = rb2d_e.position;
					bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
				}
			}
		}
		void enemy_bullet4() //シャケ(紅葉)
		{
			// pattern_hp[0] is the period and pattern_hp[1] the bullet count; both tighten as HP
			// falls, ending at 4 bullets every 5 counts below 400. At HP 1000 the band gives 45
			// and 16, so each volley places 16 bullets at rnd_num plus 0, 11, 22, 33, 45 and so on
			// up to 168 degrees.
			if (GM.instance.enemyHP >= 3000)
			{
				pattern_hp[0] = 90;
				pattern_hp[1] = 12;
			}
			else if (GM.instance.enemyHP >= 2000)
			{
				pattern_hp[0] = 75;
				pattern_hp[1] = 14;
			}
			else if (GM.instance.enemyHP >= 1500)
			{
				pattern_hp[0] = 60;
				pattern_hp[1] = 14;
			}
			else if (GM.instance.enemyHP >= 800)
			{
				pattern_hp[0] = 45;
				pattern_hp[1] = 16;
			}
			else if (GM.instance.enemyHP >= 400) {
				pattern_hp[0] = 10;
				pattern_hp[1] = 6;
			}
			else
			{
				pattern_hp[0] = 5;
				pattern_hp[1] = 4;
			}

			if (GM.instance.count >= 180 && GM.instance.count % pattern_hp[0] == 0)
			{
				Asource.PlayOneShot(bl_shoot);
				rnd_num = UnityEngine.Random.Range(0, 60);
				for (int i = 0; i < pattern_hp[1]; i++)
				{
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, rnd_num + 180 * i / pattern_hp[1]);
					var bl_obj = e4_bl_pool.Get();
					bl_obj.transform.position = gameObject.transform.position;
					bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
				}
			}
		}
		void enemy_bullet5() //シャケ(紅葉)+花(アリス、妖精、太陽)
		{
			// Two layers. A 15-way e5 ring fires every 30 counts, at angles rnd_num + 12i because
			// 180 * i / 15 divides evenly. Below 2000 HP one aimed e10 bullet is added every 60
			// counts, or every 45 below 1000; the two HP ranges do not overlap.
			if (GM.instance.count >= 180 && GM.instance.count % 30 == 0)
			{
				Asource.PlayOneShot(bl_shoot);
				rnd_num = UnityEngine.Random.Range(0, 180);
                for (int i = 0; i < 15; i++)
                {
                    GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, rnd_num + 180 * i / 15);
                    var bl_obj = e5_bl_pool.Get();
                    bl_obj.transform.position = rb2d_e.position;
                    bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
                }
            }

            if (GM.instance.count >= 180 && GM.instance.enemyHP < 2000 && GM.instance.enemyHP >= 1000 && GM.instance.count % 60 == 0)
            {
              Asource.PlayOneShot(bl_shoot);
              // vangle runs from the enemy to the player here, the opposite sign from
              // enemy_bullet2, so a player straight below the enemy gives an Atan2 term of -45.
              vangle.x = -transform.position.x + GM.instance.char_position.x;
              vangle.y = -transform.position.y + GM.instance.char_position.y;
              GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
              var bl_obj = e10_bl_pool.Get();
              bl_obj.transform.position = rb2d_e.position;
              bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
            }

            if (GM.instance.count >= 180 && GM.instance.enemyHP < 1000 && GM.instance.count % 45 == 0)
            {
                Asource.PlayOneShot(bl_shoot);
                vangle.x = -transform.position.x + GM.instance.char_position.x;
                vangle.y = -transform.position.y + GM.instance.char_position.y;
                GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
                var bl_obj = e10_bl_pool.Get();
                bl_obj.transform.position = rb2d_e.position;
                bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
            }
        }
		void enemy_bullet6() //魚(お魚天国、パズラーシャワー、コーラルシーアドベンチャー)
		{
			// pattern_hp[0] and [1] are the ring's period and size; [2] and [3] are extra phases
			// within a 30-count cycle for the aimed fish; [4] is how many fish each aimed shot
			// holds. At 3000 HP or more [3] is 0, which repeats the count % 30 == 0 test, so fish
			// fire only at phases 0 and 15; lower bands add phase 7.
			if (GM.instance.enemyHP >= 3000)
			{
				pattern_hp[0] = 30;
				pattern_hp[1] = 16;
				pattern_hp[2] = 15;
				pattern_hp[3] = 0;
				pattern_hp[4] = 1;
			}
			else if (GM.instance.enemyHP >= 2000)
			{
				pattern_hp[0] = 30;
				pattern_hp[1] = 20;
				pattern_hp[2] = 7;
				pattern_hp[3] = 15;
				pattern_hp[4] = 1;
			}
			else if (GM.instance.enemyHP >= 1000)
			{
				pattern_hp[0] = 20;
				pattern_hp[1] = 20;
				pattern_hp[2] = 7;
				pattern_hp[3] = 15;
				pattern_hp[4] = 3;
			}
			else
			{
				pattern_hp[0] = 20;
				pattern_hp[1] = 24;
				pattern_hp[2] = 7;
				pattern_hp[3] = 15;
				pattern_hp[4] = 5;
			}
			if (GM.instance.count >= 180 && GM.instance.count % pattern_hp[0] == 0)
			{
				Asource.PlayOneShot(bl_shoot);
                rnd_num = UnityEngine.Random.Range(0, 180);
                for (int i = 0; i < pattern_hp[1]; i++)
                {
					GM.instance.e_bl_angle.eulerAngles = new Vector3(0, 0, rnd_num + 180 * i / pattern_hp[1]);
					var bl_obj = e1_bl_pool.Get();
					bl_obj.transform.position = gameObject.transform.position;
					bl_obj.transform.eulerAngles = new UnityEngine.Vector3(0, 0, rnd_num + 180 * i / pattern_hp[1]);
				}
			}		
			// vangle is refreshed on every call, not only on firing counts, and the aimed fish
			// below use it.
			vangle.x = -transform.position.x + GM.instance.char_position.x;
			vangle.y = -transform.position.y + GM.instance.char_position.y;
			if (GM.instance.count >= 180)
			{
				if (GM.instance.count % 30 == 0 || GM.instance.count % 30 == pattern_hp[2] || GM.instance.count % 30 == pattern_hp[3])
				{
					Asource.PlayOneShot(bl_shoot);
					for (int i = 0; i < pattern_hp[4]; i++)
					{
						// (pattern_hp[4] - 1) / 2 is integer division and the offsets step by 1
						// degree: 5 fish get -2, -1, 0, 1, 2 around the aim line and 3 fish get
						// -1, 0, 1.
						GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI - (pattern_hp[4] - 1) / 2 + i);
						var bl_obj = e6_bl_pool.Get();
						bl_obj.transform.position = gameObject.transform.position;
						bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
					}
				}
			}
		}
		void enemy_bullet7() //エナジー球光(レーザー)
		{
			// Draws a five-point star of radius size = 80 around rb2d_e.position. e7_1 bullets
			// fire on count % 120 == 0 and e7_2 bullets on count % 120 == 60, so a burst comes
			// every 60 counts. The vertices lie at 18, 162, 306, 90 and 234 degrees, each 144
			// degrees on from the last. Each of the five blocks in the loop walks one edge in 16
			// steps, so a burst places 80 bullets.
			if(GM.instance.count >= 180 && GM.instance.count % 120 == 0)
            {
				Asource.PlayOneShot(bl_shoot);
				size = 80;
				for (int i = 0; i < 16; i++)
				{
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
					// First edge, from 18 to 162 degrees. Both ends share sin 18°, so y stays at
					// centre + 80 × 0.309 ≈ 24.7 while x starts at +76.1 and moves by i/16 of
					// -152.2. At i = 15 x reaches about -66.6; the next edge's i = 0 supplies the
					// vertex itself.
					b_position = new Vector2(rb2d_e.position.x + size * (Mathf.Cos(1 / 10f * Mathf.PI) + (Mathf.Cos(9 / 10f * Mathf.PI) - Mathf.Cos(1 / 10f * Mathf.PI)) * i / 16), rb2d_e.position.y + size * (Mathf.Sin(1 / 10f * Mathf.PI)));
					// vangle is the new point minus GM.instance.enemy_position, which Update set
					// from transform.position earlier in this call. Each bullet's angle therefore
					// follows the line from the centre out through its point, halved by the 90 /
					// Mathf.PI scale.
					vangle.x =  rb2d_e.position.x + size * (Mathf.Cos(1 / 10f * Mathf.PI) + (Mathf.Cos(9 / 10f * Mathf.PI) - Mathf.Cos(1 / 10f * Mathf.PI)) * i / 16) - GM.instance.enemy_position.x ;
					vangle.y =  rb2d_e.position.y + size * (Mathf.Sin(1 / 10f * Mathf.PI)) - GM.instance.enemy_position.y ;
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
					bl_shoot_7_1(b_position, GM.instance.e_bl_angle.eulerAngles);

					// For the other four edges b_position.y divides by 10 + (stage - stage % 15) /
					// 15 instead of 16: that is 10 for stages 0 to 14 and 12 for stages 30 to 44.
					// y therefore moves faster than x along the edge, by 16/10 at low stages, and
					// the shape depends on stage. vangle.y still divides by 16.
					b_position = new Vector2(rb2d_e.position.x + size * (Mathf.Cos(9 / 10f * Mathf.PI) + (Mathf.Cos(17 / 10f * Mathf.PI) - Mathf.Cos(9 / 10f * Mathf.PI)) * i / 16), rb2d_e.position.y + size * (Mathf.Sin(9 / 10f * Mathf.PI) + (Mathf.Sin(17 / 10f * Mathf.PI) - Mathf.Sin(9 / 10f * Mathf.PI)) * i / (10 + (GM.instance.stage - GM.instance.stage % 15) / 15)));
					vangle.x = rb2d_e.position.x + size * (Mathf.Cos(9 / 10f * Mathf.PI) + (Mathf.Cos(17 / 10f * Mathf.PI) - Mathf.Cos(9 / 10f * Mathf.PI)) * i / 16) - GM.instance.enemy_position.x;
					vangle.y = rb2d_e.position.y + size * (Mathf.Sin(9 / 10f * Mathf.PI) + (Mathf.Sin(17 / 10f * Mathf.PI) - Mathf.Sin(9 / 10f * Mathf.PI)) * i / 16) - GM.instance.enemy_position.y;
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
					bl_shoot_7_1(b_position, GM.instance.e_bl_angle.eulerAngles);

					b_position = new Vector2(rb2d_e.position.x + size * (Mathf.Cos(17 / 10f * Mathf.PI) + (Mathf.Cos(Mathf.PI / 2) - Mathf.Cos(17 / 10f * Mathf.PI)) * i / 16), rb2d_e.position.y + size * (Mathf.Sin(17 / 10f * Mathf.PI) + (Mathf.Sin(Mathf.PI / 2) - Mathf.Sin(17 / 10f * Mathf.PI)) * i / (10 + (GM.instance.stage - GM.instance.stage % 15) / 15)));
					vangle.x = rb2d_e.position.x + size * (Mathf.Cos(17 / 10f * Mathf.PI) + (Mathf.Cos(Mathf.PI / 2) - Mathf.Cos(17 / 10f * Mathf.PI)) * i / 16) - GM.instance.enemy_position.x;
					vangle.y = rb2d_e.position.y + size * (Mathf.Sin(17 / 10f * Mathf.PI) + (Mathf.Sin(Mathf.PI / 2) - Mathf.Sin(17 / 10f * Mathf.PI)) * i / 16) - GM.instance.enemy_position.y;
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
					bl_shoot_7_1(b_position, GM.instance.e_bl_angle.eulerAngles);

					b_position = new Vector2(rb2d_e.position.x + size * (Mathf.Cos(Mathf.PI / 2) + (Mathf.Cos(13 / 10f * Mathf.PI) - Mathf.Cos(Mathf.PI / 2)) * i / 16), rb2d_e.position.y + size * (Mathf.Sin(Mathf.PI / 2) + (Mathf.Sin(13 / 10f * Mathf.PI) - Mathf.Sin(Mathf.PI / 2)) * i / (10 + (GM.instance.stage - GM.instance.stage % 15) / 15)));
					vangle.x = rb2d_e.position.x + size * (Mathf.Cos(Mathf.PI / 2) + (Mathf.Cos(13 / 10f * Mathf.PI) - Mathf.Cos(Mathf.PI / 2)) * i / 16) - GM.instance.enemy_position.x;
					vangle.y = rb2d_e.position.y + size * (Mathf.Sin(Mathf.PI / 2) + (Mathf.Sin(13 / 10f * Mathf.PI) - Mathf.Sin(Mathf.PI / 2)) * i / 16) - GM.instance.enemy_position.y;
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
					bl_shoot_7_1(b_position, GM.instance.e_bl_angle.eulerAngles);

					b_position = new Vector2(rb2d_e.position.x + size * (Mathf.Cos(13 / 10f * Mathf.PI) + (Mathf.Cos(1 / 10f * Mathf.PI) - Mathf.Cos(13 / 10f * Mathf.PI)) * i / 16), rb2d_e.position.y + size * (Mathf.Sin(13 / 10f * Mathf.PI) + (Mathf.Sin(1 / 10f * Mathf.PI) - Mathf.Sin(13 / 10f * Mathf.PI)) * i / (10 + (GM.instance.stage - GM.instance.stage % 15) / 15)));
					vangle.x = rb2d_e.position.x + size * (Mathf.Cos(13 / 10f * Mathf.PI) + (Mathf.Cos(1 / 10f * Mathf.PI) - Mathf.Cos(13 / 10f * Mathf.PI)) * i / 16) - GM.instance.enemy_position.x;
					vangle.y = rb2d_e.position.y + size * (Mathf.Sin(13 / 10f * Mathf.PI) + (Mathf.Sin(1 / 10f * Mathf.PI) - Mathf.Sin(13 / 10f * Mathf.PI)) * i / 16) - GM.instance.enemy_position.y;
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
					bl_shoot_7_1(b_position, GM.instance.e_bl_angle.eulerAngles);
				}
			}
			// Same five edges, built the same way, 60 counts after the first burst; every point
			// goes through bl_shoot_7_2 and so uses e7_2 bullets.
			if (GM.instance.count >= 180 && GM.instance.count % 120 == 60)
			{
				Asource.PlayOneShot(bl_shoot);
				size = 80;
				for (int i = 0; i < 16; i++)
				{
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
					b_position = new Vector2(rb2d_e.position.x + size * (Mathf.Cos(1 / 10f * Mathf.PI) + (Mathf.Cos(9 / 10f * Mathf.PI) - Mathf.Cos(1 / 10f * Mathf.PI)) * i / 16), rb2d_e.position.y + size * (Mathf.Sin(1 / 10f * Mathf.PI)));
					vangle.x = rb2d_e.position.x + size * (Mathf.Cos(1 / 10f * Mathf.PI) + (Mathf.Cos(9 / 10f * Mathf.PI) - Mathf.Cos(1 / 10f * Mathf.PI)) * i / 16) - GM.instance.enemy_position.x;
					vangle.y = rb2d_e.position.y + size * (Mathf.Sin(1 / 10f * Mathf.PI)) - GM.instance.enemy_position.y;
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
					bl_shoot_7_2(b_position, GM.instance.e_bl_angle.eulerAngles);

					b_position = new Vector2(rb2d_e.position.x + size * (Mathf.Cos(9 / 10f * Mathf.PI) + (Mathf.Cos(17 / 10f * Mathf.PI) - Mathf.Cos(9 / 10f * Mathf.PI)) * i / 16), rb2d_e.position.y + size * (Mathf.Sin(9 / 10f * Mathf.PI) + (Mathf.Sin(17 / 10f * Mathf.PI) - Mathf.Sin(9 / 10f * Mathf.PI)) * i / (10 + (GM.instance.stage - GM.instance.stage % 15) / 15)));
					vangle.x = rb2d_e.position.x + size * (Mathf.Cos(9 / 10f * Mathf.PI) + (Mathf.Cos(17 / 10f * Mathf.PI) - Mathf.Cos(9 / 10f * Mathf.PI)) * i / 16) - GM.instance.enemy_position.x;
					vangle.y = rb2d_e.position.y + size * (Mathf.Sin(9 / 10f * Mathf.PI) + (Mathf.Sin(17 / 10f * Mathf.PI) - Mathf.Sin(9 / 10f * Mathf.PI)) * i / 16) - GM.instance.enemy_position.y;
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
					bl_shoot_7_2(b_position, GM.instance.e_bl_angle.eulerAngles);

					b_position = new Vector2(rb2d_e.position.x + size * (Mathf.Cos(17 / 10f * Mathf.PI) + (Mathf.Cos(Mathf.PI / 2) - Mathf.Cos(17 / 10f * Mathf.PI)) * i / 16), rb2d_e.position.y + size * (Mathf.Sin(17 / 10f * Mathf.PI) + (Mathf.Sin(Mathf.PI / 2) - Mathf.Sin(17 / 10f * Mathf.PI)) * i / (10 + (GM.instance.stage - GM.instance.stage % 15) / 15)));
					vangle.x = rb2d_e.position.x + size * (Mathf.Cos(17 / 10f * Mathf.PI) + (Mathf.Cos(Mathf.PI / 2) - Mathf.Cos(17 / 10f * Mathf.PI)) * i / 16) - GM.instance.enemy_position.x;
					vangle.y = rb2d_e.position.y + size * (Mathf.Sin(17 / 10f * Mathf.PI) + (Mathf.Sin(Mathf.PI / 2) - Mathf.Sin(17 / 10f * Mathf.PI)) * i / 16) - GM.instance.enemy_position.y;
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
					bl_shoot_7_2(b_position, GM.instance.e_bl_angle.eulerAngles);

					b_position = new Vector2(rb2d_e.position.x + size * (Mathf.Cos(Mathf.PI / 2) + (Mathf.Cos(13 / 10f * Mathf.PI) - Mathf.Cos(Mathf.PI / 2)) * i / 16), rb2d_e.position.y + size * (Mathf.Sin(Mathf.PI / 2) + (Mathf.Sin(13 / 10f * Mathf.PI) - Mathf.Sin(Mathf.PI / 2)) * i / (10 + (GM.instance.stage - GM.instance.stage % 15) / 15)));
					vangle.x = rb2d_e.position.x + size * (Mathf.Cos(Mathf.PI / 2) + (Mathf.Cos(13 / 10f * Mathf.PI) - Mathf.Cos(Mathf.PI / 2)) * i / 16) - GM.instance.enemy_position.x;
					vangle.y = rb2d_e.position.y + size * (Mathf.Sin(Mathf.PI / 2) + (Mathf.Sin(13 / 10f * Mathf.PI) - Mathf.Sin(Mathf.PI / 2)) * i / 16) - GM.instance.enemy_position.y;
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
					bl_shoot_7_2(b_position, GM.instance.e_bl_angle.eulerAngles);

					b_position = new Vector2(rb2d_e.position.x + size * (Mathf.Cos(13 / 10f * Mathf.PI) + (Mathf.Cos(1 / 10f * Mathf.PI) - Mathf.Cos(13 / 10f * Mathf.PI)) * i / 16), rb2d_e.position.y + size * (Mathf.Sin(13 / 10f * Mathf.PI) + (Mathf.Sin(1 / 10f * Mathf.PI) - Mathf.Sin(13 / 10f * Mathf.PI)) * i / (10 + (GM.instance.stage - GM.instance.stage % 15) / 15)));
					vangle.x = rb2d_e.position.x + size * (Mathf.Cos(13 / 10f * Mathf.PI) + (Mathf.Cos(1 / 10f * Mathf.PI) - Mathf.Cos(13 / 10f * Mathf.PI)) * i / 16) - GM.instance.enemy_position.x;
					vangle.y = rb2d_e.position.y + size * (Mathf.Sin(13 / 10f * Mathf.PI) + (Mathf.Sin(1 / 10f * Mathf.PI) - Mathf.Sin(13 / 10f * Mathf.PI)) * i / 16) - GM.instance.enemy_position.y;
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
					bl_shoot_7_2(b_position, GM.instance.e_bl_angle.eulerAngles);

				}
			}
			// Single aimed e5 bullets toward the player, with no sound: every 90 counts while HP
			// is 1000 to 2999 and every 60 below 1000.
			if (GM.instance.count >= 180 && GM.instance.enemyHP >= 1000 && GM.instance.enemyHP < 3000 && GM.instance.count % 90 == 0)
            {
				vangle.x = -transform.position.x + GM.instance.char_position.x;
				vangle.y = -transform.position.y + GM.instance.char_position.y;
				GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
				var bl_obj = e5_bl_pool.Get();
				bl_obj.transform.position = rb2d_e.position;
				bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
			}
			if (GM.instance.count >= 180 && GM.instance.enemyHP < 1000 && GM.instance.count % 60 == 0)
			{
				vangle.x = -transform.position.x + GM.instance.char_position.x;
				vangle.y = -transform.position.y + GM.instance.char_position.y;
				GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
				var bl_obj = e5_bl_pool.Get();
				bl_obj.transform.position = rb2d_e.position;
				bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
			}
		}
		void enemy_bullet8() //花(アリス、妖精、太陽)(ランダム)
		{
			// Rings every 20 counts whose size grows with stage: 16 + (stage - stage % 10) / 10,
			// so stage 25 gives 18 directions. Each direction gets two bullets, one from e1 and
			// one from e8, with the same angle and spawn point.
			if (GM.instance.count >= 180 && GM.instance.count % 20 == 0)
			{
				Asource.PlayOneShot(bl_shoot);
				rnd_num = UnityEngine.Random.Range(0, 180);
				for (int i = 0; i < 16 + (GM.instance.stage - GM.instance.stage % 10) / 10; i++)
				{
					// With 18 directions, i = 1 gives rnd_num + 10 and i = 17 gives rnd_num + 170,
					// all in integer degrees.
					delta = rnd_num + 180 * i / (16 + (GM.instance.stage - GM.instance.stage % 10) / 10);
					var bl_obj = e1_bl_pool.Get();
					bl_obj.transform.position = gameObject.transform.position;
					bl_obj.transform.eulerAngles = new UnityEngine.Vector3(0, 0, delta);
					var bl_obj2 = e8_bl_pool.Get();
					bl_obj2.transform.position = gameObject.transform.position;
					bl_obj2.transform.eulerAngles = new UnityEngine.Vector3(0, 0, delta);
				}
			}
		}
		void enemy_bullet9() //花(アリス、妖精、太陽)
		{
			// pattern_hp[0] is the period of the e1 rain and pattern_hp[1] the period of the e16_1
			// rain. The band at 4500 or more leaves pattern_hp[1] unchanged, and it is not read
			// there because the second layer needs HP below 4500.
			if (GM.instance.enemyHP >= 4500)
			{
				pattern_hp[0] = 5;
			}
			else if (GM.instance.enemyHP >= 3000) {
				pattern_hp[0] = 4;
				pattern_hp[1] = 8;
			}
			else if (GM.instance.enemyHP >= 1500)
			{
				pattern_hp[0] = 3;
				pattern_hp[1] = 8;
			}
			else if (GM.instance.enemyHP >= 600)
			{
				pattern_hp[0] = 3;
				pattern_hp[1] = 5;
			}
			else
			{
				pattern_hp[0] = 2;
				pattern_hp[1] = 3;
			}

			if (GM.instance.count >= 180 && GM.instance.count % pattern_hp[0] == 0)
			{
				Asource.PlayOneShot(bl_shoot);
				// The bullet spawns at a random x from 200 to 579 on the line y = 650 rather than
				// at the enemy, heading at 130 to 139 degrees. The second layer repeats the recipe
				// with its own draws.
				rnd_num = UnityEngine.Random.Range(0, 10);
				rnd_num_2 = UnityEngine.Random.Range(200, 580);
				GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, 120 + 10 + rnd_num);
				b_position.x = rnd_num_2;
				b_position.y = 650;
				var bl_obj = e1_bl_pool.Get();
				bl_obj.transform.position = b_position;
				bl_obj.transform.eulerAngles = new UnityEngine.Vector3(0, 0, 120 + 10 + rnd_num);
			}

			if (GM.instance.count >= 180 && GM.instance.enemyHP < 4500 && GM.instance.count % pattern_hp[1] == 0)
			{
				Asource.PlayOneShot(bl_shoot);
				rnd_num = UnityEngine.Random.Range(0, 10);
				rnd_num_2 = UnityEngine.Random.Range(200, 580);
				GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, 120 + 10 + rnd_num);
				b_position.x = rnd_num_2;
				b_position.y = 650;
				var bl_obj = e16_1_bl_pool.Get();
				bl_obj.transform.position = b_position;
				bl_obj.transform.eulerAngles = new UnityEngine.Vector3(0, 0, 120 + 10 + rnd_num);
			}
		}
		void enemy_bullet10() //魚(お魚天国、パズラーシャワー、コーラルシーアドベンチャー)+α
		{
			// Fires on every call once count reaches 180, with no period test, so one e10 bullet
			// leaves per call.
			size = 80;
			if (GM.instance.count >= 180)
			{
				Asource.PlayOneShot(bl_shoot);
				rnd_num = UnityEngine.Random.Range(0, 10);
				GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, 120 + 10 + rnd_num);
				// The spawn point traces a Lissajous curve around the enemy. With θ = (count × 4)
				// % 360 degrees, x = 80·sin 2θ and y = 80·sin 3θ, which repeats every 90 counts.
				// At count 190, θ = 40°, giving offsets of about (78.8, 69.3).
				b_position.x = rb2d_e.position.x + size * Mathf.Sin(2 * ((GM.instance.count * 4) % 360) * Mathf.PI / 180);
				b_position.y = rb2d_e.position.y + size * Mathf.Sin(3 * ((GM.instance.count * 4) % 360) * Mathf.PI / 180);
				var bl_obj = e10_bl_pool.Get();
				bl_obj.transform.position = b_position;
				bl_obj.transform.eulerAngles = new UnityEngine.Vector3(0, 0, 0);
			}
		}
		void enemy_bullet11() //大玉
		{

			// The test is count > 180, so the first big shot comes at 225. Odd multiples of 45
			// (225, 315, 405) aim at (60 - rnd_num) / 2, which integer division makes 25 to 30
			// degrees; multiples of 90 (270, 360) aim at (120 + rnd_num) / 2, 60 to 64 degrees.
			if (GM.instance.count > 180 && GM.instance.count % 45 == 0 && (GM.instance.count % 90) != 0)
			{
				Asource.PlayOneShot(bl_shoot);
				rnd_num = UnityEngine.Random.Range(0, 10);
				var bl_obj = e11_bl_pool.Get();
				bl_obj.transform.position = gameObject.transform.position;
				bl_obj.transform.eulerAngles = new UnityEngine.Vector3(0, 0, (60 - rnd_num) / 2);

			}

			if (GM.instance.count > 180 && GM.instance.count % 90 == 0)
			{
				Asource.PlayOneShot(bl_shoot);
				rnd_num = UnityEngine.Random.Range(0, 10);
				var bl_obj = e11_bl_pool.Get();
				bl_obj.transform.position = gameObject.transform.position;
				bl_obj.transform.eulerAngles = new UnityEngine.Vector3(0, 0, (120 +rnd_num) / 2);

			}
			// A 12-way e1 ring, 15 degrees apart, every 30 counts at 1500 HP or more and every 20
			// counts below.
			if (GM.instance.count > 180 && GM.instance.enemyHP >= 1500 && GM.instance.count % 30 == 0)
			{
				Asource.PlayOneShot(bl_shoot);
				rnd_num = UnityEngine.Random.Range(0, 180);
				for (int i = 0; i < 12; i++)
				{
					var bl_obj = e1_bl_pool.Get();
					bl_obj.transform.position = gameObject.transform.position;
					bl_obj.transform.eulerAngles = new UnityEngine.Vector3(0, 0, rnd_num + 180 * i / 12);
				}
			}
			if (GM.instance.count > 180 && GM.instance.enemyHP < 1500 && GM.instance.count % 20 == 0)
			{
				Asource.PlayOneShot(bl_shoot);
				rnd_num = UnityEngine.Random.Range(0, 180);
				for (int i = 0; i < 12; i++)
				{
					var bl_obj = e1_bl_pool.Get();
					bl_obj.transform.position = gameObject.transform.position;
					bl_obj.transform.eulerAngles = new UnityEngine.Vector3(0, 0, rnd_num + 180 * i / 12);
				}
			}
		}
		void enemy_bullet12() //エナジー球光(レーザー)
		{
			// Five e1 bullets on every even count, 36 degrees apart, sharing a swinging base angle
			// of -30 + 8·sin(π·count/600 + π)·180/π. The sine repeats every 1200 counts and,
			// scaled by 180/π, swings about ±458 degrees. At count 300 it is sin(1.5π) = -1, so
			// the base angle is about -488.
			if (GM.instance.count >= 180 && (GM.instance.count % 2) == 0)
            {
				Asource.PlayOneShot(bl_shoot);
				size = 8;
				for (int i = 0; i < 5; i++)
				{
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, 180 * i / 5);
					var bl_obj_0 = e1_bl_pool.Get();
					bl_obj_0.transform.position = gameObject.transform.position;
					bl_obj_0.transform.eulerAngles = new UnityEngine.Vector3(0, 0, -30f + (size * Mathf.Sin(Mathf.PI / 600 * GM.instance.count + Mathf.PI) * 180 / Mathf.PI) + 180 * i / 5);
				}
			}
			// Aimed single e5 bullets, every 60 counts from 1000 to 2999 HP and every 45 below
			// 1000, played without sound.
			if (GM.instance.count >= 180 && GM.instance.enemyHP < 3000 && GM.instance.enemyHP >= 1000 && GM.instance.count % 60 == 0)
			{
				vangle.x = -transform.position.x + GM.instance.char_position.x;
				vangle.y = -transform.position.y + GM.instance.char_position.y;
				GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
				var bl_obj = e5_bl_pool.Get();
				bl_obj.transform.position = rb2d_e.position;
				bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
			}

			if (GM.instance.count >= 180 && GM.instance.enemyHP < 1000 && GM.instance.count % 45 == 0)
			{
				vangle.x = -transform.position.x + GM.instance.char_position.x;
				vangle.y = -transform.position.y + GM.instance.char_position.y;
				GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
				var bl_obj = e5_bl_pool.Get();
				bl_obj.transform.position = rb2d_e.position;
				bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
			}
		}
		void enemy_bullet13() //小粒青
		{
			// A five-way e13 fan fires every 45 counts at 1000 HP or more and every 30 below.
			// Under 2000 HP a 12-way e1 fan is added every 10 counts.
			if (GM.instance.enemyHP >= 1000)
			{
				pattern_hp[0] = 45;
			}
			else
			{
				pattern_hp[0] = 30;
			}

			if (GM.instance.count >= 180 && GM.instance.count % pattern_hp[0] == 0)
			{
				Asource.PlayOneShot(bl_shoot);
				rnd_num = UnityEngine.Random.Range(-5, 5);
				vangle.x = transform.position.x - GM.instance.char_position.x;
				vangle.y = transform.position.y - GM.instance.char_position.y;
				for (int i = 0; i < 5; i++)
				{
					// The fan is aimed off the player-to-enemy line. 60 * i / 5 is 12i in integer
					// arithmetic, so the five shots sit 12 degrees apart at offsets 65 to 113,
					// plus rnd_num and the halved Atan2 term.
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, rnd_num + 65 + (60 * i / 5 + Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI));
					var bl_obj = e13_bl_pool.Get();
					bl_obj.transform.position = gameObject.transform.position;
					bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
				}
			}

			if (GM.instance.count >= 180 && GM.instance.count % 10 == 0 && GM.instance.enemyHP < 2000)
			{
				Asource.PlayOneShot(bl_shoot);
				for (int i = 0; i < 12; i++)
				{
					vangle.x = transform.position.x - GM.instance.char_position.x;
					vangle.y = transform.position.y - GM.instance.char_position.y;
					// Twelve shots at 125 + 10i plus the halved Atan2 term, 10 degrees apart from
					// 125 to 235.
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, 125 + (120*i /12 + Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI));
					var bl_obj = e1_bl_pool.Get();
					bl_obj.transform.position = gameObject.transform.position;
					bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
				}
			}
		}
		void enemy_bullet14() //変則剣型
		{
			// pattern_hp[0] paces the five-way e13 fan and pattern_hp[1] the single aimed e6
			// bullet. The fan also needs HP below 2000, so it runs every 60 counts from 1000 to
			// 1999 and every 45 below 1000. The aimed bullet fires every 30 counts, or every 20
			// below 1000.
			if (GM.instance.enemyHP >= 1000)
			{
				pattern_hp[0] = 60;
				pattern_hp[1] = 30;
			}
			else
			{
				pattern_hp[0] = 45;
				pattern_hp[1] = 20;
			}

			if (GM.instance.count >= 180 && GM.instance.count % pattern_hp[0] == 0 && GM.instance.enemyHP < 2000)
			{
				Asource.PlayOneShot(bl_shoot);
				rnd_num = UnityEngine.Random.Range(-5, 5);
				for (int i = 0; i < 5; i++)
				{
					vangle.x = transform.position.x - GM.instance.char_position.x;
					vangle.y = transform.position.y - GM.instance.char_position.y;
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, rnd_num + 65 + (60 * i / 5 + Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI));
					var bl_obj = e13_bl_pool.Get();
					bl_obj.transform.position = gameObject.transform.position;
					bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
				}
			}

			// vangle is recomputed here with the reverse sign from the fan's, player minus enemy,
			// before the aimed e6 shot uses it.
			vangle.x = -transform.position.x + GM.instance.char_position.x;
			vangle.y = -transform.position.y + GM.instance.char_position.y;
			if (GM.instance.count >= 180 && GM.instance.count % pattern_hp[1] == 0)
			{
				Asource.PlayOneShot(bl_shoot);
				GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
				var bl_obj = e6_bl_pool.Get();
				bl_obj.transform.position = gameObject.transform.position;
				bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
			}
		}
		void enemy_bullet15() //小粒鋭利
		{
			// pattern_hp[0] paces the e13 fan (60, or 45 below 2000 HP) and pattern_hp[1] the line
			// volleys (480, or 300 below 4000).
			if (GM.instance.enemyHP >= 2000)
			{
				pattern_hp[0] = 60;
			}
			else
			{
				pattern_hp[0] = 45;
			}

			if (GM.instance.enemyHP >= 4000)
			{
				pattern_hp[1] = 480;
			}
			else
			{
				pattern_hp[1] = 300;
			}

			// A 12-way e1 fan every 10 counts, 10 degrees apart from 125 to 235 plus the halved
			// Atan2 term.
			if (GM.instance.count >= 180 && GM.instance.count % 10 == 0)
            {
				Asource.PlayOneShot(bl_shoot);
				for (int i = 0; i < 12; i++)
				{
					vangle.x = transform.position.x - GM.instance.char_position.x;
					vangle.y = transform.position.y - GM.instance.char_position.y;
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, 125 + (120 * i / 12 + Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI));
					var bl_obj = e1_bl_pool.Get();
					bl_obj.transform.position = gameObject.transform.position;
					bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
				}
			}

			if (GM.instance.count >= 180 && GM.instance.count % pattern_hp[0] == 0)
			{
				Asource.PlayOneShot(bl_shoot);
				rnd_num = UnityEngine.Random.Range(-5, 5);
				for (int i = 0; i < 5; i++)
				{
					vangle.x = transform.position.x - GM.instance.char_position.x;
					vangle.y = transform.position.y - GM.instance.char_position.y;
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, rnd_num + 65 + (60 * i / 5 + Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI));
					var bl_obj = e13_bl_pool.Get();
					bl_obj.transform.position = gameObject.transform.position;
					bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
				}
			}

			// Line volleys play no sound, and rnd_num here is -10 to 9. At 6000 HP or more four
			// lines go to rnd_num + 45, 15, -15 and -45, 30 degrees apart; otherwise five go to
			// rnd_num + 50, 25, 0, -25 and -50.
			if (GM.instance.count >= 180 && GM.instance.count % pattern_hp[1] == 0)
			{
				rnd_num = UnityEngine.Random.Range(-10, 10);
				if (GM.instance.enemyHP >= 6000)
				{
					for (int i = 0; i < 4; i++)
					{
						GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, rnd_num + 45 - 30 * i);
						// Instantiate takes e_bl_angle as the rotation, so the eulerAngles write
						// just above is what sets the line's direction.
						GameObject.Instantiate(lz_enemy_line_1, rb2d_e.position, GM.instance.e_bl_angle);
					}

				} else
				{
					for (int i = 0; i < 5; i++)
					{
						GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, rnd_num + 50 - 25 * i);
						GameObject.Instantiate(lz_enemy_line_1, rb2d_e.position, GM.instance.e_bl_angle);
					}
				}
			}
		}
		void enemy_bullet16() //ミツバチ
		{
			// pattern_hp[0] is one period shared by two offset shots: e16_1 fires at count % p ==
			// 0 and e16_2 at count % p == p / 2. Integer division makes that 7, 5 or 2 for periods
			// 15, 10 and 5, putting the e16_2 shot near mid-period.
			if (GM.instance.enemyHP >= 2400)
			{
				pattern_hp[0] = 15;
			}
			else if (GM.instance.enemyHP >= 1200)
			{
				pattern_hp[0] = 10;
			}
			else
			{
				pattern_hp[0] = 5;
			}

			if (GM.instance.count >= 180 && GM.instance.count % pattern_hp[0] == 0)
			{
				Asource.PlayOneShot(bl_shoot);
				// rnd_num spans -27 to 26, so the e16_1 shot heads between -37 and 16 degrees and
				// the e16_2 shot below between 73 and 126.
				rnd_num = UnityEngine.Random.Range(-27, 27);
				GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, rnd_num - 10);
				var bl_obj = e16_1_bl_pool.Get();
				bl_obj.transform.position = gameObject.transform.position;
				bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
			}

			if(GM.instance.count >= 180 && GM.instance.count % pattern_hp[0] == pattern_hp[0] / 2)
			{
				Asource.PlayOneShot(bl_shoot);
				rnd_num = UnityEngine.Random.Range(-27, 27);
				GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, rnd_num + 100);
				var bl_obj = e16_2_bl_pool.Get();
				bl_obj.transform.position = gameObject.transform.position;
				bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
			}

			if(GM.instance.count >= 180 && GM.instance.count % 10 == 0)
			{
				Asource.PlayOneShot(bl_shoot);
				rnd_num = UnityEngine.Random.Range(-10, 10);
				for(int i = 0; i < 12; i++)
				{
					// Twelve e1 bullets at the fixed angles -10, 0, 10 and so on up to 100,
					// because 120 * i / 12 is exactly 10i.
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, - 10 + 120 * i / 12);
					var bl_obj = e1_bl_pool.Get();
					bl_obj.transform.position = gameObject.transform.position;
					bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
				}
			}
		}
		void enemy_bullet17() //飯粒
		{
			// A single e17 bullet at a random 0 to 179 degrees. The period falls from 30 at 3200
			// HP or more to 6 below 400.
			if (GM.instance.enemyHP >= 3200)
			{
				pattern_hp[0] = 30;
			}
			else if (GM.instance.enemyHP >= 2200)
			{
				pattern_hp[0] = 20;
			}
			else if (GM.instance.enemyHP >= 1000)
			{
				pattern_hp[0] = 15;
			}
			else if (GM.instance.enemyHP >= 400)
			{
				pattern_hp[0] = 12;
			}
			else
			{
				pattern_hp[0] = 6;
			}

			if (GM.instance.count >= 180 && GM.instance.count % pattern_hp[0] == 0)
            {
				Asource.PlayOneShot(bl_shoot);
				rnd_num = UnityEngine.Random.Range(0, 180);
				GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, rnd_num);
				var bl_obj = e17_bl_pool.Get();
				bl_obj.transform.position = gameObject.transform.position;
				bl_obj.transform.eulerAngles = new UnityEngine.Vector3(0, 0, rnd_num);
			}
		}

		void enemy_bullet18() //小惑星
		{
			// pattern_hp[0] paces the e13 fan: 60 at 5000 HP or more, 45 below.
			if (GM.instance.enemyHP >= 5000)
			{
				pattern_hp[0] = 60;
			}
			else
			{
				pattern_hp[0] = 45;
			}

			// A 12-way e1 fan every 10 counts, as in enemy_bullet15.
			if (GM.instance.count >= 180 && GM.instance.count % 10 == 0)
			{
				Asource.PlayOneShot(bl_shoot);
				for (int i = 0; i < 12; i++)
				{
					vangle.x = transform.position.x - GM.instance.char_position.x;
					vangle.y = transform.position.y - GM.instance.char_position.y;
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, 125 + (120 * i / 12 + Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI));
					var bl_obj = e1_bl_pool.Get();
					bl_obj.transform.position = gameObject.transform.position;
					bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
				}
			}

			if (GM.instance.count >= 180 && GM.instance.count % pattern_hp[0] == 0)
			{
				Asource.PlayOneShot(bl_shoot);
				rnd_num = UnityEngine.Random.Range(-5, 5);
				for (int i = 0; i < 5; i++)
				{
					vangle.x = transform.position.x - GM.instance.char_position.x;
					vangle.y = transform.position.y - GM.instance.char_position.y;
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, rnd_num + 65 + (60 * i / 5 + Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI));
					var bl_obj = e13_bl_pool.Get();
					bl_obj.transform.position = gameObject.transform.position;
					bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
				}
			}

			// Above 7500 HP the timing depends on count alone: lz_enemy_line_2 at -90 degrees at
			// count 240 and lz_enemy_line_1 at 90 at count 480. After that, lz_enemy_1 fires at 90
			// on 960, 1440 and so on, and lz_enemy_2 at -90 on 720, 1200 and so on.
			if(GM.instance.enemyHP > 7500)
            {
				if(GM.instance.count == 240)
                {
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, -90);
					GameObject.Instantiate(lz_enemy_line_2, rb2d_e.position, GM.instance.e_bl_angle);
				}
				if(GM.instance.count == 480)
                {
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, 90);
					GameObject.Instantiate(lz_enemy_line_1, rb2d_e.position, GM.instance.e_bl_angle);
				}
				if(GM.instance.count > 480 && GM.instance.count % 480 == 0)
                {
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, 90);
					GameObject.Instantiate(lz_enemy_1, rb2d_e.position, GM.instance.e_bl_angle);
				} else if (GM.instance.count > 480 && GM.instance.count % 480 == 240)
                {
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, -90);
					GameObject.Instantiate(lz_enemy_2, rb2d_e.position, GM.instance.e_bl_angle);
				}
			}

			// In each lower band the first two firings use the _line prefabs and are counted in
			// pt_flag: this band expects pt_flag 0 or 1, the next 2 or 3, the last 4 or 5. Once
			// pt_flag passes the band's pair, the same counts fire lz_enemy prefabs instead. If HP
			// drops through a whole band at once, that band's _line firings are skipped; for
			// example, dropping from 8000 to 4000 leaves pt_flag at 0, so the 5000-to-2500 band
			// fires only lz_enemy prefabs.
			if (GM.instance.enemyHP <= 7500 && GM.instance.enemyHP > 5000)
			{
				if ((pt_flag == 0 || pt_flag == 1) && GM.instance.count % 480 == 0)
				{
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, 90);
					GameObject.Instantiate(lz_enemy_line_1, rb2d_e.position, GM.instance.e_bl_angle);
					pt_flag++;
				}
				else if ((pt_flag == 0 || pt_flag == 1) && GM.instance.count % 480 == 240)
				{
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, -90);
					GameObject.Instantiate(lz_enemy_line_2, rb2d_e.position, GM.instance.e_bl_angle);
					pt_flag++;
				}
				else if (GM.instance.count > 480 && GM.instance.count % 480 == 0)
				{
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, 90);
					GameObject.Instantiate(lz_enemy_1, rb2d_e.position, GM.instance.e_bl_angle);
				}
				else if (GM.instance.count > 480 && GM.instance.count % 480 == 240)
				{
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, -90);
					GameObject.Instantiate(lz_enemy_2, rb2d_e.position, GM.instance.e_bl_angle);
				}
			}

			// From this band on each firing places two lasers: at 0 and 90 degrees on multiples of
			// 480, and at 0 and -90 on the 240 offsets.
			if (GM.instance.enemyHP <= 5000 && GM.instance.enemyHP > 2500)
			{
				if ((pt_flag == 2 || pt_flag == 3) && GM.instance.count % 480 == 0)
				{
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, 0);
					GameObject.Instantiate(lz_enemy_line_1, rb2d_e.position, GM.instance.e_bl_angle);
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, 90);
					GameObject.Instantiate(lz_enemy_line_1, rb2d_e.position, GM.instance.e_bl_angle);
					pt_flag++;
				}
				else if ((pt_flag == 2 || pt_flag == 3) && GM.instance.count % 480 == 240)
				{
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, 0);
					GameObject.Instantiate(lz_enemy_line_2, rb2d_e.position, GM.instance.e_bl_angle);
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, -90);
					GameObject.Instantiate(lz_enemy_line_2, rb2d_e.position, GM.instance.e_bl_angle);
					pt_flag++;
				}
				else if (GM.instance.count > 480 && GM.instance.count % 480 == 0)
				{
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, 0);
					GameObject.Instantiate(lz_enemy_1, rb2d_e.position, GM.instance.e_bl_angle);
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, 90);
					GameObject.Instantiate(lz_enemy_1, rb2d_e.position, GM.instance.e_bl_angle);
				}
				else if (GM.instance.count > 480 && GM.instance.count % 480 == 240)
				{
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, 0);
					GameObject.Instantiate(lz_enemy_2, rb2d_e.position, GM.instance.e_bl_angle);
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, -90);
					GameObject.Instantiate(lz_enemy_2, rb2d_e.position, GM.instance.e_bl_angle);
				}
			}

			if (GM.instance.enemyHP <= 2500)
			{
				if ((pt_flag == 4 || pt_flag == 5) && GM.instance.count % 480 == 0)
				{
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, 0);
					GameObject.Instantiate(lz_enemy_line_1, rb2d_e.position, GM.instance.e_bl_angle);
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, 90);
					GameObject.Instantiate(lz_enemy_line_1, rb2d_e.position, GM.instance.e_bl_angle);
					pt_flag++;
				}
				else if ((pt_flag == 4 || pt_flag == 5) && GM.instance.count % 480 == 240)
				{
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, 0);
					GameObject.Instantiate(lz_enemy_line_2, rb2d_e.position, GM.instance.e_bl_angle);
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, -90);
					GameObject.Instantiate(lz_enemy_line_2, rb2d_e.position, GM.instance.e_bl_angle);
					pt_flag++;
				}
				else if (GM.instance.count > 480 && GM.instance.count % 480 == 0)
				{
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, 0);
					GameObject.Instantiate(lz_enemy_1, rb2d_e.position, GM.instance.e_bl_angle);
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, 90);
					GameObject.Instantiate(lz_enemy_1, rb2d_e.position, GM.instance.e_bl_angle);
				}
				else if (GM.instance.count > 480 && GM.instance.count % 480 == 240)
				{
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, 0);
					GameObject.Instantiate(lz_enemy_2, rb2d_e.position, GM.instance.e_bl_angle);
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, -90);
					GameObject.Instantiate(lz_enemy_2, rb2d_e.position, GM.instance.e_bl_angle);
				}
			}
		}

		void enemy_bullet19() //ねじり小惑星
		{
			// pattern_hp[0] paces the e13 fan (60, 45, then 30 as HP falls). pattern_hp[1] paces
			// the aimed lines (420, or 300 below 3000 HP) and also sets when the window is
			// restored further down.
			if (GM.instance.enemyHP >= 4500)
			{
				pattern_hp[0] = 60;
			}
			else if (GM.instance.enemyHP >= 1500)
			{
				pattern_hp[0] = 45;
			}
			else
			{
				pattern_hp[0] = 30;
			}

			if (GM.instance.enemyHP >= 3000)
			{
				pattern_hp[1] = 420;
			}
			else
			{
				pattern_hp[1] = 300;
			}

			// Saves GM.instance.winpos_x and winpos_y at count 10. The restore block below runs on
			// every call while count is below 180, so at counts 0 to 9 it writes back whatever the
			// saved fields held before this save.
			if (GM.instance.count == 10)
			{
				GM.instance.winpos_x_saved = GM.instance.winpos_x;
				GM.instance.winpos_y_saved = GM.instance.winpos_y;
			}

			// At count 180 two lz_enemy_2 lasers fire from the enemy, rotated 90 and 270 degrees.
			if (GM.instance.count == 180)
			{
				GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, 90);
				GameObject.Instantiate(lz_enemy_2, rb2d_e.position, GM.instance.e_bl_angle);
				GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, 270);
				GameObject.Instantiate(lz_enemy_2, rb2d_e.position, GM.instance.e_bl_angle);
			}

			if (GM.instance.count >= 180 && GM.instance.count % pattern_hp[0] == 0)
			{
				Asource.PlayOneShot(bl_shoot);
				rnd_num = UnityEngine.Random.Range(-5, 5);
				for (int i = 0; i < 5; i++)
				{
					vangle.x = transform.position.x - GM.instance.char_position.x;
					vangle.y = transform.position.y - GM.instance.char_position.y;
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, rnd_num + 65 + (60 * i / 5 + Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI));
					var bl_obj = e13_bl_pool.Get();
					bl_obj.transform.position = gameObject.transform.position;
					bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
				}
			}

			if (GM.instance.count >= 180 && GM.instance.count % pattern_hp[1] == 0)
			{
				rnd_num = UnityEngine.Random.Range(-5, 5);
				vangle.x = transform.position.x - GM.instance.char_position.x;
				vangle.y = transform.position.y - GM.instance.char_position.y;
				// Unlike the fans, this aim uses the full angle in degrees (90 * 2 / π) of the
				// player-to-enemy line, minus 90, plus rnd_num from -5 to 4.
				GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, rnd_num - 90 + Mathf.Atan2(vangle.y, vangle.x) * 90 * 2 / Mathf.PI);
				GameObject.Instantiate(lz_enemy_line_1, rb2d_e.position, GM.instance.e_bl_angle);
			}

			// && binds tighter than ||, so the test reads: count below 180, or count %
			// pattern_hp[1] == 299 once count reaches 180, or result_flag nonzero. With
			// pattern_hp[1] = 420 the restore hits counts 299, 719 and 1139; with 300 it hits 299,
			// 599 and 899.
			if (GM.instance.count < 180 || GM.instance.count >= 180 && GM.instance.count % pattern_hp[1] == 299 || GM.instance.result_flag != 0)
            {
				GM.instance.winpos_x = GM.instance.winpos_x_saved;
				GM.instance.winpos_y = GM.instance.winpos_y_saved;
				// Index -16 is GWL_STYLE. Clearing 0x00C00000 (WS_CAPTION) removes the caption and
				// border bits, and the style is written back to the same window.
				style = GetWindowLong(FindWindow(null, "Random-chan's bullet hell dojo"), -16);
				style &= ~0x00C00000L;
				SetWindowLong(FindWindow(null, "Random-chan's bullet hell dojo"), -16, style);
				// Flags 1 | 4 are SWP_NOSIZE | SWP_NOZORDER, so 1280 and 960 are ignored and only
				// the position changes, to the restored winpos values.
				SetWindowPos(FindWindow(null, "Random-chan's bullet hell dojo"), 0, GM.instance.winpos_x, GM.instance.winpos_y, 1280, 960, 1 | 4);
			}
        }

		void enemy_bullet20() //ねじり飯粒
		{
			// pattern_hp[0] paces the e13 fan: 45, 30, then 20 as HP falls.
			if (GM.instance.enemyHP >= 6000)
			{
				pattern_hp[0] = 45;
			}
			else if (GM.instance.enemyHP >= 2000)
			{
				pattern_hp[0] = 30;
			}
			else
			{
				pattern_hp[0] = 20;
			}

			// The warning lines come every 240 frames at 7000 HP or more, then 180, 150, 120, and
			// 60 below 1000.
			if (GM.instance.enemyHP >= 7000)
			{
				pattern_hp[1] = 240;
			}

			else if (GM.instance.enemyHP >= 5000)
			{
				pattern_hp[1] = 180;
			}

			else if (GM.instance.enemyHP >= 3000)
			{
				pattern_hp[1] = 150;
			}

			else if (GM.instance.enemyHP >= 1000)
			{
				pattern_hp[1] = 120;
			}
			else
			{
				pattern_hp[1] = 60;
			}

			// The same opening pair of lz_enemy_2 lasers as enemy_bullet19, at 90 and 270 degrees.
			if (GM.instance.count == 180)
			{
				GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, 90);
				GameObject.Instantiate(lz_enemy_2, rb2d_e.position, GM.instance.e_bl_angle);
				GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, 270);
				GameObject.Instantiate(lz_enemy_2, rb2d_e.position, GM.instance.e_bl_angle);
			}

			if (GM.instance.count >= 180 && GM.instance.count % pattern_hp[0] == 0)
			{
				Asource.PlayOneShot(bl_shoot);
				rnd_num = UnityEngine.Random.Range(-5, 5);
				for (int i = 0; i < 5; i++)
				{
					vangle.x = transform.position.x - GM.instance.char_position.x;
					vangle.y = transform.position.y - GM.instance.char_position.y;
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, rnd_num + 65 + (60 * i / 5 + Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI));
					var bl_obj = e13_bl_pool.Get();
					bl_obj.transform.position = gameObject.transform.position;
					bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
				}
			}

			// At 4000 HP or more each timing count fires one line aimed as in enemy_bullet19, with
			// rnd_num from -3 to 2.
			if(GM.instance.enemyHP >= 4000 && GM.instance.count >= 180 && GM.instance.count % pattern_hp[1] == 0)
			{
				rnd_num = UnityEngine.Random.Range(-3, 3);
				vangle.x = transform.position.x - GM.instance.char_position.x;
				vangle.y = transform.position.y - GM.instance.char_position.y;
				GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, rnd_num - 90 + Mathf.Atan2(vangle.y, vangle.x) * 90 * 2 / Mathf.PI);
				GameObject.Instantiate(lz_enemy_line_1, rb2d_e.position, GM.instance.e_bl_angle);
			}

			// From 1000 to 3999 HP, line timing works within a 600-count cycle. At timing counts
			// that are not multiples of 600 an aimed line fires and a new rnd_num_2 (-15 to 14) is
			// drawn. Both 150 and 120 divide 600, so every multiple of 600 is a timing count, but
			// there the aimed line is skipped and the else branch fires a mirrored pair every 5
			// counts while count % 600 is below 50.
			if(GM.instance.enemyHP < 4000 && GM.instance.enemyHP >= 1000)
            {
				if(GM.instance.count >= 180 && GM.instance.count % pattern_hp[1] == 0 && (GM.instance.count % 600) != 0)
				{
					rnd_num = UnityEngine.Random.Range(-3, 3);
					rnd_num_2 = UnityEngine.Random.Range(-15, 15);
					vangle.x = transform.position.x - GM.instance.char_position.x;
					vangle.y = transform.position.y - GM.instance.char_position.y;
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, rnd_num - 90 + Mathf.Atan2(vangle.y, vangle.x) * 90 * 2 / Mathf.PI);
					GameObject.Instantiate(lz_enemy_line_1, rb2d_e.position, GM.instance.e_bl_angle);
				}
				else if(GM.instance.count >= 180 && GM.instance.count % 5 == 0 && (GM.instance.count % 600) < 50)
                {
					// The pair sits at rnd_num_2 ± (9 + 18k), with k = (count % 600) / 5, so the
					// ten pairs spread from ±9 to ±171. At count 1215, count % 600 is 15 and k is
					// 3, so the pair is at rnd_num_2 + 63 and rnd_num_2 - 63.
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, rnd_num_2 + GM.instance.count % 600 / 5 * 18 + 9);
					GameObject.Instantiate(lz_enemy_line_1, rb2d_e.position, GM.instance.e_bl_angle);
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, rnd_num_2 - 9 - GM.instance.count % 600 / 5 * 18);
					GameObject.Instantiate(lz_enemy_line_1, rb2d_e.position, GM.instance.e_bl_angle);
				}
			}

			// Below 1000 HP the timing is 60 and the cycle shrinks to 120: counts at 60 past a
			// multiple of 120 fire aimed lines, and the first 50 counts of each 120 fire the fan.
			if (GM.instance.enemyHP < 1000)
			{
				if (GM.instance.count >= 180 && GM.instance.count % pattern_hp[1] == 0 && (GM.instance.count % 120) != 0)
				{
					rnd_num = UnityEngine.Random.Range(-3, 3);
					rnd_num_2 = UnityEngine.Random.Range(-15, 15);
					vangle.x = transform.position.x - GM.instance.char_position.x;
					vangle.y = transform.position.y - GM.instance.char_position.y;
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, rnd_num - 90 + Mathf.Atan2(vangle.y, vangle.x) * 90 * 2 / Mathf.PI);
					GameObject.Instantiate(lz_enemy_line_1, rb2d_e.position, GM.instance.e_bl_angle);
				}
				else if (GM.instance.count >= 180 && GM.instance.count % 5 == 0 && (GM.instance.count % 120) < 50)
				{
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, rnd_num_2 + GM.instance.count % 120 / 5 * 18 + 9);
					GameObject.Instantiate(lz_enemy_line_1, rb2d_e.position, GM.instance.e_bl_angle);
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, rnd_num_2 - 9 - GM.instance.count % 120 / 5 * 18);
					GameObject.Instantiate(lz_enemy_line_1, rb2d_e.position, GM.instance.e_bl_angle);
				}
			}


		}

		void enemy_bullet21() //ねじり飯粒カウンター
		{
			// Three layers from count 180. The first is an e12 five-way on a 360-count cycle, at
			// -106 + 8i plus rnd_num, with a second five-way 180 counts later at -16 + 8i. The
			// second is an aimed e12_1 five-way whose period drops from 240 to 180 to 120 as HP
			// falls. Below 3000 HP the third is an e12_2 copy of the first layer on the same
			// counts.
			if(GM.instance.count >= 180)
            {
				if((GM.instance.count % 360) == 0)
                {
					Asource.PlayOneShot(bl_shoot);
					// GM.instance.ptn_flag records which half of the 360-count cycle fired last, 0
					// or 1.
					GM.instance.ptn_flag = 0;
					rnd_num = UnityEngine.Random.Range(-5, 5);
					for(int i = 0; i < 5; i++)
                    {
						GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, -90 - 16 + rnd_num + (i * 8));
						var bl_obj = e12_bl_pool.Get();
						bl_obj.transform.position = rb2d_e.position;
						bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
					}
                }
				if ((GM.instance.count % 360) == 180)
				{
					Asource.PlayOneShot(bl_shoot);
					GM.instance.ptn_flag = 1;
					rnd_num = UnityEngine.Random.Range(-5, 5);
					for (int i = 0; i < 5; i++)
					{
						GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, -16 + rnd_num + (i * 8));
						var bl_obj = e12_bl_pool.Get();
						bl_obj.transform.position = rb2d_e.position;
						bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
					}
				}
				if(GM.instance.enemyHP >= 4500)
                {
					if (GM.instance.count % 240 == 0)
					{
						Asource.PlayOneShot(bl_shoot);
						rnd_num = UnityEngine.Random.Range(-5, 5);
						vangle.x = -transform.position.x + GM.instance.char_position.x;
						vangle.y = -transform.position.y + GM.instance.char_position.y;
						for (int i = 0; i < 5; i++)
						{
							// Shots are 10 degrees apart, from rnd_num + 15 to + 55, plus the
							// halved Atan2 term of the enemy-to-player vector.
							GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, rnd_num + 15 + (i * 10) + Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
							var bl_obj = e12_1_bl_pool.Get();
							bl_obj.transform.position = rb2d_e.position;
							bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
						}
					}
				}
				else if(GM.instance.enemyHP >= 1500)
                {
					if (GM.instance.count % 180 == 0)
					{
						Asource.PlayOneShot(bl_shoot);
						rnd_num = UnityEngine.Random.Range(-5, 5);
						vangle.x = -transform.position.x + GM.instance.char_position.x;
						vangle.y = -transform.position.y + GM.instance.char_position.y;
						for (int i = 0; i < 5; i++)
						{
							GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, rnd_num + 15 + (i * 10) + Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
							var bl_obj = e12_1_bl_pool.Get();
							bl_obj.transform.position = rb2d_e.position;
							bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
						}
					}
				} else
                {
					if (GM.instance.count % 120 == 0)
					{
						Asource.PlayOneShot(bl_shoot);
						rnd_num = UnityEngine.Random.Range(-5, 5);
						vangle.x = -transform.position.x + GM.instance.char_position.x;
						vangle.y = -transform.position.y + GM.instance.char_position.y;
						for (int i = 0; i < 5; i++)
						{
							GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, rnd_num + 15 + (i * 10) + Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
							var bl_obj = e12_1_bl_pool.Get();
							bl_obj.transform.position = rb2d_e.position;
							bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
						}
					}
				}
				if (GM.instance.enemyHP < 3000)
				{
					if ((GM.instance.count % 360) == 0)
					{
						Asource.PlayOneShot(bl_shoot);
						GM.instance.ptn_flag = 0;
						rnd_num = UnityEngine.Random.Range(-5, 5);
						for (int i = 0; i < 5; i++)
						{
							GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, -90 - 16 + rnd_num + (i * 8));
							var bl_obj = e12_2_bl_pool.Get();
							bl_obj.transform.position = rb2d_e.position;
							bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
						}
					}
					if ((GM.instance.count % 360) == 180)
					{
						Asource.PlayOneShot(bl_shoot);
						GM.instance.ptn_flag = 1;
						rnd_num = UnityEngine.Random.Range(-5, 5);
						for (int i = 0; i < 5; i++)
						{
							GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, -16 + rnd_num + (i * 8));
							var bl_obj = e12_2_bl_pool.Get();
							bl_obj.transform.position = rb2d_e.position;
							bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
						}
					}
				}
            }
		}

		void enemy_bullet22() //小粒鋭利+フクロウ(環境問題)
		{
			// Runs on a 1440-count cycle measured from 180, t = (count - 180) % 1440. t from 0 to
			// 599 runs the first sweep and t from 720 to 1319 the mirrored one; 600 to 719 and
			// 1320 to 1439 are quiet. Each for loop only looks for the step i that matches t, so a
			// layer fires at most one shot per call.
			if (GM.instance.count >= 180)
			{
				if ((GM.instance.count - 180) % 1440 < 600)
				{
					if (GM.instance.enemyHP > 9000)
					{
						for (int i = 0; i < 300; i++)
						{
							// One e1 bullet on every even t, turning 6 degrees per shot. At t =
							// 20, i is 10 and the angle is -30 plus rnd_num; the 300 steps cover
							// 1800 degrees, five full turns.
							if ((GM.instance.count - 180) % 1440 == i * 2)
							{
								Asource.PlayOneShot(bl_shoot);
								rnd_num = UnityEngine.Random.Range(-3, 3);
								GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, -90 + rnd_num + i * 6);
								var bl_obj = e1_bl_pool.Get();
								bl_obj.transform.position = rb2d_e.position;
								bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
							}
						}
					}
					if (GM.instance.enemyHP > 6000 && GM.instance.enemyHP <= 9000)
					{
						for (int i = 0; i < 150; i++)
						{
							// An e17 bullet on every third t up to 447, turning 9 degrees per
							// shot.
							if ((GM.instance.count - 180) % 1440 == i * 3)
							{
								Asource.PlayOneShot(bl_shoot);
								rnd_num = UnityEngine.Random.Range(-6, 6);
								GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, -90 + rnd_num + i * 9);
								var bl_obj = e17_bl_pool.Get();
								bl_obj.transform.position = rb2d_e.position;
								bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
							}
						}
					}
					if (GM.instance.enemyHP > 3000 && GM.instance.enemyHP <= 6000)
                    {
						for (int i = 0; i < 300; i++)
						{
							// Two spirals at once: e1 on every third t turning +9 degrees from
							// -90, and e17 on every fourth t turning -12 degrees from 0.
							if ((GM.instance.count - 180) % 1440 == i * 3 && (GM.instance.count - 180) % 720 < 600)
							{
								Asource.PlayOneShot(bl_shoot);
								rnd_num = UnityEngine.Random.Range(-4, 4);
								GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, -90 + rnd_num + i * 9);
								var bl_obj = e1_bl_pool.Get();
								bl_obj.transform.position = rb2d_e.position;
								bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
							}
							if ((GM.instance.count - 180) % 1440 == i * 4 && (GM.instance.count - 180) % 720 < 600)
							{
								Asource.PlayOneShot(bl_shoot);
								rnd_num = UnityEngine.Random.Range(-7, 7);
								GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, rnd_num - i * 12);
								var bl_obj = e17_bl_pool.Get();
								bl_obj.transform.position = rb2d_e.position;
								bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
							}
						}
					}
					if (GM.instance.enemyHP <= 3000)
					{
						for (int i = 0; i < 300; i++)
						{
							// Lowest band: e1 and e17 fire together on every even t, turning 6
							// degrees per shot in opposite directions.
							if ((GM.instance.count - 180) % 1440 == i * 2)
							{
								Asource.PlayOneShot(bl_shoot);
								rnd_num = UnityEngine.Random.Range(-3, 3);
								GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, -90 + rnd_num + i * 6);
								var bl_obj = e1_bl_pool.Get();
								bl_obj.transform.position = rb2d_e.position;
								bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
							}
							if ((GM.instance.count - 180) % 1440 == i * 2 && (GM.instance.count - 180) % 720 < 600)
							{
								Asource.PlayOneShot(bl_shoot);
								rnd_num = UnityEngine.Random.Range(-6, 6);
								GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, rnd_num - i * 6);
								var bl_obj = e17_bl_pool.Get();
								bl_obj.transform.position = rb2d_e.position;
								bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
							}
						}
					}
				}
				// The second sweep mirrors the first. Each layer keeps its step size, but the
				// spiral that started at -90 now starts at 0 and turns negative, and the other way
				// round.
				if((GM.instance.count - 180) >= 720)
                {
					if (GM.instance.enemyHP > 9000)
					{
						for (int i = 0; i < 300; i++)
						{
							// Matches t = 720 + 2i, so i counts from the start of the second
							// sweep.
							if ((GM.instance.count - 180) % 1440 == 720 + i * 2)
							{
								Asource.PlayOneShot(bl_shoot);
								rnd_num = UnityEngine.Random.Range(-3, 3);
								GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, rnd_num - i * 6);
								var bl_obj = e1_bl_pool.Get();
								bl_obj.transform.position = rb2d_e.position;
								bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
							}
						}
					}
					if (GM.instance.enemyHP > 6000 && GM.instance.enemyHP <= 9000)
					{
						for (int i = 0; i < 150; i++)
						{
							if ((GM.instance.count - 180) % 1440 == 720 + i * 3)
							{
								Asource.PlayOneShot(bl_shoot);
								rnd_num = UnityEngine.Random.Range(-6, 6);
								GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, rnd_num - i * 9);
								var bl_obj = e17_bl_pool.Get();
								bl_obj.transform.position = rb2d_e.position;
								bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
							}
						}
					}
					if (GM.instance.enemyHP > 3000 && GM.instance.enemyHP <= 6000)
					{
						for (int i = 0; i < 300; i++)
						{
							if ((GM.instance.count - 180) % 1440 == 720 + i * 3 && (GM.instance.count - 180) % 720 < 600)
							{
								Asource.PlayOneShot(bl_shoot);
								rnd_num = UnityEngine.Random.Range(-4, 4);
								GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, rnd_num - i * 9);
								var bl_obj = e1_bl_pool.Get();
								bl_obj.transform.position = rb2d_e.position;
								bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
							}
							if ((GM.instance.count - 180) % 1440 == 720 + i * 4 && (GM.instance.count - 180) % 720 < 600)
							{
								Asource.PlayOneShot(bl_shoot);
								rnd_num = UnityEngine.Random.Range(-7, 7);
								GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, -90 + rnd_num + i * 12);
								var bl_obj = e17_bl_pool.Get();
								bl_obj.transform.position = rb2d_e.position;
								bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
							}
						}
					}
					if (GM.instance.enemyHP <= 3000)
					{
						for (int i = 0; i < 300; i++)
						{
							if ((GM.instance.count - 180) % 1440 == 720 + i * 2)
							{
								Asource.PlayOneShot(bl_shoot);
								rnd_num = UnityEngine.Random.Range(-3, 3);
								GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, rnd_num - i * 6);
								var bl_obj = e1_bl_pool.Get();
								bl_obj.transform.position = rb2d_e.position;
								bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
							}
							if ((GM.instance.count - 180) % 1440 == 720 + i * 2 && (GM.instance.count - 180) % 720 < 600)
							{
								Asource.PlayOneShot(bl_shoot);
								rnd_num = UnityEngine.Random.Range(-6, 6);
								GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, -90 + rnd_num + i * 6);
								var bl_obj = e17_bl_pool.Get();
								bl_obj.transform.position = rb2d_e.position;
								bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
							}
						}
					}
				}
            }
        }

		void enemy_bullet23() //ばってん
		{
			// One e17 bullet every 300 counts from 180, heading -45 degrees from the line y = 620:
			// x from 510 to 569 on multiples of 600 and from 220 to 279 on the 300 offsets.
			// ptn_flag is set to 0 or 1 to match.
			if (GM.instance.count >= 180 && GM.instance.count % 600 == 0)
            {
				Asource.PlayOneShot(bl_shoot);
				GM.instance.ptn_flag = 0;
				rnd_num = UnityEngine.Random.Range(0, 60);
				GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, -45);
				var bl_obj = e17_bl_pool.Get();
				bl_obj.transform.position = new UnityEngine.Vector3(510 + rnd_num, 620,0);
				bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
			}

			if (GM.instance.count >= 180 && (GM.instance.count % 600) == 300)
			{
				Asource.PlayOneShot(bl_shoot);
				GM.instance.ptn_flag = 1;
				rnd_num = UnityEngine.Random.Range(0, 60);
				GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, -45);
				var bl_obj = e17_bl_pool.Get();
				bl_obj.transform.position = new UnityEngine.Vector3(220 + rnd_num, 620, 0);
				bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
			}

			// Below 2000 HP a 16-way e3 ring fires on counts 1 past a multiple of 60, with no
			// count >= 180 test and no sound, so it also fires at counts 1, 61 and 121. 180 * i /
			// 16 truncates, giving offsets 0, 11, 22, 33, 45 and so on.
			if(GM.instance.enemyHP < 2000)
            {
				if(GM.instance.count % 60 == 1)
                {
					rnd_num = UnityEngine.Random.Range(0, 180);
					for (int i = 0; i < 16; i++)
					{
						GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, rnd_num + 180 * i / 16);
						var bl_obj = e3_bl_pool.Get();
						bl_obj.transform.position = gameObject.transform.position;
						bl_obj.transform.eulerAngles = new UnityEngine.Vector3(0, 0, rnd_num + 180 * i / 16);
					}
				}
            }
		}

		void enemy_bullet24() //ハート
		{

			// pattern_hp[0] is the big ring's period: 120, 90, then 60 below 4700 HP. The ring
			// itself stops below 4000.
			if (GM.instance.enemyHP >= 5350)
			{
				pattern_hp[0] = 120;
			}
			else if (GM.instance.enemyHP >= 4700)
			{
				pattern_hp[0] = 90;
			}
			else
			{
				pattern_hp[0] = 60;
			}

			if (GM.instance.count >= 180)
			{
				if(GM.instance.count % pattern_hp[0] == 0 && GM.instance.enemyHP >= 4000)
                {

					Asource.PlayOneShot(bl_shoot);
					rnd_num = UnityEngine.Random.Range(0, 10);
					// 111 bullets with float division, so the spacing is 180/111 ≈ 1.62 degrees
					// rather than truncated whole degrees.
					for (int i = 0; i < 111; i++)
					{
						GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, rnd_num + 180f * i / 111f);
						var bl_obj = e1_bl_pool.Get();
						bl_obj.transform.position = gameObject.transform.position;
						bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
					}
				}
				// From 2000 to 3999 HP, rows drop from y = 700 at -45 degrees on a 120-count cycle
				// from count 240: 26 e16_1 bullets 17 apart, then 30 counts later 22 e1 bullets 21
				// apart, then 30 counts after that 11 e24 bullets 46 apart. Each row starts at x =
				// 180 + rnd_num (-10 to 9) and spans 425 to 460 units.
				if(GM.instance.enemyHP >= 2000 && GM.instance.enemyHP < 4000)
                {
					if (GM.instance.count >= 240 && GM.instance.count % 120 == 0)
					{
						Asource.PlayOneShot(bl_shoot);
						rnd_num = UnityEngine.Random.Range(-10, 10);
						for (int i = 0; i < 26; i++)
						{
							GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, -45);
							b_position = new Vector2(180 + rnd_num + 17 * i, 700);
							var bl_obj = e16_1_bl_pool.Get();
							bl_obj.transform.position = b_position;
							bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
						}
					}
					if (GM.instance.count >= 240 && GM.instance.count % 120 == 30)
					{
						Asource.PlayOneShot(bl_shoot);
						rnd_num = UnityEngine.Random.Range(-10, 10);
						for (int i = 0; i < 22; i++)
						{
							GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, -45);
							b_position = new Vector2(180 + rnd_num + 21 * i, 700);
							var bl_obj = e1_bl_pool.Get();
							bl_obj.transform.position = b_position;
							bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
						}
					}
					if (GM.instance.count >= 240 && GM.instance.count % 120 == 60)
					{
						Asource.PlayOneShot(bl_shoot);
						rnd_num = UnityEngine.Random.Range(-10, 10);
						for (int i = 0; i < 11; i++)
						{
							GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, -45);
							b_position = new Vector2(180 + rnd_num + 46 * i, 700);
							var bl_obj = e24_bl_pool.Get();
							bl_obj.transform.position = b_position;
							bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
						}
					}
				}
				if(GM.instance.enemyHP < 2000)
                {
					if (GM.instance.count >= 240 && GM.instance.count % 120 == 0)
					{
						Asource.PlayOneShot(bl_shoot);
						rnd_num = UnityEngine.Random.Range(-10, 10);
						for (int i = 0; i < 26; i++)
						{
							GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, -45);
							b_position = new Vector2(180 + rnd_num + 17 * i, 700);
							var bl_obj = e16_1_bl_pool.Get();
							bl_obj.transform.position = b_position;
							bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
						}
					}
					// Below 2000 HP the e1 row fires twice per cycle, at offsets 30 and 90.
					if (GM.instance.count >= 240 && (GM.instance.count % 120 == 30 || GM.instance.count % 120 == 90))
					{
						Asource.PlayOneShot(bl_shoot);
						rnd_num = UnityEngine.Random.Range(-10, 10);
						for (int i = 0; i < 22; i++)
						{
							GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, -45);
							b_position = new Vector2(180 + rnd_num + 21 * i, 700);
							var bl_obj = e1_bl_pool.Get();
							bl_obj.transform.position = b_position;
							bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
						}
					}
					if (GM.instance.count >= 240 && GM.instance.count % 120 == 60)
					{
						Asource.PlayOneShot(bl_shoot);
						rnd_num = UnityEngine.Random.Range(-10, 10);
						for (int i = 0; i < 11; i++)
						{
							GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, -45);
							b_position = new Vector2(180 + rnd_num + 46 * i, 700);
							var bl_obj = e24_bl_pool.Get();
							bl_obj.transform.position = b_position;
							bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
						}
					}
				}
			}
		}

		void enemy_bullet25() //魚(お魚天国、パズラーシャワー、コーラルシーアドベンチャー)
		{
			// pattern_hp[0] is an HP band index here, 0 at 5000 or more up to 4 below 2000; it is
			// never used as a divisor. pt_flag holds one past the last band that fired.
			if (GM.instance.enemyHP >= 5000)
			{
				pattern_hp[0] = 0;
			}
			else if (GM.instance.enemyHP >= 4000)
			{
				pattern_hp[0] = 1;
			}
			else if (GM.instance.enemyHP >= 3000)
			{
				pattern_hp[0] = 2;
			}
			else if (GM.instance.enemyHP >= 2000)
			{
				pattern_hp[0] = 3;
			}
			else
			{
				pattern_hp[0] = 4;
			}
			// Counts below 180 reset pt_flag, so the opening shot waits for count 180.
			if (GM.instance.count < 180)
			{
				pt_flag = 0;
			}
			// One aimed e17 bullet fires when the pattern starts and one more each time HP enters
			// a lower band, after which pt_flag jumps past the current band. Falling from 4500 to
			// 1500 in one step fires once, not three times.
			if (GM.instance.count >= 180 && pt_flag <= pattern_hp[0])
			{
				Asource.PlayOneShot(bl_shoot);
				vangle.x = -transform.position.x + GM.instance.char_position.x;
				vangle.y = -transform.position.y + GM.instance.char_position.y;
				GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
				var bl_obj = e17_bl_pool.Get();
				bl_obj.transform.position = gameObject.transform.position;
				bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
				pt_flag = pattern_hp[0] + 1;
			}
		}

		void enemy_bullet26() // フクロウ(環境問題)+花(アリス、妖精、太陽)
		{
			// At count 180 every state field resets, and a ring of 36 e17 bullets with rotation 0
			// is placed on a circle of radius 150 around (395, 250), one every 10 degrees.
			if (GM.instance.count == 180)
			{
				pt_flag = 0;
				pt_flag2 = false;
				pt_flag3 = 0;
				delta = 0 ;
				cnt = 0 ;
				cnt2 = 0 ;
				for (int i = 0; i < 36; i++)
				{
					size = 150;
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, 0);
					b_position.x = 395 + size * Mathf.Cos(i * 10 * Mathf.PI / 180);
					b_position.y = 250 + size * Mathf.Sin(i * 10 * Mathf.PI / 180);
					var bl_obj = e17_bl_pool.Get();
					bl_obj.transform.position = b_position;
					bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
				}
			}

			if(GM.instance.count >= 180)
            {
				// delta climbs by one every 60 counts, up to 13. The first step lands on count 180
				// itself, since the reset above leaves delta at 0 and 180 % 60 == 0, so delta
				// reaches 13 at count 900.
				if(GM.instance.count % 60 == 0 && delta < 13 && cnt == 0)
                {
					delta ++;
                }
				// Reaching 13 starts cnt, which then rises by one per call. Once cnt passes 300,
				// delta drops by one whenever cnt is a multiple of 30: from 13 to 12 at cnt 330,
				// down to 1 at cnt 660.
				if(delta >= 13 && cnt == 0)
                {
					cnt ++;
                }
				if(cnt > 0)
                {
					cnt ++;
                }
				if(cnt > 300)
                {
					if(cnt % 30 == 0 && delta > 1)
                    {
						delta --;
                    }
					// At delta 1 the lines change sides: pt_flag2 toggles, pt_flag restarts at 0,
					// cnt stops and cnt2 starts a pause. With cnt back at 0 and delta at 1, the
					// climb above starts again.
					if(delta <= 1)
                    {
						pt_flag = 0;
						pt_flag2 = !pt_flag2;
						cnt = 0 ;
						cnt2 ++;
					}
                }
				// cnt2 counts the pause and returns to 0 once it passes 60.
				if(cnt2 > 0)
                {
					cnt2 ++;
                }
				if(cnt2 > 60)
                {
					cnt2 = 0;
                }
				if(pt_flag2)
				{
					// Lines fire when count % (16 - delta) == 0, so the gap shrinks from 15 counts
					// at delta 1 to 3 at delta 13. pt_flag walks 10 degrees around the circle per
					// line; values 0 to 36 are used, and 36 lands back on 0 degrees.
					if(GM.instance.count % (16 - delta) == 0 && cnt2 == 0)
					{
						// (pt_flag * 20) / 2 is pt_flag × 10, so the line's rotation stays 90
						// degrees behind the angle of its point on the circle, perpendicular to
						// the radius.
						GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, -90 + (pt_flag * 20) / 2);
						b_position.x = 395 + size * Mathf.Cos(pt_flag * 10 * Mathf.PI / 180);
						b_position.y = 250 + size * Mathf.Sin(pt_flag * 10 * Mathf.PI / 180);
						GameObject.Instantiate(lz_enemy_line_1, b_position, GM.instance.e_bl_angle);
						pt_flag ++;
						if(pt_flag > 36)
						{
							pt_flag = 0;
						}
					}
				}
				else
				{
					if(GM.instance.count % (16 - delta) == 0 && cnt2 == 0)
					{
						// The mirror image: x is reflected about 395 and the rotation becomes 90 -
						// 10·pt_flag, again perpendicular to the radius at the reflected point.
						GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, 90 - (pt_flag * 20) / 2);
						b_position.x = 395 + size * (-1) * Mathf.Cos(pt_flag * 10 * Mathf.PI / 180);
						b_position.y = 250 + size * Mathf.Sin(pt_flag * 10 * Mathf.PI / 180);
						GameObject.Instantiate(lz_enemy_line_1, b_position, GM.instance.e_bl_angle);
						pt_flag ++;
						if(pt_flag > 36)
						{
							pt_flag = 0;
						}
					}
				}
				// e8 bullets also leave the circle, from a mirrored pair of points indexed by
				// pt_flag3, while delta is below 11 (below 12 under 2000 HP). At 5000 HP or more
				// each point fires three shots 60 degrees apart every 30 counts; from 2000 HP it
				// is three every 20 counts, and below 2000 four shots 45 apart every 20 counts.
				if(GM.instance.enemyHP >= 5000)
				{
					if(GM.instance.count % 30 == 0 && delta < 11)
					{
						rnd_num = UnityEngine.Random.Range(0, 180);
						for (int i = 0; i < 3; i++)
						{
							GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, rnd_num + 180 * i / 3);
							b_position.x = 395 + size * Mathf.Cos(pt_flag3 * 10 * Mathf.PI / 180);
							b_position.y = 250 + size * Mathf.Sin(pt_flag3 * 10 * Mathf.PI / 180);
							var bl_obj = e8_bl_pool.Get();
							bl_obj.transform.position = b_position;
							bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
						}
						for (int i = 0; i < 3; i++)
						{
							GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, rnd_num + 180 * i / 3);
							b_position.x = 395 + size * (-1) * Mathf.Cos(pt_flag3 * 10 * Mathf.PI / 180);
							b_position.y = 250 + size * Mathf.Sin(pt_flag3 * 10 * Mathf.PI / 180);
							var bl_obj = e8_bl_pool.Get();
							bl_obj.transform.position = b_position;
							bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
						}
						pt_flag3 ++;
						if(pt_flag3 > 36)
                        {
							pt_flag3 = 0;
                        }
					}
				}
				if(GM.instance.enemyHP >= 2000 && GM.instance.enemyHP < 5000)
				{
					if(GM.instance.count % 20 == 0 && delta < 11)
					{
						rnd_num = UnityEngine.Random.Range(0, 180);
						for (int i = 0; i < 3; i++)
						{
							GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, rnd_num + 180 * i / 3);
							b_position.x = 395 + size * Mathf.Cos(pt_flag3 * 10 * Mathf.PI / 180);
							b_position.y = 250 + size * Mathf.Sin(pt_flag3 * 10 * Mathf.PI / 180);
							var bl_obj = e8_bl_pool.Get();
							bl_obj.transform.position = b_position;
							bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
						}
						for (int i = 0; i < 3; i++)
						{
							GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, rnd_num + 180 * i / 3);
							b_position.x = 395 + size * (-1) * Mathf.Cos(pt_flag3 * 10 * Mathf.PI / 180);
							b_position.y = 250 + size * Mathf.Sin(pt_flag3 * 10 * Mathf.PI / 180);
							var bl_obj = e8_bl_pool.Get();
							bl_obj.transform.position = b_position;
							bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
						}
						pt_flag3++;
						if (pt_flag3 > 36)
						{
							pt_flag3 = 0;
						}
					}
				}
				if(GM.instance.enemyHP < 2000)
				{
					if (GM.instance.count % 20 == 0 && delta < 12)
					{
						rnd_num = UnityEngine.Random.Range(0, 180);
						for (int i = 0; i < 4; i++)
						{
							GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, rnd_num + 180 * i / 4);
							b_position.x = 395 + size * Mathf.Cos(pt_flag3 * 10 * Mathf.PI / 180);
							b_position.y = 250 + size * Mathf.Sin(pt_flag3 * 10 * Mathf.PI / 180);
							var bl_obj = e8_bl_pool.Get();
							bl_obj.transform.position = b_position;
							bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
						}
						for (int i = 0; i < 4; i++)
						{
							GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, rnd_num + 180 * i / 4);
							b_position.x = 395 + size * (-1) * Mathf.Cos(pt_flag3 * 10 * Mathf.PI / 180);
							b_position.y = 250 + size * Mathf.Sin(pt_flag3 * 10 * Mathf.PI / 180);
							var bl_obj = e8_bl_pool.Get();
							bl_obj.transform.position = b_position;
							bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
						}
						pt_flag3++;
						if (pt_flag3 > 36)
						{
							pt_flag3 = 0;
						}
					}
				}
				// Squared distance from (395, 250) compared with 22500 = 150², the circle's
				// radius. While the player is on or outside the circle, a 16-way e8 burst leaves
				// the enemy every 10 counts.
				if((395 - GM.instance.char_position.x) * (395 - GM.instance.char_position.x) + (250 - GM.instance.char_position.y) * (250 - GM.instance.char_position.y) >= 22500 && GM.instance.count % 10 == 0)
                {
					rnd_num = UnityEngine.Random.Range(0, 180);
                    for (int i = 0; i < 16; i++)
                    {
						GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, rnd_num + 180 * i / 16);
						var bl_obj = e8_bl_pool.Get();
						bl_obj.transform.position = gameObject.transform.position;
						bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
					}
				}
            }
        }

		void enemy_bullet27() //小粒鋭利+エナジー球光(レーザー)+ばってん
		{
			// pattern_hp[0] is the size of the e17 ring and grows as HP falls: 8, 10, then 12.
			// Float division (180f) keeps the spacing exact, 22.5 degrees for 8 bullets.
			if (GM.instance.enemyHP >= 4500)
			{
				pattern_hp[0] = 8;
			}
			else if (GM.instance.enemyHP >= 1500)
			{
				pattern_hp[0] = 10;
			}
			else
			{
				pattern_hp[0] = 12;
			}
			if (GM.instance.count >= 180)
			{
				if(GM.instance.count % 30 == 0)
                {
					Asource.PlayOneShot(bl_shoot);
					rnd_num = UnityEngine.Random.Range(0, 180);
					for (int i = 0; i < pattern_hp[0]; i++)
					{
						GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, rnd_num + 180f * i / pattern_hp[0]);
						var bl_obj = e17_bl_pool.Get();
						bl_obj.transform.position = gameObject.transform.position;
						bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
					}
				}

				// A 16-way e16_1 ring every 15 counts, 11.25 degrees apart.
				if (GM.instance.count % 15 == 0)
				{
					Asource.PlayOneShot(bl_shoot);
					rnd_num = UnityEngine.Random.Range(0, 180);
					for (int i = 0; i < 16; i++)
					{
						GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, rnd_num + 180f * i / 16f);
						var bl_obj = e16_1_bl_pool.Get();
						bl_obj.transform.position = gameObject.transform.position;
						bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
					}
				}

				// Under 3000 HP a 16-way e6 ring is added every 60 counts.
				if (GM.instance.count % 60 == 0 && GM.instance.enemyHP < 3000)
				{
					Asource.PlayOneShot(bl_shoot);
					rnd_num = UnityEngine.Random.Range(0, 180);
					for (int i = 0; i < 16; i++)
					{
						GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, rnd_num + 180f * i / 16f);
						var bl_obj = e6_bl_pool.Get();
						bl_obj.transform.position = gameObject.transform.position;
						bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
					}
				}
			}
		}
		void enemy_bullet28() //乱数黄色フクロウ(環境問題)水色
		{
			if (GM.instance.count == 180)
			{
				delta_f = 0;
			}

			if(GM.instance.count >= 180)
            {
				// Adds the sine of (count - 180) / 4 degrees, which has a 1440-count period. If
				// this runs once per count value, the sum rises from 0 to about 458 at half the
				// period and falls back near 0, so delta_f % 100 wraps several times each way and
				// both rows drift back and forth.
				delta_f += 1 * Mathf.Sin((float)(GM.instance.count - 180) / 4 % 360 * Mathf.PI / 180);
				if (GM.instance.count % 30  == 0)
				{
					Asource.PlayOneShot(bl_shoot);
					rnd_num = UnityEngine.Random.Range(-5, 5);

					// Ten columns 100 apart. e2 bullets start at y = 700 heading -45 degrees,
					// shifted right by delta_f % 100; e17 bullets start at y = 40 heading 45
					// degrees, shifted left by the same amount; rnd_num (-5 to 4) moves both.
					for (int i = 0; i < 10; i++)
					{
						GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, -45f);
						b_position = new Vector2(0 + delta_f % 100 + rnd_num + 100 * i, 700);
						var bl_obj = e2_bl_pool.Get();
						bl_obj.transform.position = b_position;
						bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;

						GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, 45f);
						b_position = new Vector2(0 - delta_f % 100 + rnd_num + 100 * i, 40);
						var bl_obj2 = e17_bl_pool.Get();
						bl_obj2.transform.position = b_position;
						bl_obj2.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
					}
				}
            }
        }

		void enemy_bullet29() //フクロウ(環境問題)++水色ねじり+フクロウ(環境問題)
		{
			// pattern_hp[0] paces the 16-way e17 ring: 50, 40, then 30 below 1500 HP.
			if (GM.instance.enemyHP >= 4500)
			{
				pattern_hp[0] = 50;
			}
			else if (GM.instance.enemyHP >= 1500)
			{
				pattern_hp[0] = 40;
			}
			else
			{
				pattern_hp[0] = 30;
			}

			if (GM.instance.count == 180)
			{
				// At count 180 a full circle of 64 lines, 5.625 degrees apart, fires from the
				// enemy, and pt_flag starts at 4.
				pt_flag = 4;
				for (int i = 0; i < 64; i++)
				{
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, 360f * i / 64f);
					GameObject.Instantiate(lz_enemy_line_1, gameObject.transform.position, GM.instance.e_bl_angle);
				}
			}

			if (GM.instance.count >= 180)
			{
				if (GM.instance.count % 15  == 0)
				{
					for(int i = 0; i < 8; i++)
                    {
						// Every 15 counts eight lz_enemy_3 lasers fire 45 degrees apart, all
						// turned by (pt_flag % 8) × 5.625. The first burst, with pt_flag 4, is
						// offset 22.5 degrees, and the offset repeats after every 8 bursts.
						GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, pt_flag % 8 * 45f / 8f + 360f * i / 8f);
						GameObject.Instantiate(lz_enemy_3, gameObject.transform.position, GM.instance.e_bl_angle);
					}
					pt_flag++;
				}

				if (GM.instance.count % pattern_hp[0] == 0)
				{
					Asource.PlayOneShot(bl_shoot);
					rnd_num = UnityEngine.Random.Range(0, 180);
					for (int i = 0; i < 16; i++)
					{
						GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, rnd_num + 180 * i / 16);
						var bl_obj = e17_bl_pool.Get();
						bl_obj.transform.position = gameObject.transform.position;
						bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
					}
				}

				if (GM.instance.count % 120 == 0 && GM.instance.enemyHP < 3000)
				{
					// Under 3000 HP, every 120 counts a line is placed at the player's current x
					// on y = 40, rotated 180.
					b_position = new Vector2(GM.instance.char_position.x, 40);
					GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, 180);
					GameObject.Instantiate(lz_enemy_line_2, b_position, GM.instance.e_bl_angle);
				}
			}
		}

		void enemy_bullet30() //フクロウ(環境問題)+フクロウ+花(アリス、妖精、太陽)+フクロウ(環境問題)+フクロウ
		{
			// Layers stack as HP falls: an e8 8-way every 10 counts at all HP, then e2 below 7000,
			// e16_1 below 6000, e7_2 below 5000, e11 below 4000 and e17 below 2000. Each layer's
			// base angle is count divided by its own number (2, 4, 2, 8, 3, 3), modulo 180, so the
			// layers turn at different rates. At count 300 the bases are 150, 75, 150, 37.5, 100
			// and 100.
			if (GM.instance.count >= 180)
			{
				if (GM.instance.count % 10 == 0)
				{
					Asource.PlayOneShot(bl_shoot);
					rnd_num = UnityEngine.Random.Range(-2, 2);
					for (int i = 0; i < 8; i++)
					{
						// 180 * i / 8 truncates, giving offsets 0, 22, 45, 67 and so on.
						GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, (GM.instance.count / 2f) % 180f + rnd_num + 180 * i / 8);
						var bl_obj = e8_bl_pool.Get();
						bl_obj.transform.position = gameObject.transform.position;
						bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
					}
				}

				if (GM.instance.count % 30 == 0 && GM.instance.enemyHP < 7000)
				{
					Asource.PlayOneShot(bl_shoot);
					rnd_num = UnityEngine.Random.Range(-5, 5);
					for (int i = 0; i < 5; i++)
					{
						GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, (GM.instance.count / 4f) % 180f + rnd_num + 180 * i / 5);
						var bl_obj = e2_bl_pool.Get();
						bl_obj.transform.position = gameObject.transform.position;
						bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
					}
				}

				if (GM.instance.count % 15 == 0 && GM.instance.enemyHP < 6000)
				{
					Asource.PlayOneShot(bl_shoot);
					rnd_num = UnityEngine.Random.Range(-2, 2);
					for (int i = 0; i < 8; i++)
					{
						GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, (GM.instance.count / 2f) % 180f + rnd_num + 180 * i / 8);
						var bl_obj = e16_1_bl_pool.Get();
						bl_obj.transform.position = gameObject.transform.position;
						bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
					}
				}

				if (GM.instance.count % 12 == 0 && GM.instance.enemyHP < 5000)
				{
					Asource.PlayOneShot(bl_shoot);
					// 8 way
					for (int i = 0; i < 8; i++)
					{
                        GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, (GM.instance.count / 8f) % 180f + 180 * i / 8);
                        var bl_obj = e7_2_bl_pool.Get();
                        bl_obj.transform.position = gameObject.transform.position;
                        bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
                    }
				}

				if (GM.instance.count % 30 == 0 && GM.instance.enemyHP < 4000)
				{
					Asource.PlayOneShot(bl_shoot);
					rnd_num = UnityEngine.Random.Range(-2, 2);
					for (int i = 0; i < 6; i++)
					{
						GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, (GM.instance.count / 3f) % 180f + rnd_num + 180 * i / 6);
                        var bl_obj = e11_bl_pool.Get();
                        bl_obj.transform.position = gameObject.transform.position;
                        bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
                    }
				}

				if (GM.instance.count % 30 == 0 && GM.instance.enemyHP < 2000)
				{
					Asource.PlayOneShot(bl_shoot);
					rnd_num = UnityEngine.Random.Range(-3, 3);
					for (int i = 0; i < 5; i++)
					{
						GM.instance.e_bl_angle.eulerAngles = new UnityEngine.Vector3(0, 0, (GM.instance.count / 3f) % 180f + rnd_num + 180 * i / 5);
						var bl_obj = e17_bl_pool.Get();
						bl_obj.transform.position = gameObject.transform.position;
						bl_obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
					}
				}
			}
        }

        #region 弾幕関数
		/// <summary>
		/// Places one star point for enemy_bullet7. The Vector2 position gives the bullet z = 0.
		/// </summary>
		void bl_shoot_7_1(Vector2 position, Vector3 angle)
        {
			var bl_obj = e7_1_bl_pool.Get();
			bl_obj.transform.position = position;
			bl_obj.transform.eulerAngles = angle;
        }

		/// <summary>
		/// The same for the e7_2 bursts, which enemy_bullet7 fires 60 counts after each e7_1 burst.
		/// </summary>
		void bl_shoot_7_2(Vector2 position, Vector3 angle)
		{
			var bl_obj = e7_2_bl_pool.Get();
			bl_obj.transform.position = position;
			bl_obj.transform.eulerAngles = angle;
		}
		#endregion
	}
