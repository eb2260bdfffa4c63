/*
 * Opens scene 7 through LoadingScreenManager and records MoneyPlusStore as 1, both in the static
 * field and in PlayerPrefs under the same key.
 */
using UnityEngine;
public class MoneyPlusButtonClick : MonoBehaviour
{
    public static int MoneyPlusStore = 0;

    public void OnCLickOnMoneyPlus()
    {
        LoadingScreenManager.LoadScene(7);
        PlayerPrefs.GetInt("MoneyPlusStore");
        MoneyPlusStore = 1;
        PlayerPrefs.SetInt("MoneyPlusStore", MoneyPlusStore);
    }
}
