/*
 * Loads the same 16 ranking slots as the score ranking in Start. The attached Text then shows the
 * EX scores of slots 0 through 14, one per line. Update is empty, so the text is built only once.
 */
using UnityEngine;
using UnityEngine.UI;
// ****
//TOPのrankingで使用
// ****
public class score_ex_rank : MonoBehaviour {
    Text TEXT;

    // ハイスコアのランキング最大数
    int maxrank = 16;

    // ランキング格納用配列
    int[] rank_score;
	int[] rank_exscore;
	string[]  rank_name;
	
	void Start () {

		// 配列のメモリ確保
        rank_score = new int[maxrank];
		rank_exscore = new int[maxrank];
		rank_name = new string[maxrank];
		
		// データをコピー
		for(int i=0;i<maxrank;++i){
			// Each slot reads keys that end in its index, such as EX_SCORE2 for slot 2. A missing
			// key yields 0, and a missing name yields the given default.
			rank_score[i] = PlayerPrefs.GetInt("SCORE" + i.ToString(), 0);
			rank_exscore[i] = PlayerPrefs.GetInt("EX_SCORE" + i.ToString(), 0);
			rank_name[i] = PlayerPrefs.GetString("NAME" + i.ToString(), "RANDOMER");
		}
        //Text型を取得する
        TEXT = GetComponent<Text>();
		
		//得点を表示する。
		TEXT.text = 
		rank_exscore[0] + "\n" + rank_exscore[1] + "\n" + rank_exscore[2] + "\n" + rank_exscore[3] + "\n" +
		rank_exscore[4] + "\n" + rank_exscore[5] + "\n" + rank_exscore[6] + "\n" + rank_exscore[7] + "\n" +
		rank_exscore[8] + "\n" + rank_exscore[9] + "\n" + rank_exscore[10] + "\n" + rank_exscore[11] + "\n" +
		rank_exscore[12] + "\n" + rank_exscore[13] + "\n" + rank_exscore[14];
		
	}
	
	// Update is called once per frame
	
	void Update () {
	
	}
}
