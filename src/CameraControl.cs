/*
 * Runs one round of play. Awake spawns the saved snake. While Playing, each frame advances the
 * spawn timers, moves the camera after the snake, and drops garbage, money, wood, candy and eagles
 * from Resources, with the spawn intervals shrinking as GameTime grows. Garbage ends the round by
 * clearing Playing and setting GameOver; the ad scripts add to Money and read adstime. Once
 * GameOver is set, Update saves the best score and the money and starts SnakeDead, which shows the
 * end buttons and ad offers after one second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;
using System;

public class CameraControl : MonoBehaviour {

    public static bool Playing,GameOver;
    public static float GameTime;
    public static int Score,UScore,Money;
    public int RMoney;
    public static int UMoney;
    public Text MoneyText,ScoreText;
    public string Fsnake;
    public static string Snake;
    public int FristMoney;
    public GameObject target;
    public Vector3 targetX;
    public static float garbagespeed;
	public float falltime,ft;
	public int avgarbage;
	public float time1;
	public float diftime;
	public float gantime;
	public float time2;
	public float randommoneytime;
	public float woodtime;
	public float candytime;
	public float aw;
	public float bw;
	public int gt;
	public float ch;
	public float eagletime;
	public AudioSource EagleMusic;
	public GameObject GameOverTitle;
    public GameObject GameOverT;
    public GameObject NewPoint;
	public int r;
	public GameObject NextButton,RestartButton,GameStopButton;
	public GameObject SeeAds,SeeAds1;
	public DateTime now;	
	public static int adstime;
    void Awake()
    {
        Fsnake = "Ben";
        // The name is written by Select.SelectSnake. The spawned instance is named
        // "<name>(Clone)", and Garbage trims that name to load the matching Dead prefab.
        Snake = PlayerPrefs.GetString("MySnake", Fsnake);
        UnityEngine.Object sn = Resources.Load("Snake/" + Snake);
        UnityEngine.Object.Instantiate(sn, new Vector3(0, -3.975f, 0), new Quaternion(0, 0, 0, 0));

        Playing = true;
        // The integer overload excludes the upper bound, so r is 1 to 14, and each value matches
        // one branch in RangeOverTitle.
        r = Random.Range(1, 15);
        RangeOverTitle();
    }
    // Use this for initialization
    void Start()
    {
        // Finds the snake Awake spawned, since Awake runs before Start; the prefab must carry the
        // "snake" tag.
        target = GameObject.FindGameObjectWithTag("snake");
        targetX = target.transform.position;
        GameOver = false;
        GameTime = 0;
		aw = 5f;
		bw = 8f;
		gt = 6;
        garbagespeed = 0.05f;
        falltime = 1.5f;
        gantime = 10;
		ch = Random.Range(1f,3.5f);
		// eagletime is an absolute GameTime, so the first eagle arrives between 25 and 41 seconds
		// into the round.
		eagletime = Random.Range(25f,41f);
        // Money is the running total that pickups and ads change. UMoney keeps the starting value,
        // which UpdateScoreMoney compares against.
        Money = PlayerPrefs.GetInt("MyMoney", FristMoney);
		UMoney = PlayerPrefs.GetInt("MyMoney", FristMoney);
        UScore = 0;
        Score = 0;
        MoneyText.text = "" + Money;
    }

    // Update is called once per frame
    void Update()
    {
        if (Playing)
        {
            GameTime += Time.deltaTime;
            AllUpTime();
            targetX = target.transform.position;
            CameraFllow();
			Fall();
			Fall2();
			FallMoney();
			FallRandomMoney();
            FallEagle();
            FallWood();
            FallCandy();
            UpdateScoreMoney();
        }
        if (GameOver)
        {
            GameStopButton.SetActive(false);
			SnakeControl.Speed = 0.05f;
            // Keeps running every frame after the round ends, so a later change to Money, such as
            // an ad reward, is still written to PlayerPrefs and shown.
            if (Score > PlayerPrefs.GetInt("MyScore", 0))
            {
                NewPoint.SetActive(true);
                PlayerPrefs.SetInt("MyScore", Score);
                PlayerPrefs.Save();
            }
            if (PlayerPrefs.GetInt("MyMoney") != Money)
            {
                PlayerPrefs.SetInt("MyMoney", Money);
                PlayerPrefs.Save();
                MoneyText.text = "" + Money;
            }
            StartCoroutine(SnakeDead());
        }

            // Applied after CameraFllow and even after the round ends, so the camera x always
            // stays between -10 and 12.
            transform.position = new Vector3(Mathf.Clamp(transform.position.x, -10f,12f), 0, -10);
    }

    IEnumerator SnakeDead(){
        yield return new WaitForSeconds(1);
        GameOverT.SetActive(true);
        NextButton.SetActive(true);
        RestartButton.SetActive(true);
        Adcontrol();
    }
    void CameraFllow(){
        targetX = target.transform.position;
        // A dead zone of 0.5 units: the camera moves only when the snake is farther away than
        // that, and then trails it by 0.5. For example, with the camera at 0 and the snake at 1.2,
        // the camera moves to 0.7.
        if(targetX.x - gameObject.transform.position.x > 0.5f ){
            gameObject.transform.position = new Vector3(targetX.x - 0.5f,0,-10);
        }
        else if (targetX.x - gameObject.transform.position.x < -0.5f ){
            gameObject.transform.position = new Vector3(targetX.x + 0.5f,0,-10);
        }
    }
	void FallWood(){
		// A new limit is drawn every frame between aw and bw. Wood falls once woodtime passes that
		// frame's draw, and a second piece falls with a 1-in-5 chance.
		float rw = Random.Range(aw,bw);
		if(woodtime>rw){
			var wood = Resources.Load("Wood/Wood");
            Instantiate(wood, new Vector2(Random.Range(-13.23f, 15.2f), 7.4f), Quaternion.Euler(0, 0, 0));
			if(Random.Range(0,5) == 0){
			var wood2 = Resources.Load("Wood/Wood");
            Instantiate(wood2, new Vector2(Random.Range(-13.23f, 15.2f), 7.4f), Quaternion.Euler(0, 0, 0));
			}
            woodtime = 0;
        }
		// Every 6 seconds up to 182, both bounds drop by 0.15. That gives 30 steps (gt 6 through
		// 180), so aw goes from 5 to 0.5 and bw from 8 to 3.5.
		if(GameTime>gt && GameTime < 182){
			aw -= 0.15f;
			bw -= 0.15f;
			gt += 6;
		}
	}
    void Fall()
    {
        if (time1 > falltime)
        {
           int doubleDrop = Random.Range(0, 10);
            // Random.Range(0, 10) is 0 one time in ten, which drops two pieces of garbage. The
            // prefab index is 1 to 9.
            if(doubleDrop == 0){
                avgarbage = Random.Range(1, 10);
                var garbage = Resources.Load("GarbageEmpty/" + avgarbage);
                Instantiate(garbage, new Vector2(Random.Range(-13.23f, 15.2f),7.03f), Quaternion.Euler(0, 0, Random.Range(180, -180)));
				avgarbage = Random.Range(1, 10);
                var garbage2 = Resources.Load("GarbageEmpty/" + avgarbage);
                Instantiate(garbage2, new Vector2(Random.Range(-13.23f, 15.2f),7.03f), Quaternion.Euler(0, 0, Random.Range(180, -180)));
            }
            else{
                avgarbage = Random.Range(1, 10);
                var garbage = Resources.Load("GarbageEmpty/" + avgarbage);
                Instantiate(garbage, new Vector2(Random.Range(-13.23f, 15.2f),7.03f), Quaternion.Euler(0, 0, Random.Range(180, -180)));
            }
            time1 = 0;
        }
        // Every 10 seconds while gantime is below 201, the game gets harder. That gives 20 steps,
        // taking garbagespeed from 0.05 to 0.17 and falltime from 1.5 to 0.1. Garbage reads the
        // speed only in its Start, so each piece keeps the speed it had when spawned.
        if(GameTime>gantime && gantime < 201 ){
            garbagespeed += 0.006f;
            falltime -= 0.07f;
            gantime += 10;
        }
	}
	void Fall2()
    {
        // A steady extra drop every 0.75 seconds that is not affected by the difficulty steps.
        if (ft > 0.75f)
        {
            avgarbage = Random.Range(1,10);
            var garbage = Resources.Load("GarbageEmpty/"+avgarbage);
            Instantiate(garbage, new Vector2(Random.Range(-13.23f,15.2f),7.03f), Quaternion.Euler(0, 0, Random.Range(180,-180)));
            ft=0;
        }
    }
	void FallMoney(){
		if(time2>ch){
            var money = Resources.Load("Others/Money");
            Instantiate(money, new Vector2(Random.Range(-13.23f,15.2f),7.1f), new Quaternion(0,0,0,0));
			// A new interval is drawn after each coin, so coins fall every 1 to 3.5 seconds.
			ch = Random.Range(1f,3.5f);
			time2 = 0;
		}
	}
	void FallRandomMoney(){
		if(randommoneytime>15f){
			var money = Resources.Load("Others/RandomMoney");
			Instantiate(money, new Vector2(Random.Range(-13.23f,15.2f),7.1f), new Quaternion(0,0,0,0));
			randommoneytime = 0;
		}
	}
    void UpdateScoreMoney()
    {
        // UScore stays 0, so the score text is rewritten every frame once any point is scored.
        if (Score > UScore)
        {
            ScoreText.text = "" + Score;
        }
        // RMoney holds the last value drawn. Once Money differs from the starting UMoney, the text
        // is rewritten every frame.
        if (Money != UMoney || RMoney != Money){
            MoneyText.text = "" + Money;
            RMoney = Money;
        }
    }
    void FallEagle()
	{
        if (GameTime > eagletime)
        {
            EagleMusic.Play();
            var eagle = Resources.Load("Eagle/Eagle");
            Instantiate(eagle);
            // Schedules the next eagle 10 to 21 seconds after the current due time, not after a
            // reset timer.
            eagletime = eagletime + Random.Range(10f, 21f);
        }
    }
    void FallCandy()
    {
        if (candytime > 5)
        {
            var candy = Resources.Load("Others/Candy");
            Instantiate(candy, new Vector2(Random.Range(-13.23f, 15.2f), 7.1f), new Quaternion(0, 0, 0, 0));
            candytime = 0;
        }
    }
    void Adcontrol(){
     now = DateTime.Now;  
     string TestTime;
     string year;
	 string month;
	 string day;
	 string hour;
	 string minute;

    // Builds a yMMddHHmm number with the year counted from 2020, e.g. 2:05 pm on 3 Jul 2024 gives
    // 407031405; it keeps growing across decades and fits in Int32 until the end of 2041.
    year = (now.Year - 2020).ToString();

	month = now.Month.ToString();
    if(month.Length == 1){
       // Adding the int 0 to a string concatenates, so "7" becomes "07" and every field has two
       // digits.
       month = 0 + month;
    }

	day = now.Day.ToString();
    if(day.Length == 1){
       day = 0 + day;
    }

	hour = now.Hour.ToString();
    if(hour.Length == 1){
       hour = 0 + hour;
    }

	minute = now.Minute.ToString();
    if(minute.Length == 1){
       minute = 0 + minute;
    }

     TestTime =  year + month + day + hour + minute;

     adstime = Int32.Parse(TestTime);
     
     Debug.Log(adstime);
     // Differences are in yMMddHHmm units, which equal minutes only within the same hour. From
     // 14:59 to 15:00 the value grows by 41. LastAdstime reads 0 until a finished ad stores a
     // stamp, so the first check passes then.
     if(adstime > PlayerPrefs.GetInt("LastAdstime") + 30 && GoAds1.show == false){
         SeeAds.SetActive(true);
     }
     else if(adstime > PlayerPrefs.GetInt("LastAdstime") + 3 && GoAds.show == false){
         SeeAds1.SetActive(true);
     }
    }
	void AllUpTime(){
		// These timers advance only while Playing, because Update calls this only in that state.
		candytime += Time.deltaTime;
		randommoneytime += Time.deltaTime;
		time2 += Time.deltaTime;
        ft += Time.deltaTime;
		time1 += Time.deltaTime;
		woodtime += Time.deltaTime;
	}

	/// <summary>
	/// Called from Awake, so the end-of-round message is fixed before the round begins.
	/// </summary>
	void RangeOverTitle(){
		if (r == 1)
        {
            GameOverTitle.GetComponent<Text>().text = "下一局會更好！";

        }
        else if (r == 2)
        {
            GameOverTitle.GetComponent<Text>().text = "比起飯..麵更好吃！";
        }
        else if (r == 3)
        {
            GameOverTitle.GetComponent<Text>().text = "以後可能或許..地圖會變大";
        }
        else if (r == 4)
        {
            GameOverTitle.GetComponent<Text>().text = "廢物蛇是最可愛的存在";
        }
        else if (r == 5)
        {
            GameOverTitle.GetComponent<Text>().text = "不吃早餐是一件很嘻哈的事";
        }
        else if (r == 6)
        {
            GameOverTitle.GetComponent<Text>().text = "蛇蛇蛇蛇蛇蛇蛇蛇蛇蛇";
        }
        else if (r == 7)
        {
            GameOverTitle.GetComponent<Text>().text = "颱風天在家玩廢物蛇比較好";
        }
        else if (r == 8)
        {
            GameOverTitle.GetComponent<Text>().text = "GGGGGGGGGGGGGG";
        }
        else if (r == 9)
        {
            GameOverTitle.GetComponent<Text>().text = "再接再厲，加油啊！！！";
        }
        else if (r == 10)
        {
            GameOverTitle.GetComponent<Text>().text = "就快能獲得新的廢物蛇了！";
        }
        else if (r == 11)
        {
            GameOverTitle.GetComponent<Text>().text = "阿啾看久了其實也滿可愛的";
        }
        else if (r == 12)
        {
            GameOverTitle.GetComponent<Text>().text = "廢物蛇的世界深不可測...";
        }
        else if (r == 13)
        {
            GameOverTitle.GetComponent<Text>().text = "失敗為成功之母..應該啦";
        }
        else if (r == 14)
        {
            GameOverTitle.GetComponent<Text>().text = "吃飽睡睡飽吃再繼續吃..";
        }
	}
}
