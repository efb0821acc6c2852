/*
 * Supplies the hint or answer text for the current puzzle step, chosen by a step counter and the
 * device language. hintCt indexes four parallel arrays (Japanese and English hints, Japanese and
 * English answers), so one counter value picks the entry at the same position in each; setHintCt
 * also writes the counter to the HintCt preference. When the BonusGame preference is 1, the
 * counter is ignored and a fixed bonus message is returned. setHintNum records whether a hint (1)
 * or an answer (2) is wanted, and getTextHintOrAns reads that choice later, so the choice can be
 * made before an ad and the text fetched after it.
 */
using UnityEngine;

/// <summary>
/// ヒント管理クラスです
/// </summary>
public class HintManager : MonoBehaviour
{
    //現在取得しているヒントカウンター
    private int hintCt;
    //ヒントか答えかの判断
    private int intHintNum;

    //ヒント文章
    private string[] HintArray = new string[]{
        "何か使えるものはないか探してみよう。",
        "持っているものをよく見てみよう。",
        "何か使えるものはないか探してみよう。",
        "持っているものを組み合わせてみよう。",
        "トイレでカードキーを使ったら、パフェを見てみよう。",
        "取手を取り付けるところを探してみよう。",
        "ナプキンを使うところを探してみよう。",
        "何か使えるものはないか探してみよう。",
        "ドアにカードキーを使ったら、棚と絵の野菜をよく見てみよう。",
        "シェフの帽子をよく見てみよう。",
        "冷蔵庫にカードキーを使ったら、ABCの値段を見てみよう。",
        "コインをジュークボックスに使ったら、肉の重さを調べてみよう。",
        "レンチをコンロに使ったら、ステーキカバーを見てみよう。",
        "生肉を焼いてみよう。",
        "ステーキを使うところを探してみよう。",
        "星と丸の中に書かれているアルファベットを探してみよう。",
        "取手を取り付けるところを探してみよう。",
        "氷を溶かしてみよう。",
        "時計にネジを使ったら、鉄板をよく見てみよう。",
        "小さな鍵をレジに使ったら、ダーツとワインボトルをよく見てみよう。",
        "鍵を使って脱出しよう。"
    };

    //ヒント文章　英語
    private string[] HintEnArray = new string[]{
        "Let's see if anything can be used.",
        "Let's take a closer look at what I have.",
        "Let's see if anything can be used.",
        "Let's combine what we have.",
        "If you use the card key in the toilet, let's see the parfait.",
        "Let's find where to install the handle.",
        "Let's look for places to use napkins.",
        "Let's see if anything can be used.",
        "If you use the card key on the door, let's take a closer look at the shelves and the vegetables of the picture.",
        "Let's take a closer look at the chef's hat.",
        "If you use the card key in the refrigerator, let's see the price of ABC.",
        "If you use coins for a jukebox, let's examine the weight of the meat.",
        "If you use a wrench for a stove, let's see the steak cover.",
        "Let's bake raw meat.",
        "Let's look for places to use steaks.",
        "Let's find the alphabet written in stars and circles.",
        "Let's find where to install the handle.",
        "Let's melt the ice.",
        "If you use screws on the watch, let's take a closer look at the iron plate.",
        "If you use a small key at the cash register, let's take a closer look at darts and wine bottles.",
        "Let's escape with keys."
    };

    //答え文章
    private string[] AnswerArray = new string[]{
        "ビールジョッキの下からカードキーを手に入れよう。",
        "カードキーの裏側には「BLUE（改行）RARE」と書いてあるので、樽に入力しよう。",
        "観葉植物の下と、引き出しの中から部品を手に入れよう。",
        "まず部品を組み合わせてから、接着剤を組み合わせよう。",
        "ポッキーの数とクリームの色を見ると、左上から「白白黄（改行）黄赤白（改行）白黄紫（改行）紫赤赤」となるので、キャビネットに入力しよう。",
        "引き出しに接着剤を付けてから取手を取り付けよう。",
        "ナプキンを犬に渡そう。",
        "秤の上からカードキーを手に入れよう。",
        "絵の矢印の順番で棚の野菜を見ると、中央のにんじんから「左上右右下下左左」となるので、入力しよう。",
        "シェフの帽子の高さと色は赤が中、紫が高、黄が低、青が最高となるので、箱に高さを入力しよう。",
        "A=21980、B=4795、C=980なのでA+B-C=25795\u3000となるので、冷蔵庫に入力しよう。",
        "肉を秤に乗せると、肉の重さは3LB。 トイレに1LB=16OZと書いてあるので、3LB=48OZ。ジュークボックスに入力しよう",
        "ステーキカバーの取手は「左、右、左上」。コンロのツマミを合わせよう。",
        "生肉をコンロの上の鉄板に使おう。",
        "奥のテーブルにステーキを置こう。",
        "ミルに書かれたSとPのアルファベットをテーブルの卓番号の順番で見ると「SPPSPSSP」。SpecialPriceを参考にS=星、P=丸に置き換えると「星丸丸星丸星星丸」となるので入力しよう。",
        "冷凍庫に接着剤を付けてから取手を取り付けよう。",
        "氷を鉄板で溶かそう。",
        "鉄板の文字は11:35。時計の針を合わせよう。",
        "ワインボトルの順番は「赤緑赤赤緑緑」、ダーツの矢が刺さったところの数字を当てはめると「241419」となるので入力しよう。",
        "鍵を使って脱出しよう。"
    };

    //答え文章 英語
    private string[] AnswerEnArray = new string[]{
        "Let's get a card key from under the beer mug.",
        "Since \"BLUE (line feed) RARE\" is written on the back of the card key, I will enter it into the barrel.",
        "Let's get the parts under the foliage plants and the drawers.",
        "Let's first combine parts and then combine adhesives.",
        "Looking at the number of Pockies and the color of the cream, it will be \"White White Yellow (Line Feed) Yellow Red White (Line Feed) White Yellow Purple (Line Feed) Purple Red Red\" from the upper left, so let's enter it into the cabinet.",
        "Let's attach the adhesive to the drawer and then attach the handle.",
        "Let's give the dog a napkin.",
        "Let's get a card key from the scale.",
        "When you see the vegetables on the shelf in the order of the picture arrows, it will be \"upper left, lower right, lower left, lower left,\" from the carrots in the center, so enter.",
        "As the height and color of the chef's hat, let's enter the height in the box because red is medium, purple high, yellow low, blue is highest.",
        "Since A = 21980, B = 4795, C = 980, A + B - C = 25795, so I will enter it in the refrigerator.",
        "When the meat is put on the scale, the weight of the meat is 3 LB. Because 1 LB = 16 OZ is written in the toilet, 3 LB = 48 OZ. Let's enter the jukebox.",
        "The handle of the steak cover is \"left, right, upper left\". Let's match the stove's knob.",
        "Let raw meat be used as an iron plate on a stove.",
        "Let's put the steak in the table at the back.",
        "\"SPPSPSSP\" when looking at the S and P alphabet written in Mill in order of the table number of the table. If you replace S = star, P = circle with reference to SpecialPrice, it will be \"star circle circle star circle star star circle\" so I will enter it.",
        "Let's attach the adhesive to the freezer and then attach the handle.",
        "Let's melt ice with iron plates.",
        "The character of the iron plate is 11:35. Let's match the hands of the clock.",
        "The order of the wine bottle is \"red green red red green green\", if we apply the number of the place where the arrow of the dart stuck, it will be \"241419\" so I will enter it.",
        "Let's escape with keys."
    };

	// Use this for initialization
	void Start ()
    {

	}

    // Update is called once per frame
    void Update ()
    {
		
	}

    /// <summary>
    /// 取得しているヒントカウンターの設定
    /// </summary>
    /// <param name="intCt"></param>
    public void setHintCt(int intCt)
    {
        // The preference is written before the field, and no range check is made, although
        // getHintText and getAnswerText accept only 0 up to the array length.
        PlayerPrefs.SetInt("HintCt", intCt);
        hintCt = intCt;

    }

    /// <summary>
    /// 取得済みのヒントカウンターから現在のヒント文章を取得
    /// </summary>
    /// <returns>現在のヒント文章</returns>
    public string getHintText()
    {
        // Bonus mode wins over the counter: with BonusGame set to 1, the same message is returned
        // whatever hintCt holds.
        if (PlayerPrefs.GetInt("BonusGame") == 1)
        {
            // Any system language other than Japanese, including Unknown, falls through to the
            // English text.
            if (Application.systemLanguage != SystemLanguage.Japanese)
            {
                return "Let's escape from the door looking for 5 items hidden somewhere.";
            }
            else
            {
                return "どこかに隠された５つのアイテムを探して扉から脱出しよう。";
            }

        }
        else
        {
            if (Application.systemLanguage != SystemLanguage.Japanese)
            {
                // A counter equal to the array length means every step has been passed, so a
                // closing message replaces indexing. For example, with 21 English hints, hintCt 21
                // gives this message and hintCt 20 gives the last hint.
                if( hintCt == HintEnArray.Length)
                {
                    return "It looks like nothing anymore. Let 's leave the room soon.";
                }
                // Values above the length or below zero are not caught here, and the array access
                // throws IndexOutOfRangeException.
                return HintEnArray[hintCt];
                
            }
            else
            {
                // The Japanese branch applies the same end-of-list check against the Japanese
                // array's own length.
                if( hintCt == HintArray.Length)
                {
                    return "もう何もないみたい。早く部屋を出よう。";
                }
                return HintArray[hintCt];
            }
        }
  
    }

    /// <summary>
    /// Stores the choice read by getTextHintOrAns: 1 selects the hint text, 2 the answer text, and
    /// anything else yields an empty string.
    /// </summary>
    public void setHintNum(int num)
    {
        intHintNum = num;
    }

    /// <summary>
    /// 取得済みのヒントカウンターから現在の答え文章を取得
    /// </summary>
    /// <returns>現在の答え文章</returns>
    public string getAnswerText()
    {
        // Mirrors getHintText but reads the answer arrays: bonus mode returns its own fixed
        // sentence, otherwise hintCt picks the answer at the same position as the hint.
        if (PlayerPrefs.GetInt("BonusGame") == 1)
        {
            if (Application.systemLanguage != SystemLanguage.Japanese)
            {
                return "Let's get out of the room looking for 5 items hidden somewhere.";
            }
            else
            {
                return "どこかに隠された５つのアイテムを探して部屋から出よう。";
            }

        }
        else
        {
            if (Application.systemLanguage != SystemLanguage.Japanese)
            {
                // As with hints, hintCt equal to the length returns the closing message, and
                // out-of-range values throw on the index below.
                if (hintCt == AnswerEnArray.Length)
                {
                    return "It looks like nothing anymore. Let 's leave the room soon.";
                }
                return AnswerEnArray[hintCt];
            }
            else
            {
                if (hintCt == AnswerArray.Length)
                {
                    return "もう何もないみたい。早く部屋を出よう。";
                }

                // hintCt 0 returns the first answer, at the same position as the first entry of
                // HintArray.
                return AnswerArray[hintCt];
            }
        }
    }

    /// <summary>
    /// ヒントを表示するかの判別分岐
    /// </summary>
    /// <returns></returns>
    public string getTextHintOrAns()
    {
        // The language and bonus checks happen inside the called getter, so this method only
        // routes by the stored choice.
        if( intHintNum == 1)
        {
            //ヒントテキスト
            return this.getHintText();
        }else if(intHintNum == 2)
        {
            //答えテキスト
            return this.getAnswerText();
        }
        else
        {
            // Returned when setHintNum was never called (the field defaults to 0) or was given a
            // value other than 1 or 2.
            return string.Empty;
        }
    }

    /// <summary>
    /// Returns the in-memory counter only; it does not reread the HintCt preference.
    /// </summary>
    public int getHintCt()
    {
        return hintCt;
    }

}
