/*
 * Drives the stage-select screen around the shared GM.instance.bl_pattern value. Start moves the
 * game window to the saved position through Win32 calls and loads per-stage high scores from
 * PlayerPrefs keys HISCORE0 onward. It precomputes per-level and overall totals and resets
 * bl_pattern to 1. Each frame, Update lets the arrow keys move bl_pattern over a grid of five
 * levels by six stages, playing a select sound on every move. It then redraws the labels, totals,
 * cursor and description from that value.
 */
using UnityEngine;
using System.Runtime.InteropServices;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class Title : MonoBehaviour {
	
	//表示するTextオブジェクトの指定
	public Text STAGE_X_1;
	public Text STAGE_X_2;
	public Text STAGE_X_3;
	public Text STAGE_X_4;
	public Text STAGE_X_5;
	public Text STAGE_X_6;
	public Text LEVEL;
	public Text Comment;
    public Text Hiscore_tex;
    public Text Hiscore_LvTotal_tex;
    public Text Hiscore_AllTotal_tex;

	//カーソルの指定
    public GameObject pointer;
    
    public AudioClip select;
    private AudioSource select_s;

    //矢印の表示位置
    public Vector2 pointer_position;

    /// <summary>
    /// Sizes the high-score array and bounds the per-level and overall sums. Fifty keys are read,
    /// while the arrow keys reach only patterns 1 to 30.
    /// </summary>
    private int stage_num = 50; //プレイ可能ステージ数
    /// <summary>
    /// Indexed by bl_pattern minus one, so pattern 1 uses the value stored under HISCORE0.
    /// </summary>
    private int[] hiscore; 	//ハイスコア格納用配列
    private int[] hiscore_lv;	//Lv別ハイスコア格納用配列
    private int hiscore_all;	//ハイスコア最大値（从‘ω‘从）

    // コンソールウィンドウのハンドルを取得用
    [DllImport("User32.dll")]
    public static extern System.IntPtr FindWindow(System.String className, System.String windowName);
 
    // ウィンドウの情報を取得、変更に必要
    [DllImport("User32.dll")]
    public static extern int GetWindowLong(System.IntPtr hWnd, int nIndex);
 
    // ウィンドウの情報を設定
    [DllImport("User32.dll")]
    public static extern int SetWindowLong(System.IntPtr hWnd, int nIndex, long dwNewLong);
 
    // ウインドウの位置を変更
    [DllImport("user32.dll", EntryPoint = "SetWindowPos")]
    private static extern bool SetWindowPos(System.IntPtr hWnd, int hWndInsertAfter,
                                                int x, int Y, int cx, int cy, int wFlags);

	
	// Use this for initialization
	void Start () {

	    // Finds the window by title alone, since a null class name matches any class, and moves it
	    // to the saved coordinates. Flags 0x0001 (SWP_NOSIZE) and 0x0004 (SWP_NOZORDER) make
	    // Windows ignore the 1280x960 size and the insert-after handle.
	    SetWindowPos(FindWindow(null, "Random-chan's bullet hell dojo"), 0, GM.instance.winpos_x_saved, GM.instance.winpos_y_saved, 1280, 960, 0x0001 | 0x0004);
	
		// ハイスコア格納用配列
        hiscore = new int[stage_num+1];
		

		// データをコピー
		for(int i=0;i<stage_num;++i){
			// A missing key gives 0, so unplayed stages add nothing to the totals.
			hiscore[i] = PlayerPrefs.GetInt("HISCORE" + i.ToString(), 0);
		}
		
		//Lv別ハイスコア格納用配列を初期化
		hiscore_lv = new int[(stage_num-stage_num%6)/6+1];
		
		//Lv別ハイスコアを計算
		for(int i=0;i<(stage_num-stage_num%6)/6;++i){
			// With stage_num 50 the array has (50-2)/6+1 = 9 slots. The loop fills 8 of them, each
			// the sum of six consecutive stages; index 1, for example, sums hiscore[6] through
			// hiscore[11].
			hiscore_lv[i] = hiscore[i*6]+hiscore[i*6+1]+hiscore[i*6+2]+hiscore[i*6+3]+
			hiscore[i*6+4]+hiscore[i*6+5];
		}
		
				//ハイスコア総合計を計算
		hiscore_all = 0;
		// Summed only here, and Update merely prints it. A newer high score therefore appears in
		// the totals only after Start runs again.
		for(int i=0;i<stage_num;++i){
			hiscore_all += hiscore[i];
		}

		//bl_patternの初期化
		GM.instance.bl_pattern = 1;
		
		// The cursor x stays at -390; only y changes per frame.
		pointer_position.x = -390;
		pointer_position.y = 100;

      	// Must be found here, because every arrow-key branch in Update plays the select clip
      	// through it.
      	select_s = GetComponent<AudioSource>();
		
	}
	
	/// <summary>
	/// Input is handled first, then all text and the cursor are rebuilt from bl_pattern. The
	/// display therefore shows the value after this frame's key presses.
	/// </summary>
	void Update () {
		
		//開発者用テストチャート選択
		if(Input.GetKeyDown(KeyCode.Z))SceneManager.LoadScene("MAIN");
		// Scenes load by name, so both names must be in the build's scene list.
		if(Input.GetKeyDown(KeyCode.X))SceneManager.LoadScene("MENU");
		
		//盤面選択
		if(Input.GetKeyDown(KeyCode.DownArrow)){
			
			// Down moves to the next stage of the same level and wraps inside the group of six: 6
			// goes to 1 and 12 goes to 7.
			if(GM.instance.bl_pattern % 6 == 0){
				GM.instance.bl_pattern -= 5;
			}else{		
				GM.instance.bl_pattern += 1;
			} 
		
			select_s.PlayOneShot(select);
		}
		

		if(Input.GetKeyDown(KeyCode.UpArrow)){

			// Up mirrors Down, so the first stage of a level wraps to its sixth: 1 goes to 6 and 7
			// goes to 12.
			if(GM.instance.bl_pattern % 6 == 1){
				GM.instance.bl_pattern += 5;
			}else{		
				GM.instance.bl_pattern -= 1;
			}
			
			select_s.PlayOneShot(select);
		}
		
		if(Input.GetKeyDown(KeyCode.RightArrow)){

			// Right steps one level, or six patterns, and wraps from LEVEL 5 back to LEVEL 1 on
			// the same row: 27 goes to 3 and 3 goes to 9. Together with Left, this keeps
			// bl_pattern within 1 to 30 when it starts there.
			if(GM.instance.bl_pattern > 24){
				GM.instance.bl_pattern -= 24;
			}else{		
				GM.instance.bl_pattern += 6;
			}
			
			select_s.PlayOneShot(select);
		}
		
		if(Input.GetKeyDown(KeyCode.LeftArrow)){

			// Left is the inverse of Right: 2 goes to 26 and 14 goes to 8.
			if(GM.instance.bl_pattern < 7){
				GM.instance.bl_pattern += 24;
			}else{		
				GM.instance.bl_pattern -= 6;
			}
			
			select_s.PlayOneShot(select);
		}
		
		
		//ステージ名表示
		STAGE_X_1.text = "STAGE"+((GM.instance.bl_pattern-1 - (GM.instance.bl_pattern-1)%6)/6+1)+"-1";
		// The level is bl_pattern minus one, rounded down to a multiple of six, divided by six,
		// plus one. Pattern 14 gives (13-1)/6+1 = 3, so the labels read STAGE3-1 through STAGE3-6.
		STAGE_X_2.text = "STAGE"+((GM.instance.bl_pattern-1 - (GM.instance.bl_pattern-1)%6)/6+1)+"-2";
		STAGE_X_3.text = "STAGE"+((GM.instance.bl_pattern-1 - (GM.instance.bl_pattern-1)%6)/6+1)+"-3";
		STAGE_X_4.text = "STAGE"+((GM.instance.bl_pattern-1 - (GM.instance.bl_pattern-1)%6)/6+1)+"-4";
		STAGE_X_5.text = "STAGE"+((GM.instance.bl_pattern-1 - (GM.instance.bl_pattern-1)%6)/6+1)+"-5";
		STAGE_X_6.text = "STAGE"+((GM.instance.bl_pattern-1 - (GM.instance.bl_pattern-1)%6)/6+1)+"-6";
		LEVEL.text = "←" + " LEVEL " +((GM.instance.bl_pattern-1 - (GM.instance.bl_pattern-1)%6)/6+1)+ " "+"→";
		
		//ハイスコア表示
		Hiscore_tex.text = "HISCORE : " + hiscore[GM.instance.bl_pattern-1].ToString();
		
		//Lv小計表示
		Hiscore_LvTotal_tex.text = "Lv."+((GM.instance.bl_pattern-1 - (GM.instance.bl_pattern-1)%6)/6+1)+" TOTAL : "+hiscore_lv[(GM.instance.bl_pattern-1 - (GM.instance.bl_pattern-1)%6)/6].ToString();
		
		//ハイスコア総合計表示
		Hiscore_AllTotal_tex.text = "ALL TOTAL : " + hiscore_all.ToString();

		//カーソル位置表示
		pointer_position.y = 100 - ((GM.instance.bl_pattern-1)%6*50);
	    // Assigning the Vector2 sets z to 0. The y value is 100 minus 50 per row, so row 1 sits at
	    // 100 and row 6 at -150. The level total above uses the level index without the +1, so
	    // pattern 14 reads hiscore_lv[2].
	    pointer.transform.localPosition = pointer_position;
		
		
				
		//コメント欄
		if(GM.instance.bl_pattern == 1){
			// Each pattern from 1 to 30 has its own fixed text, picked by an equality check. At
			// most one check matches.
			Comment.text = "LEVEL1は初心者～リハビリ向けの難易度だ。このレベルでは弾幕の避け方の基礎についても説明するぞ。\n\nまずは簡単な弾幕で操作に慣れよう。できるだけ必要最低限の動きで避けるのがコツだぞ!\n後半は弾数が一気に多くなるが、自機方向に飛んでくる弾数は変わらないから見た目に騙されるな!";
		}
		if(GM.instance.bl_pattern == 2){
			Comment.text = "次はズレのない自機狙いの弾を避けよう。\nズレのない自機狙いは少しずつ左右どちらか一方に動けば避けられるぞ(通称チョン避け)。画面端に追い詰められそうになったら、一気に進行方向に移動してからすぐに反対方向に切り返して抜け道を作ろう。\n後半はランダム弾も追加される。チョン避けで避けられる自機狙いよりランダム弾に意識を集中するのがコツだ!";
		}
		if(GM.instance.bl_pattern == 3){
			Comment.text = "次はレーザーを避ける練習をしよう。\n\nレーザーは予告線が出た後に放たれるぞ。\n当たり判定が出現する前に線から離れよう。\nレーザーが存在すると移動可能な範囲がかなり制限される！\n小弾は低速移動を使って小回りで避けよう。\nレーザーにさえ気を付ければ難しい弾幕ではないが、敵がかなり硬く集中力が試されるぞ。";
		}
		if(GM.instance.bl_pattern == 4){
			Comment.text = "さてさてお次は曲がった軌道を描く弾幕だ。\n\n変わった軌道を描く弾幕も弾幕STGの醍醐味。軌道が読みづらく難易度高めだが、軌道を予想しながら避けよう。";
		}
		if(GM.instance.bl_pattern == 5){
			Comment.text = "次は画面端で炸裂する弾幕。\n\n大弾が画面端に達すると、炸裂して複数の小弾を放つぞ!小弾は加速するので要注意！\nこちらも難易度高めだが、運も絡むのであきらめず挑戦してみよう。";
		}
		if(GM.instance.bl_pattern == 6){
			Comment.text = "最後に動くレーザーを避ける練習をしよう。\n\n大きな動きが強制されるから、勢い余って小弾に当たらないように注意しよう。\nレーザーが自機付近に来るまでに小弾を避ける大まかなルートを見極めるのがコツだ!";
		}
		
		
		
		if(GM.instance.bl_pattern == 7){
			Comment.text = "LEVEL2は中級者向けの難易度だ。ここからは詳しい説明はナシだ。自分の力で避け方を見つけよう！\nちなみに、繰り返し挑戦して攻略を目指すゲーム性にしているから、難易度目安は書いたが全体的に難易度高めだぞ。\nまずはシンプルな弾幕で小手調べだ!";
		}
		if(GM.instance.bl_pattern == 8){
			Comment.text = "STAGE1-2の強化版弾幕。\n\nズレのない自機狙い弾の発射間隔がかなり短くなっており、終盤はway数が増えるぞ。うまく切り返せるかな?";
		}
		if(GM.instance.bl_pattern == 9){
			Comment.text = "一定間隔で進行方向がランダムな下方向に切り替わる弾幕。\n停止した弾は急に方向を変えて動き出すから注意!\n\nかなり密度高めで避けにくい弾幕だが敵の体力は少ない。\nやられる前にやっちゃえ!";
		}
		if(GM.instance.bl_pattern == 10){
			Comment.text = "上から降り注ぐ弾幕。\n\n角度が付いた弾幕に要注意!";
		}
		if(GM.instance.bl_pattern == 11){
			Comment.text = "自機狙い(ややズレあり)のレーザーがメインの弾幕。\n\nこのステージのレーザーは予告線が出てから当たり判定が出現するまでの時間が短いので注意!";
		}
		if(GM.instance.bl_pattern == 12){
			Comment.text = "【画面酔い注意!】\n超高火力極太レーザー!!\n\n極太レーザー発動中は画面が揺れるぞ!";
		}
		
		
		
		if(GM.instance.bl_pattern == 13){
			Comment.text = "LEVEL3は上級者向けの難易度だ。\nこのあたりからかなり癖が強めな弾幕が増えてくるぞ！\n\nまずは、自機狙いの大弾と大弾から左右に発射される小弾。\n大弾から発射される小弾に注意!";
		}
		if(GM.instance.bl_pattern == 14){
			Comment.text = "加速する弾幕。\n\n最終的な弾速はかなり速いから、「弾」を見るよりも自機上を広く見て空白を見つけるのがいいかも?";
		}
		if(GM.instance.bl_pattern == 15){
			Comment.text = "ゆらゆらと動く大弾。\n\n流れに乗っているだけだと画面端に追い詰められやすいぞ!";
		}
		if(GM.instance.bl_pattern == 16){
			Comment.text = "星形に発射される弾幕に自機狙い大弾をプラス。\n\n星形に発射される弾は完全固定弾なので自機狙いをどう避けるかを考えよう。";
		}
		if(GM.instance.bl_pattern == 17){
			Comment.text = "しつこく自機を追尾する極太へにょりレーザー。\n\nレーザーは一定時間経過後自機を追尾しなくなるぞ。\n\n(え?このレーザーどこかで見覚えがあるって?)";
		}
		if(GM.instance.bl_pattern == 18){
			Comment.text = "上から降る大弾を中心に回転するレーザーが現れる。\n\n動き方をよく考えないとすぐに詰んでしまうぞ!";
		}
		
		

		if(GM.instance.bl_pattern == 19){
			Comment.text = "LEVEL4は熟練者向けの難易度だ。\n\nSTAGE2-1と同じ弾幕...と思いきや、自機に接近した弾から低速弾が分離するぞ。\n速度の違う弾幕を同時に避けきれ!";
		}
		if(GM.instance.bl_pattern == 20){
			Comment.text = "どこかで見たことがあるような弾幕(弱体化版)に自機狙いの大弾を添えて。";
		}
		if(GM.instance.bl_pattern == 21){
			Comment.text = "へにょりレーザーが暴れ回る!\n\n変則的なレーザーの軌道を大まかに読み取るのがコツだぞ!";
		}
		if(GM.instance.bl_pattern == 22){
			Comment.text = "速度の異なる弾がまき散らされる。\n\n低速の弾はしばらく画面内に留まるから注意が必要だ!";
		}
		if(GM.instance.bl_pattern == 23){
			Comment.text = "Red and Blue ... and Green\n\n各色の弾がそれぞれ特徴的な挙動で襲い掛かるぞ。";
		}
		if(GM.instance.bl_pattern == 24){
			Comment.text = "???「じごくでもえてしまえばいい」\n\n例のレーザー回転避けを高難易度にアレンジ。\n\nちなみに、開始直後のスタンバイ時間中に動くことで大弾の輪の外に出ることは可能だが、その場合大量のペナルティ弾が放たれクリアが困難となるぞ!";
		}
		
		
		if(GM.instance.bl_pattern == 25){
			Comment.text = "LEVEL5は人智を超えた悪夢的難易度だ。\n\nまずは、リサージュ曲線を描く弾幕...が破裂して粒弾をまき散らす。\n細かい弾が高密度で様々な角度から襲い掛かる!";
		}
		
		if(GM.instance.bl_pattern == 26){
			Comment.text = "狭い隙間をかいくぐれ！\n\n見た目はかなりシンプルだが、極めて精密な操作が要求されてLEVEL5にふさわしい難易度となっているぞ。";
		}
		if(GM.instance.bl_pattern == 27){
			Comment.text = "あの狂気的衝撃を自己流にアレンジ。\n\n君はこの狂気に打ち勝てるか?";
		}
		if(GM.instance.bl_pattern == 28){
			Comment.text = "とある洞窟系弾幕STGのとある弾幕をイメージした弾幕。\n上下から大弾が押し寄せるぞ。\n\n見た目以上の難易度だが、ほぼ固定弾なので繰り返し挑戦してパターンをつかめ!";
		}
		if(GM.instance.bl_pattern == 29){
			Comment.text = "マルチバースを彷彿とさせる回転レーザーが主体の弾幕。\n\nタイミングを図って動き、レーザーが近づいて来たらうまく予告線の間に入り込め!\n後半は自機狙いレーザーも追加されるぞ。";
		}
		
		if(GM.instance.bl_pattern == 30){
			Comment.text = "最後は段階的発狂弾幕だ。\n\n敵の体力を削るに連れて、弾幕パターンが追加されていくぞ!";
		}
		// Any bl_pattern outside 1 to 30 shows this placeholder instead.
		if(GM.instance.bl_pattern < 1 || GM.instance.bl_pattern > 30){
			Comment.text = "※※※工事中※※※\n後日ランダム公式サイトにて完全版を公開予定です!\n\n※このステージを選択しても開始直後にゲームオーバーになります。";
		}
		
	}
}
