using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds coins: Money is this session's kill count display, TotalMoney the saved balance.
/// </summary>
public class GameMaster : MonoBehaviour
{
    public static int Money;
    public static int target;
    public static int TotalMoney;
    public static float duration = 0.2f;

    /// <summary>
    /// Static handle so the static KillEnemy can start coroutines; needs one instance awake first.
    /// </summary>
    public static GameMaster gamemaster;

    public static void KillEnemy(Enemy enemy)//public static collum for enemy script
    {
        // Based on the running count's target where it is ahead of Money, so quick kills each add
        // to the latest value.
        target = Mathf.Max(Money, target) + enemy.moneyDrop;
        gamemaster.StopCoroutine("CountTo");
        gamemaster.StartCoroutine("CountTo", target);
        Destroy(enemy.gameObject);
    }

    private Enemy enemy;
    private void Awake()
    {
        gamemaster = this;

        PlayerPrefs.GetInt("TotalMoney");
        // Loads the saved balance; Money is reset afterwards so it is not added twice.
        TotalMoney = PlayerPrefs.GetInt("TotalMoney") + Money;

        Money = 0;
        target = 0;
}
public void Update()
    {
        // Saves the balance every frame so purchases and rewards persist without an explicit save.
        PlayerPrefs.SetInt("TotalMoney", TotalMoney);
    }

    public System.Collections.IEnumerator CountTo(int target)
    {
        int start = Money;
        float timer = 0;

        while (timer < duration)
        {
            float progress = (timer / duration);
            Money = (int)Mathf.Lerp(start, target, progress);
            yield return null;
            timer += Time.deltaTime;
        }
        // Snaps to the exact target, since the lerp stops short of progress 1.
        Money = target;

    }
}
