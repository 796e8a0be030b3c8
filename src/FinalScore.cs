using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using UnityEngine;

/// <summary>
/// End-screen score: counts the shown value up from 0 to Fscore times 5, and reports achievements
/// and the leaderboard score for the stored difficulty.
/// </summary>
public class FinalScore : MonoBehaviour
{
    //external score for secene transactions
    public static int Fscore;
    //local finalscore
    float F;
    //boolean for invoke conditions on animation
    bool t;
    //for the score animation
    float wait = 0.01f;
    //to get the text object
    Text text;
    //get the value of level chosen
    int level;


    private void Awake()
    {
        text = GetComponent<Text>();
    }

    private void Start()
    {
        //get the value of the level
        level = PlayerPrefs.GetInt("Level");
        //set t to true till animation proceeds
        t = true;
        // Runs once per scene load, so each finished game is reported once, with Fscore as it
        // stands at Start.
        checksForAch();
    }

    /// <summary>
    /// The t flag starts InvokeRepeating only once; a score of 0 never starts it, so the text keeps
    /// its Inspector content.
    /// </summary>
    void FixedUpdate()
    {
        //animation occurs only once with condition of t and score > 0
        if (t && Fscore*5 > 0)
        {
            //calculation of the interval for the Invoke function
            Calculate();
    
            //Invoke
            InvokeRepeating("ScoreAnime", 0f, wait);

            //t = false to restrict the animtaion from occuring so frequently
            t = false;
        }
    }


    //for calculating the appropriate value for wait
    public void Calculate()
    {
        // 0-500 much slower
        if(Fscore * 5  <= 500)
        {
            wait = 0.02f;
        }
        // 0-10000 speed up
        if(Fscore * 5 <= 10000 && Fscore * 5 > 500)
        {
            wait = 0.007f;
        }
        // 10000 + : super speed Up !!
        if(Fscore * 5  > 10000)
        {
           //super  speed up.... 
           wait = 0.0005f;
        }
    }


    //functionf or smooth animation
    private void ScoreAnime()
    {
        // Each tick adds 10, so Fscore 300 shows 1500 after 150 ticks, 0.007 s apart as Calculate
        // sets it.
        if(F < Fscore * 5)
        {
            text.text = "Score : " + F;
            F += 10;
            return;
        }
        else
        {
            // Steps of 10 can pass the target, so the exact value is written at the end.
            text.text = "Score : " + Fscore * 5;
        }
    }


    //achievements/leaderboards
    private void checksForAch()
    {
        //beginner
        if(level == 1)
        {
            // Thresholds are checked separately, not as else-if, so a high score reports every
            // lower tier too.
            if(Fscore * 5 >= 100)
            {
                achBeginner1();
            }
            //proficient
            if(Fscore * 5 >= 1000)
            {
                achProficient1();
            }
            if(Fscore * 5 >= 6000)
            {
                achExpert1();
            }
            // Submitted for every game, whatever the score.
            ldrSubmit_1();
        }
        //proficient
        else if(level == 2)
        {
            if(Fscore * 5 >= 200)
            {
                achBeginner2();
            }
            if(Fscore * 5 >= 2000)
            {
                achProficient2();
            }
            if(Fscore * 5 >= 5000)
            {
                achExpert2();
            }
            ldrSubmit_2();
        }
        //expert
        else
        {
            // Any stored level other than 1 or 2, including 0 when the key is missing, uses this
            // third set.
            if(Fscore * 5 >= 300)
            {
                achBeginner3();
            }
            if(Fscore * 5 >= 3000)
            {
                achProficient3();
            }
            if(Fscore * 5 >= 5000)
            {
                achExpert3();
            }
            ldrSubmit_3();
        }
    }

    private void achBeginner1()
    {
        // Progress 100.0 unlocks the achievement outright; the result is ignored.
        Social.ReportProgress(GPGSIds.achievement_beginner_1, 100.0, (bool success) =>
        {
        });
    }

    private void achBeginner2()
    {
        Social.ReportProgress(GPGSIds.achievement_beginner_2, 100.0, (bool success) =>
        {
        });
    }

    private void achBeginner3()
    {
        Social.ReportProgress(GPGSIds.achievement_beginner_3, 100.0, (bool success) =>
        {
        });
    }

    private void achProficient1()
    {
        Social.ReportProgress(GPGSIds.achievement_proficient_1, 100.0, (bool success) =>
        {
        });
    }

    private void achProficient2()
    {
        Social.ReportProgress(GPGSIds.achievement_proficient_2, 100.0, (bool success) =>
        {
        });
    }

    private void achProficient3()
    {
        Social.ReportProgress(GPGSIds.achievement_proficient_3, 100.0, (bool success) =>
        {
        });
    }

    private void achExpert1()
    {
        Social.ReportProgress(GPGSIds.achievement_expert_1, 100.0, (bool success) =>
        {
        });
    }

    private void achExpert2()
    {
        Social.ReportProgress(GPGSIds.achievement_expert_2, 100.0, (bool success) =>
        {
        });
    }

    private void achExpert3()
    {
        Social.ReportProgress(GPGSIds.achievement_expert_3, 100.0, (bool success) =>
        {
        });
    }

    private void ldrSubmit_1()
    {
        Social.ReportScore(Fscore * 5, GPGSIds.leaderboard_highest_scores__level_1, (bool success) =>
        {
        });
    }

    private void ldrSubmit_2()
    {
        Social.ReportScore(Fscore * 5, GPGSIds.leaderboard_highest_scores__level_2, (bool success) =>
        {
        });
    }

    private void ldrSubmit_3()
    {
        Social.ReportScore(Fscore * 5, GPGSIds.leaderboard_highest_scores__level_3, (bool success) =>
        {
        });
    }
}
