/*
 * Checks the store screens by adding each script to fresh objects, filling its fields and button
 * handlers with Play's helpers, then driving frames, clicks and timed runs through Host. Each test
 * then reads coins, PlayerPrefs keys, static fields and which objects are active. Play's
 * constructor resets Host, so saved values reach only scripts built later in the same test, as the
 * "again" and "nextVisit" objects show. Fields, statics and handlers are looked up by name with
 * reflection, so a renamed member fails at run time rather than at compile time.
 */
using System;
using MadLevelManager;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

// S1 to S7 of shared/JOBS.md: the store as its scene would hold it.
public class StoreTests : Play
{
    /// <summary>
    /// Ball one is hooked only to Equip and Unequip; balls two to nine each get Buy, Equip and
    /// Unequip. Handler names are built from the action and the number, e.g. "OnclickonBuy4", so
    /// they must match the script's method names exactly.
    /// </summary>
    static button Balls()
    {
        button balls = Wire(Add<button>("balls"));
        Hook(balls, "Equip1", "OnclickonEquip1");
        Hook(balls, "Unequip1", "OnclickonUnequip1");
        for (int n = 2; n <= 9; n++)
            foreach (string action in new[] { "Buy", "Equip", "Unequip" })
                Hook(balls, action + n, "Onclickon" + action + n);
        return balls;
    }

    [Fact]
    public void S1_Buy_select_and_deselect_a_ball()
    {
        // 600 coins cover ball 2 at 500 but not ball 3, so only the Buy2 click is expected to
        // succeed, and it leaves 600 - 500 = 100 coins.
        GameMaster.TotalMoney = 600;
        button balls = Balls();
        Host.Frame();
        Assert.False(Host.Click(balls.Buy3));
        Assert.False(balls.Equip2.gameObject.activeSelf);

        Assert.True(Host.Click(balls.Buy2));
        Assert.Equal(100, GameMaster.TotalMoney);
        Host.Frame();
        Assert.False(balls.Buy2.gameObject.activeSelf);
        // Ball 2's saved state moves from 1 after buying to 2 after selecting and 3 after
        // deselecting. Buyint holds the last ball bought and BuyTutorialint one less, as the
        // theory below also expects.
        Assert.Equal(1, PlayerPrefs.GetInt("EquipInteger2"));
        Assert.Equal(2, PlayerPrefs.GetInt("Buyint"));
        Assert.Equal(1, PlayerPrefs.GetInt("BuyTutorialint"));

        Assert.True(Host.Click(balls.Equip2));
        Host.Frame();
        Assert.Equal("SELECTED", balls.EquipText2.text);
        Assert.True(balls.Unequip2.gameObject.activeSelf);
        Assert.False(balls.Equip2.interactable);
        Assert.Equal(2, PlayerPrefs.GetInt("EquipInteger2"));

        Assert.True(Host.Click(balls.Unequip2));
        Host.Frame();
        Assert.Equal("SELECT", balls.EquipText2.text);
        Assert.False(balls.Unequip2.gameObject.activeSelf);
        Assert.Equal(3, PlayerPrefs.GetInt("EquipInteger2"));
        // A deselected ball can be selected again, so Equip2 takes clicks once more.
        Assert.True(Host.Click(balls.Equip2));
    }

    [Theory]
    [InlineData(2, 500)]
    [InlineData(3, 2000)]
    [InlineData(4, 3500)]
    [InlineData(5, 5000)]
    [InlineData(6, 7500)]
    [InlineData(7, 10000)]
    [InlineData(8, 12500)]
    [InlineData(9, 15000)]
    public void A_ball_costs_strictly_more_coins_than_its_price(int ball, int price)
    {
        // With coins exactly equal to the price, the click is taken but nothing changes: ball 3 at
        // 2000 coins keeps 2000 and EquipInteger3 stays 0. With price + 1 the buy goes through and
        // leaves exactly 1 coin, so a purchase needs strictly more coins than the price.
        GameMaster.TotalMoney = price;
        button balls = Balls();
        Host.Frame();
        var buy = (Button)typeof(button).GetField("Buy" + ball).GetValue(balls);
        Assert.True(Host.Click(buy));
        Assert.Equal(price, GameMaster.TotalMoney);
        Assert.Equal(0, (int)Static(typeof(button), "EquipInteger" + ball));

        GameMaster.TotalMoney = price + 1;
        Host.Click(buy);
        Assert.Equal(1, GameMaster.TotalMoney);
        Assert.Equal(1, (int)Static(typeof(button), "EquipInteger" + ball));
        Assert.Equal(ball, PlayerPrefs.GetInt("Buyint"));
        Assert.Equal(ball - 1, PlayerPrefs.GetInt("BuyTutorialint"));
        // Of the eight balls, only balls 3 and 5 are expected to report progress to the Local
        // platform set as Social.Active.
        Assert.Equal(ball == 3 || ball == 5, ((Local)Social.Active).progress.ContainsKey("ACHIEVEMENT_ID_BALL" + ball));
    }

    [Fact]
    public void Ball_one_is_owned_from_the_start_and_only_selected_or_deselected()
    {
        // Ball one counts as selected with an empty save. Its saved value runs the other way from
        // the other balls: 1 after deselecting, 0 after selecting.
        button balls = Balls();
        Host.Frame();
        Assert.Equal("SELECTED", balls.EquipText1.text);
        Assert.True(balls.Unequip1.gameObject.activeSelf);

        Host.Click(balls.Unequip1);
        Host.Frame();
        Assert.False(balls.Unequip1.gameObject.activeSelf);
        Assert.True(balls.Equip1.interactable);
        Assert.Equal(1, PlayerPrefs.GetInt("EquipInteger1"));

        Host.Click(balls.Equip1);
        Host.Frame();
        Assert.Equal(0, PlayerPrefs.GetInt("EquipInteger1"));
        Assert.True(balls.Unequip1.gameObject.activeSelf);
    }

    /// <summary>
    /// Each row gives the button script, its Button field, the handler to hook, the gun whose
    /// static ammo it raises, the price, the rounds added per buy, and the ammo count at which the
    /// button reports full. Handler names differ from row to row; Mg35AmmoButton is hooked to
    /// "ShotgunAmmoBuyButton".
    /// </summary>
    public static TheoryData<Type, string, string, Type, int, int, int> AmmoButtons => new TheoryData<Type, string, string, Type, int, int, int>
    {
        { typeof(AssaultRifleAmmoButton), "AssaultRifleAmmobuy", "AssaultRifleAmmoBuy", typeof(AssaultRifle), 150, 40, 300 },
        { typeof(ShotgunAmmoButton), "ShotgunAmmobuy", "ShotgunAmmoBuyButton", typeof(Shotgun), 100, 25, 200 },
        { typeof(Mg35AmmoButton), "Mg35Ammobuy", "ShotgunAmmoBuyButton", typeof(Mg35), 100, 50, 300 },
        { typeof(PlasmaBusterAmmoButton), "PlasmaBusterAmmobuy", "PalsmaBusterAmmoBuy", typeof(PlasmaBuster), 200, 5, 100 },
        { typeof(PlasmaCanonAmmobutton), "PlasmaCanonAmmobuy", "PlasmaCanonAmmoBuy", typeof(PlasmaCanon), 100, 40, 300 },
        { typeof(RocketLauncherAmmoButton), "RocketLauncherAmmobuy", "RocketlauncherAmmoBuy", typeof(RocketLauncher), 100, 5, 100 },
        { typeof(SniperAmmoButton), "SniperAmmobuy", "SniperAmmoBuy", typeof(Sniper), 200, 40, 400 },
        { typeof(SubMachinegunAmmoButton), "SubMachineGunAmmobuy", "SubMachineGunAmmoBuy", typeof(SubMachineGun), 100, 50, 900 },
        { typeof(TriShotgunAmmoButton), "TriShotgunAmmobuy", "TriShotgunAmmoBuyButton", typeof(TriShotGun), 200, 25, 300 },
    };

    [Theory, MemberData(nameof(AmmoButtons))]
    public void S2_Buy_ammo(Type type, string buttonField, string handler, Type gun, int price, int rounds, int cap)
    {
        // AmmoOf names both the gun's static field and the save key; TriShotGun maps to
        // "TriShotgunAmmo".
        string ammo = AmmoOf(gun);
        // The 1000 coins are placed only in the save and GameMaster.Money is zeroed, so the totals
        // checked below depend on GameMaster reading the saved coins back.
        PlayerPrefs.SetInt("TotalMoney", 1000);
        GameMaster.Money = 0;
        PlayerPrefs.SetInt(ammo, 10);
        Add<GameMaster>();
        Component shop = Wire(Add(Obj("shop"), type));
        Button buy = Hook(shop, buttonField, handler);
        Host.Frame();
        Assert.True(Host.Click(buy));
        // Rounds are added to the static field at once, e.g. 10 + 40 = 50 for the assault rifle,
        // and reach the save within a second.
        Assert.Equal(10 + rounds, (int)Static(gun, ammo));
        Host.Run(1f);
        Assert.Equal(10 + rounds, PlayerPrefs.GetInt(ammo));
        // One second in, the coins have dropped only part way: anywhere from 1000 - price to 999.
        // After 2.1 s in total they have settled at 1000 - price, e.g. 850 for the rifle, and that
        // value is saved.
        Assert.InRange(GameMaster.TotalMoney, 1000 - price, 999);
        Host.Run(1.1f);
        Assert.Equal(1000 - price, GameMaster.TotalMoney);
        Assert.Equal(1000 - price, PlayerPrefs.GetInt("TotalMoney"));

        // A second buy while the coins still count down pays for both.
        Host.Click(buy);
        // The second click lands 0.1 s after the first, while the coins still count down. After
        // 2.1 s both buys are paid, so together with the first buy the total is 1000 - 3 * price,
        // e.g. 550 for the rifle.
        Host.Run(0.1f);
        Host.Click(buy);
        Host.Run(2.1f);
        Assert.Equal(1000 - 3 * price, GameMaster.TotalMoney);

        // At the cap, the next frame writes "Full Ammo" into the Text field named after the button
        // field plus "Text" and disables the button.
        Static(gun, ammo, cap);
        Host.Frame();
        Assert.Equal("Full Ammo", ((Text)type.GetField(buttonField + "Text").GetValue(shop)).text);
        Assert.False(buy.interactable);

        // The ammo is emptied and the button re-enabled, but with one coin short of the price,
        // e.g. 99 for a 100 price, the next frame disables it again.
        Static(gun, ammo, 0);
        buy.interactable = true;
        GameMaster.TotalMoney = price - 1;
        Host.Frame();
        Assert.False(buy.interactable);
    }

    /// <summary>
    /// Each of the nine gun prefabs is tagged with its own name, so FindGameObjectWithTag can find
    /// a spawned copy and Spawned.names records it. The panel is set before Wire, so Wire leaves it
    /// alone, since it fills only null fields.
    /// </summary>
    static Inventory Loadout()
    {
        Inventory inventory = Add<Inventory>();
        inventory.inventoryPanel = Obj("panel");
        string[] guns = { "FirstGun", "SecondGun", "ThirdGun", "FourthGun", "FifthGun", "SixthGun", "SeventhGun", "EighthGun", "NinethGun" };
        inventory.inventoryclass = Array.ConvertAll(guns, gun => Blank(gun, gun));
        return Wire(inventory);
    }

    [Fact]
    public void S3_Equip_guns_into_free_slots_restored_from_the_save()
    {
        // From an empty save only the first gun spawns; Slot2 is open and Slot3 is not.
        Inventory inventory = Loadout();
        Host.Frame();
        Assert.Equal(new[] { "FirstGun(Clone)" }, Spawned.names);
        Assert.True(inventory.Slot2.activeSelf);
        Assert.False(inventory.Slot3.activeSelf);

        // Both open slots are now full, so equipping the third gun spawns nothing. The second
        // gun's copy is parented under the inventory panel.
        inventory.InventorySecondGun();
        inventory.InventoryThirdGun();
        Assert.Equal(new[] { "FirstGun(Clone)", "SecondGun(Clone)" }, Spawned.names);
        Assert.Same(inventory.inventoryPanel.transform, GameObject.FindGameObjectWithTag("SecondGun").transform.parent);

        // A slot costs 1000 coins, taking 1500 to 500, and opens Slot3.
        GameMaster.TotalMoney = 1500;
        inventory.BuySlot();
        Assert.Equal(500, GameMaster.TotalMoney);
        Assert.True(inventory.Slot3.activeSelf);
        // Re-equipping the second gun spawns nothing, and the third fills the new slot. A repeated
        // de-equip is harmless, the fourth gun takes the freed slot, and the fifth finds none. The
        // second gun's copy is gone after the next frame.
        inventory.InventorySecondGun();
        inventory.InventoryThirdGun();
        inventory.DeInventorySecondGun();
        inventory.DeInventorySecondGun();
        inventory.InventoryFourthGun();
        inventory.InventoryFifthGun();
        Host.Frame();
        Assert.False(GameObject.FindGameObjectWithTag("SecondGun"));
        Assert.Equal(new[] { "FirstGun(Clone)", "SecondGun(Clone)", "ThirdGun(Clone)", "FourthGun(Clone)" }, Spawned.names);
        // Removing the fourth gun leaves the first and third as the saved loadout.
        inventory.DeInventoryFourthGun();

        Spawned.names.Clear();
        // A second inventory built in the same test restores the first and third guns and three
        // slots from the save. The second gun fills the last slot, so the fourth gun spawns
        // nothing.
        Inventory again = Loadout();
        Host.Frame();
        Assert.Equal(new[] { "FirstGun(Clone)", "ThirdGun(Clone)" }, Spawned.names);
        Assert.True(again.Slot3.activeSelf);
        again.InventorySecondGun();
        again.InventoryFourthGun();
        Assert.Equal(new[] { "FirstGun(Clone)", "ThirdGun(Clone)", "SecondGun(Clone)" }, Spawned.names);
    }

    [Fact]
    public void Slots_cost_1000_and_stop_at_five()
    {
        // The save starts at four slots, and 999 coins fall one short of the 1000 price, so
        // nothing changes.
        PlayerPrefs.SetInt("TotalSlot", 4);
        Inventory inventory = Loadout();
        Host.Frame();
        GameMaster.TotalMoney = 999;
        inventory.BuySlot();
        Assert.Equal(999, GameMaster.TotalMoney);
        Assert.False(inventory.Slot5.activeSelf);

        // From 2500 coins the first buy opens slot five and leaves 1500; the second buy is refused
        // because five is the limit.
        GameMaster.TotalMoney = 2500;
        inventory.BuySlot();
        inventory.BuySlot();
        Assert.Equal(1500, GameMaster.TotalMoney);
        Assert.True(inventory.Slot5.activeSelf);

        // An inventory built on a full save shows "FULL SLOT", disables its buy button and hides
        // the coin icon.
        Inventory again = Loadout();
        Host.Frame();
        Assert.Equal("FULL SLOT", again.slotText.text);
        Assert.False(again.SlotBuyButton.interactable);
        Assert.False(again.SLotCOin.activeSelf);
    }

    [Fact]
    public void Slot_offer_turns_on_at_1000_coins_and_once_dismissed_stays_closed()
    {
        // The button is switched off first so that the frames show Update turning it on, which
        // happens at 1000 coins and not at 999.
        SlotButton slot = Wire(Add<SlotButton>());
        slot.SlotBuyButton.interactable = false;
        GameMaster.TotalMoney = 999;
        Host.Frame();
        Assert.False(slot.SlotBuyButton.interactable);
        GameMaster.TotalMoney = 1000;
        Host.Frame();
        Assert.True(slot.SlotBuyButton.interactable);

        // Dismissing the offer hides it, and a BuyTutorial built later keeps it hidden, so the
        // dismissal carries over.
        SlotBuyCutButton cut = Wire(Add<SlotBuyCutButton>());
        cut.OnClick();
        Assert.False(cut.SlotBuyGameObject.activeSelf);
        BuyTutorial nextVisit = Wire(Add<BuyTutorial>());
        Host.Frame();
        Assert.False(nextVisit.SlotBuyGameObject.activeSelf);
    }

    [Fact]
    public void S4_Health_upgrade_carries_into_the_next_level()
    {
        // The first tier costs 250, taking 1000 to 750, after which the label shows the next
        // price, 500.
        GameMaster.TotalMoney = 1000;
        PlayerHealthUpgrade upgrade = Wire(Add<PlayerHealthUpgrade>());
        Button button = Hook(upgrade, "HealthUpgradeButton", "OnCLickOnHealthUpgrade");
        Host.Frame();
        Assert.Equal("UPGRADE  250", upgrade.HealthUpgradeText.text);
        Host.Click(button);
        Assert.Equal(750, GameMaster.TotalMoney);
        Host.Frame();
        Assert.Equal("UPGRADE  500", upgrade.HealthUpgradeText.text);

        // A player built after one upgrade starts at 150 health with a full bar, even though
        // Health was set to 1 beforehand.
        Object.Destroy(upgrade.gameObject);
        HealthPlayer.Health = 1f;
        HealthPlayer player = MakePlayer(Vector3.zero);
        Host.Frame();
        Assert.Equal(150f, HealthPlayer.Health);
        Assert.Equal("Health:150", player.Healthtext.text);
        Assert.Equal(1f, player.HealthBar.size);
    }

    [Fact]
    public void Health_tiers_rise_in_price_and_stop_at_max_health()
    {
        // The handler is called directly, not through a click, so only its own coin check applies;
        // 249 is one short of the 250 tier, and nothing is spent.
        PlayerHealthUpgrade upgrade = Wire(Add<PlayerHealthUpgrade>());
        Button button = Hook(upgrade, "HealthUpgradeButton", "OnCLickOnHealthUpgrade");
        GameMaster.TotalMoney = 10000;
        Host.Frame();
        GameMaster.TotalMoney = 249;
        upgrade.OnCLickOnHealthUpgrade();
        Assert.Equal(249, GameMaster.TotalMoney);

        GameMaster.TotalMoney = 10000;
        // Five tiers cost 250 + 500 + 1000 + 1500 + 2000 = 5250, leaving 10000 - 5250 = 4750.
        // After the last tier health is 400, the label reads "Max Health", and the button takes no
        // more clicks.
        foreach (int cost in new[] { 250, 500, 1000, 1500, 2000 })
        {
            Assert.Equal("UPGRADE  " + cost, upgrade.HealthUpgradeText.text);
            Host.Click(button);
            Host.Frame();
        }
        Assert.Equal(4750, GameMaster.TotalMoney);
        Assert.Equal(400f, HealthPlayer.Health);
        Assert.Equal(400, HealthPlayer.HealthSize);
        Assert.Equal("Max Health", upgrade.HealthUpgradeText.text);
        Assert.False(Host.Click(button));
    }

    /// <summary>
    /// Views fixes both the names of the six panel fields and the order of the panels array; Shown
    /// lists the active panels in this order, joined by spaces.
    /// </summary>
    static readonly string[] Views = { "Player", "Coins", "CanavasGuns", "Slots", "inventory", "gunStore" };

    /// <summary>
    /// Every type passed in must have public GameObject fields named exactly as in Views.
    /// </summary>
    static T Store<T>(GameObject[] panels) where T : Component
    {
        T script = Add<T>();
        for (int i = 0; i < Views.Length; i++) typeof(T).GetField(Views[i]).SetValue(script, panels[i]);
        return script;
    }

    static string Shown(GameObject[] panels)
    {
        return string.Join(" ", Array.FindAll(Views, v => panels[Array.IndexOf(Views, v)].activeSelf));
    }

    [Fact]
    public void S5_Store_opens_on_the_coins_page_once_after_the_plus_button()
    {
        // The plus button loads build index 7. The first DefaultViewOfStore after that shows only
        // the Coins panel, and a TotalMoney text shows the balance, here 1234.
        GameObject[] panels = Array.ConvertAll(Views, v => Obj(v));
        Add<MoneyPlusButtonClick>().OnCLickOnMoneyPlus();
        Assert.Equal(7, SceneManager.GetActiveScene().buildIndex);
        Store<DefaultViewOfStore>(panels);
        GameMaster.TotalMoney = 1234;
        Text balance = Add<Text>("balance");
        balance.gameObject.AddComponent<TotalMoney>();
        Host.Frame();
        Assert.Equal("Coins", Shown(panels));
        Assert.Equal("1234", balance.text);

        // A second DefaultViewOfStore in the same test opens on the four weapon panels instead, so
        // the coins page follows the plus button only once.
        Store<DefaultViewOfStore>(panels);
        Host.Frame();
        Assert.Equal("CanavasGuns Slots inventory gunStore", Shown(panels));
        Store<PlayerButtonInStore>(panels).OnclickonPlayer();
        Assert.Equal("Player", Shown(panels));
        Store<WeaponButtonInStore>(panels).OnclickOnWeapon();
        Assert.Equal("CanavasGuns Slots inventory gunStore", Shown(panels));
    }

    [Fact]
    public void S6_Store_tutorial_shows_one_hint_a_stage_and_none_at_nine()
    {
        // Hints are compared in order. Before any click only the first is shown; after click n the
        // hint at index n - 1 is shown and stage n is saved, so the first hint stays up through
        // stage 1.
        Storetutorial tutorial = Wire(Add<Storetutorial>());
        GameObject[] hints = { tutorial.TotalMoneyTutorial, tutorial.CoinsTutorial, tutorial.WeaponTutorial, tutorial.PlayerTutorial,
            tutorial.EquipTutorial, tutorial.UnequipTutorial, tutorial.AmmoTutorial, tutorial.StoreArrowtutorial };
        Host.Frame();
        Assert.Equal(new[] { true, false, false, false, false, false, false, false }, Array.ConvertAll(hints, h => h.activeSelf));
        for (int stage = 1; stage <= 8; stage++)
        {
            tutorial.OnClickTutorial();
            Host.Frame();
            Assert.Equal(Array.ConvertAll(hints, h => Array.IndexOf(hints, h) == stage - 1), Array.ConvertAll(hints, h => h.activeSelf));
            Assert.Equal(stage, PlayerPrefs.GetInt("StoreTutorialforPlayer"));
        }
        // The ninth click hides every hint and the tutorial's own Button object.
        tutorial.OnClickTutorial();
        Host.Frame();
        Assert.DoesNotContain(true, Array.ConvertAll(hints, h => h.activeSelf));
        Assert.False(tutorial.Button.activeSelf);
    }

    [Fact]
    public void Ammo_hint_shows_after_level_2_until_shotgun_ammo_is_bought()
    {
        // Each AmmoTutorialGameObject is switched off first, so only Update can turn it on. Before
        // Level2 is completed it stays hidden.
        Storetutorial before = Wire(Add<Storetutorial>());
        before.AmmoTutorialGameObject.SetActive(false);
        Host.Frame();
        Assert.False(before.AmmoTutorialGameObject.activeSelf);

        // After Level2 is completed, a new tutorial shows the hint until shotgun ammo is bought,
        // and a later visit keeps it hidden.
        MadLevelProfile.SetCompleted("Level2", true);
        Storetutorial tutorial = Wire(Add<Storetutorial>());
        tutorial.AmmoTutorialGameObject.SetActive(false);
        ShotgunAmmoButton shop = Wire(Add<ShotgunAmmoButton>());
        Button buy = Hook(shop, "ShotgunAmmobuy", "ShotgunAmmoBuyButton");
        GameMaster.TotalMoney = 500;
        Host.Frame();
        Assert.True(tutorial.AmmoTutorialGameObject.activeSelf);
        Host.Click(buy);
        Host.Frame();
        Assert.False(tutorial.AmmoTutorialGameObject.activeSelf);

        Storetutorial nextVisit = Wire(Add<Storetutorial>());
        nextVisit.AmmoTutorialGameObject.SetActive(false);
        Host.Frame();
        Assert.False(nextVisit.AmmoTutorialGameObject.activeSelf);
    }

    [Fact]
    public void S7_Carousel_eases_to_the_nearest_slot_and_grows_its_thumbnail()
    {
        // With ten thumbnails, a bar at 0.2 eases to 0.225 within 2 s, and that slot's thumbnail,
        // index 2, grows to scale 2 while its neighbour stays at 1.
        SliderInput carousel = Wire(Add<SliderInput>());
        for (int i = 0; i < 10; i++) carousel.Levelthumbnails.Add(Obj("level " + i));
        Scrollbar bar = carousel.MyScrollBar;
        bar.value = 0.2f;
        Host.Run(2f);
        Assert.Equal(0.225f, bar.value, 3);
        Assert.Equal(2f, carousel.Levelthumbnails[2].transform.localScale.x, 2);
        Assert.Equal(1f, carousel.Levelthumbnails[1].transform.localScale.x, 2);
        Assert.True(carousel.StoreArrowForward.activeSelf && carousel.StoreArrowBackward.activeSelf);

        // Each arrow moves one slot: 0.225 to 0.335 and back again.
        carousel.OnClickOnStoreArrowForward();
        Host.Run(2f);
        Assert.Equal(0.335f, bar.value, 3);
        Assert.Equal(2f, carousel.Levelthumbnails[3].transform.localScale.x, 2);
        carousel.OnClickOnStoreArrowBackward();
        Host.Run(2f);
        Assert.Equal(0.225f, bar.value, 3);

        // Near the start (0.02) the backward arrow hides; near the end (0.95) the forward arrow
        // hides and the backward one shows. At 1 the last thumbnail grows and index 2 returns to
        // scale 1.
        bar.value = 0.02f;
        Host.Frame();
        Assert.False(carousel.StoreArrowBackward.activeSelf);
        bar.value = 0.95f;
        Host.Frame();
        Assert.False(carousel.StoreArrowForward.activeSelf);
        Assert.True(carousel.StoreArrowBackward.activeSelf);
        bar.value = 1f;
        Host.Run(1f);
        Assert.Equal(2f, carousel.Levelthumbnails[9].transform.localScale.x, 2);
        Assert.Equal(1f, carousel.Levelthumbnails[2].transform.localScale.x, 2);

        // OnclickOnNeedSlot sets 0.11 at once with no easing. While a touch is down, easing stops
        // and 0.2 stays 0.2.
        carousel.OnclickOnNeedSlot();
        Assert.Equal(0.11f, bar.value);
        bar.value = 0.2f;
        Input.touchCount = 1;
        Host.Run(1f);
        Assert.Equal(0.2f, bar.value);
    }
}
