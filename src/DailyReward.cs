/*
 * Hands out a cycling chest reward. Opening the chest shows the amount for the saved step;
 * claiming it adds that amount to GameMaster.TotalMoney, advances the step and saves it.
 */
using UnityEngine;
using UnityEngine.UI;

public class DailyReward : MonoBehaviour
{
    public Text DailyRewardCoin;
    public Button DailyrewardButton;
    public static int Rewardvalue;
    public GameObject Dailyreward;
    public int rewardnumber = 1;

    // Start is called before the first frame update
    void Start()
    {
        PlayerPrefs.GetInt("rewardnumber");
        rewardnumber = PlayerPrefs.GetInt("rewardnumber");
    }

    public void chestrewardclick()
    {
        Dailyreward.SetActive(true);

        // Steps 0 to 4 pay 50, 75, 100, 150 and 250; any other step leaves the previous
        // Rewardvalue in place.
        if (rewardnumber == 0) { Rewardvalue = 50; }
        if (rewardnumber == 1) { Rewardvalue = 75; }
        if (rewardnumber == 2) { Rewardvalue = 100; }
        if (rewardnumber == 3) { Rewardvalue = 150; }
        if (rewardnumber == 4) { Rewardvalue = 250; }
        DailyRewardCoin.text = "    " + Rewardvalue.ToString();
    }

    public void dailyRewardButtonclick()
    {
        GameMaster.TotalMoney += Rewardvalue;
        rewardnumber = rewardnumber + 1;

        // After step 4 the cycle wraps back to 0.
        if (rewardnumber >= 5) 
        { 
            rewardnumber = 0;
        }
        PlayerPrefs.SetInt("rewardnumber", rewardnumber);
        Dailyreward.SetActive(false);
    }
}
