using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Health upgrade shop with tiered costs; it also persists health every frame, so it is the script
/// that saves health values.
/// </summary>
public class PlayerHealthUpgrade : MonoBehaviour {
    int HealthUpgradeCost;
    float HealthUpgradeValue;
    int HealthSizeUpgradeValue;
    int HealthUpgradeCostDecider;//to upgrade the power cost after each purchase
    public GameObject PlayerHealthupgradenotification;
    public Button HealthUpgradeButton;//upgrade button turn intractive true and fallse
    public Text HealthUpgradeText;
    void Start()
    {
        PlayerPrefs.GetInt("HealthUpgradeCostDecider");//get vale
        HealthUpgradeCostDecider = PlayerPrefs.GetInt("HealthUpgradeCostDecider");
        PlayerPrefs.GetInt("HealthUpgradeCost");//get value
        HealthUpgradeCost = PlayerPrefs.GetInt("HealthUpgradeCost");
          PlayerPrefs.GetFloat("HealthPlayer");//get value
        HealthPlayer.Health = PlayerPrefs.GetFloat("HealthPlayer");
        PlayerPrefs.GetInt("HealthSize");//get value
        HealthPlayer.HealthSize = PlayerPrefs.GetInt("HealthSize");
            if (HealthPlayer.HealthSize == 0){//show the save value before upgrade

            HealthPlayer.HealthSize = 100;//default health is 100
        }
        if (HealthPlayer.Health == 0)
        {
            HealthPlayer.Health = 100;
        }
    }
    // Update is called once per frame
    void Update()
    {
        // The tier (0 to 5) sets cost and gain: 250, 500, 1000, 1500 give +50, then 2000 and 3000
        // give +100.
        if (HealthUpgradeCostDecider == 0) // after each stage additianel chages made in price,health,healthsize
        {
            HealthUpgradeCost = 250;
            HealthUpgradeValue = 50;
            HealthSizeUpgradeValue = 50;
        }
        if (HealthUpgradeCostDecider == 1)// after each stage additianel chages made in price,health,healthsize
        {
            HealthUpgradeCost = 500;
            HealthUpgradeValue = 50;
            HealthSizeUpgradeValue = 50;
        }
        if (HealthUpgradeCostDecider == 2)// after each stage additianel chages made in price,health,healthsize
        {
            HealthUpgradeCost = 1000;
            HealthUpgradeValue = 50;
            HealthSizeUpgradeValue = 50;

        }
        if (HealthUpgradeCostDecider == 3)// after each stage additianel chages made in price,health,healthsize
        {
            HealthUpgradeCost = 1500;
            HealthUpgradeValue = 50;
            HealthSizeUpgradeValue = 50;
        }
        if (HealthUpgradeCostDecider == 4)// after each stage additianel chages made in price,health,healthsize
        {
            HealthUpgradeCost = 2000;
            HealthUpgradeValue = 100;
            HealthSizeUpgradeValue = 100;
        }
        if (HealthUpgradeCostDecider == 5)
        {
            HealthUpgradeCost = 3000;
            HealthUpgradeValue = 100;
            HealthSizeUpgradeValue = 100;
        }
        HealthUpgradeText.text = "UPGRADE  " + HealthUpgradeCost;
        // Saved every frame so the HealthPlayer script loads the upgraded values in the next
        // scene.
        PlayerPrefs.SetInt("HealthSize", HealthPlayer.HealthSize);
        PlayerPrefs.SetFloat("HealthPlayer", HealthPlayer.Health);
        PlayerPrefs.SetInt("HealthUpgradeCost", HealthUpgradeCost);
        if (GameMaster.TotalMoney < HealthUpgradeCost)//upgrade button intraction
        {
            HealthUpgradeButton.interactable = false;//if less than cost then button is unactive
            PlayerHealthupgradenotification.SetActive(false);
        }
        // Tier 5 is the cap: the button is disabled even though its price is shown.
        if (HealthUpgradeCostDecider == 5)
        {
            HealthUpgradeButton.interactable = false;//if max then button is unactive
            PlayerHealthupgradenotification.SetActive(false);
            HealthUpgradeText.text = "Max Health";
        }
    }
    public void OnCLickOnHealthUpgrade()
    {
        if (GameMaster.TotalMoney >= HealthUpgradeCost)
        {
            GameMaster.TotalMoney -= HealthUpgradeCost;
            HealthPlayer.Health += HealthUpgradeValue;
            HealthPlayer.HealthSize += HealthSizeUpgradeValue;
            // The tier is saved right away, but the money change is saved only by code not shown
            // here.
            HealthUpgradeCostDecider += 1;//increasing cost with each purchase
            PlayerPrefs.SetInt("HealthUpgradeCostDecider", HealthUpgradeCostDecider);//save value
        }

    }
}
