/*
 * Checks the player selection menu: the buy panel that offers locked players, and the Back, Play
 * and Restore buttons. OpenBuyPanel builds four player buttons, each holding a Lock child at index
 * 0. It also builds the panel, texts and coin image the controller writes to, then steps a frame
 * so the controller fills them from the saved player and coins. With the base class's unlock
 * array, only player 0 starts unlocked.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayerMenuTests : SceneTest
{
    static PlayerBuyController OpenBuyPanel()
    {
        PlayerBuyController buy = GameScene.Add<PlayerBuyController>("PlayerBuy");
        buy.playerButtons = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            buy.playerButtons[i] = new GameObject("PlayerButton" + i);
            new GameObject("Lock").transform.SetParent(buy.playerButtons[i].transform);
        }
        buy.buyPanel = new GameObject("BuyPanel");
        buy.totalCoins = GameScene.Add<Text>("TotalCoins");
        buy.playerUnlockText = GameScene.Add<Text>("UnlockText");
        buy.coinsSprite = GameScene.Add<Image>("Coins");
        Engine.Step();
        return buy;
    }

    static SelectionMenuButtonHandler Handler()
    {
        SelectionMenuButtonHandler handler = GameScene.Add<SelectionMenuButtonHandler>("SelectionMenu");
        Engine.Step();
        return handler;
    }

    [Fact]
    public void The_buy_panel_badges_locked_players_and_offers_player_1_for_coins()
    {
        UserPrefs.playerID = 1;
        UserPrefs.totalCoins = 120;
        PlayerBuyController buy = OpenBuyPanel();
        // Player 0 is unlocked, so its lock badge is hidden, while player 3 is locked, so its
        // badge shows.
        Assert.False(buy.playerButtons[0].transform.GetChild(0).gameObject.activeSelf);
        Assert.True(buy.playerButtons[3].transform.GetChild(0).gameObject.activeSelf);
        Assert.True(buy.buyPanel.activeSelf);
        Assert.Equal("Purchase with\n   Coins:500\nOR\nUnlock all $0.99", buy.playerUnlockText.text);
        Assert.True(buy.coinsSprite.enabled);
        Assert.Equal("120", buy.totalCoins.text);
    }

    [Theory]
    [InlineData(0, null, true)]  // unlocked: no panel
    [InlineData(2, "Purchase with\n   Coins:1000\nOR\nUnlock all $0.99", true)]
    [InlineData(3, "Do you want to\npurchase\nall textures\nfor 0.99$?", false)]
    public void The_buy_panel_is_hidden_for_an_unlocked_player_and_in_app_only_past_player_2(int playerID, string text, bool coins)
    {
        UserPrefs.playerID = playerID;
        PlayerBuyController buy = OpenBuyPanel();
        // The panel shows exactly when a text is expected. Player 3 gets the in-app text with the
        // coin image off, where player 2 carries a coin price.
        Assert.Equal(text != null, buy.buyPanel.activeSelf);
        Assert.Equal(text, buy.playerUnlockText.text);
        Assert.Equal(coins, buy.coinsSprite.enabled);
    }

    [Fact]
    public void Back_closes_the_popup_goes_to_the_previous_menu_pans_the_camera_and_reskins_the_player()
    {
        UserPrefs.playerID = 2;
        // Tagged so that Back can find the popup and destroy it.
        new GameObject("BuyPopup") { tag = "BuyPopup" };
        Handler().onBtnClick(new GameObject("btn_Back"));
        Assert.Null(GameObject.FindWithTag("BuyPopup"));
        Assert.Equal(2, PlayerPrefs.GetInt("playerID", 0));
        Assert.True(GameObject.Find("MainMenu").activeSelf);
        Assert.False(GameObject.Find("PlayerSelection").activeSelf);
        Assert.Equal("player2", Find<Renderer>("PlayerModel").material.mainTexture.name);

        // The 260 frames give the camera time to finish its move to Position01.
        for (int frame = 0; frame < 260; frame++)
            Engine.Step();
        Assert.Equal(GameObject.Find("Position01").transform.position, Camera.main.transform.position);
    }

    [Theory]
    [InlineData(false, 0)]
    [InlineData(true, 2)]
    public void Play_keeps_an_unlocked_player_and_falls_back_to_player_0_for_a_locked_one(bool unlocked, int playerID)
    {
        UserPrefs.playerID = 2;
        UserPrefs.playerUnlockArray[2] = unlocked;
        new GameObject("Thankyou") { tag = "LevelThankyou" };
        Handler().onBtnClick(new GameObject("btn_Play"));
        // The -1 default keeps an unsaved key from passing as player 0. A locked player 2 is saved
        // as 0, and an unlocked one is saved as 2.
        Assert.Equal(playerID, PlayerPrefs.GetInt("playerID", -1));
        Assert.Null(GameObject.FindGameObjectWithTag("LevelThankyou"));
        Assert.True(GameObject.Find("LevelSelection").activeSelf);
    }

    [Theory]
    [InlineData(false, true)]
    [InlineData(true, false)]
    public void Restore_asks_the_store_only_while_player_2_is_locked(bool unlocked, bool asked)
    {
        UserPrefs.playerUnlockArray[2] = unlocked;
        Handler().onBtnClick(new GameObject("btn_Restore"));
        // The store request is seen through the recorded events, and it is reported only while
        // player 2 is still locked.
        Assert.Equal(asked, Events.Contains("PlayerSelection:Store"));
    }
}
