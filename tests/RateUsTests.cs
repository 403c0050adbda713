/*
 * Checks the rating popups: the star buttons, the store buttons and the yes/no question that comes
 * before them. OpenPopup builds a StarsPanel of five toggles named Image1 to Image5 and six
 * listener buttons. The buttons are indexed 0 Never, 1 Later, 2 Cancel, 3 Review, 4 Star3 and 5
 * StarX. LitStars counts the toggles that are on, so a star button's effect is read back as a
 * number.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RateUsTests : SceneTest
{
    static LevelRateUsListener[] OpenPopup()
    {
        Transform stars = new GameObject("StarsPanel") { tag = "StarsPanel" }.transform;
        for (int i = 1; i <= 5; i++)
            GameScene.Add<Toggle>("Image" + i).transform.SetParent(stars);
        LevelRateUsListener[] popup = Screen<LevelRateUsListener>("RateUs", "btn_Never", "btn_Later", "btn_Cancel", "btn_Review", "btn_Star3", "btn_StarX");
        Engine.Step();
        return popup;
    }

    static int LitStars()
    {
        Transform stars = GameObject.FindWithTag("StarsPanel").transform;
        int lit = 0;
        for (int i = 1; i <= 5; i++)
            if (stars.FindChild("Image" + i).GetComponent<Toggle>().isOn) lit++;
        return lit;
    }

    [Fact]
    public void A_star_button_lights_its_stars_and_opens_the_store_after_half_a_second()
    {
        LevelRateUsListener[] popup = OpenPopup();
        // Opening must lock the Hud, turn off the camera's Radar and show the shared background.
        Assert.False(Find<CanvasGroup>("Hud").interactable);
        Assert.False(Camera.main.GetComponent<Radar>().enabled);
        Assert.True(SingeltonBase<SubMenuManager>.Instance.background.activeSelf);

        // btn_Star3 lights three stars, so the count comes from the digit that ends the button's
        // name, and btn_StarX, with no digit, lights none.
        popup[4].BtnOnClick();
        Assert.Equal(3, LitStars());
        Assert.Equal(1, PlayerPrefs.GetInt("isRatesUS", 0));
        // No URL is opened on the click itself: the store opens after a 0.5 second wait, and the
        // popup is gone by then.
        Assert.Null(Application.openedURL);
        Engine.Step(0.5f);
        Assert.StartsWith("market://", Application.openedURL);
        Assert.Equal(GameManager.GameState.LEVELCOMPLETE, Game.currentGameState);
        Assert.Null(GameObject.FindWithTag("RateUs"));
    }

    [Fact]
    public void A_star_button_whose_name_ends_in_no_digit_lights_none()
    {
        OpenPopup()[5].BtnOnClick();
        Assert.Equal(0, LitStars());
    }

    [Theory]
    [InlineData(true, "amzn://")]
    [InlineData(false, "market://")]
    public void Review_opens_the_store_of_the_build(bool amazon, string store)
    {
        // The build flag picks the store scheme that the Review button opens after the same
        // half-second wait.
        UserPrefs.isAmazonBuild = amazon;
        OpenPopup()[3].BtnOnClick();
        Assert.True(UserPrefs.isRatesUS);
        Engine.Step(0.5f);
        Assert.StartsWith(store, Application.openedURL);
    }

    [Fact]
    public void Never_Later_and_Cancel_close_the_popup()
    {
        // Never sets both the never-ask flag and the saved answer. Later and Cancel are only
        // checked to close the popup and leave the state at LEVELCOMPLETE.
        OpenPopup()[0].BtnOnClick();
        Assert.True(Variables.neverRateUs && UserPrefs.isRatesUS);
        Assert.Null(GameObject.FindWithTag("RateUs"));
        Assert.True(Find<CanvasGroup>("Hud").interactable);
        Assert.Equal(GameManager.GameState.LEVELCOMPLETE, Game.currentGameState);

        foreach (int button in new[] { 1, 2 })
        {
            OpenPopup()[button].BtnOnClick();
            Assert.Null(GameObject.FindWithTag("RateUs"));
            Assert.Equal(GameManager.GameState.LEVELCOMPLETE, Game.currentGameState);
        }
    }

    [Fact]
    public void Yes_opens_the_rating_popup_and_No_answers_the_question()
    {
        RateUsConfirmationListener question = GameScene.Add<RateUsConfirmationListener>("RateUsConfirmation");
        Engine.Step();
        // Yes replaces the question with a new rating popup, and No saves the answer as given and
        // returns to LEVELCOMPLETE.
        question.onBtnYes();
        Assert.NotNull(GameObject.Find("LevelRateUs(Clone)"));
        Assert.Null(GameObject.Find("RateUsConfirmation"));

        question = GameScene.Add<RateUsConfirmationListener>("RateUsConfirmation");
        Engine.Step();
        question.onBtnNo();
        Assert.Equal(1, PlayerPrefs.GetInt("isRatesUS", 0));
        Assert.Equal(GameManager.GameState.LEVELCOMPLETE, Game.currentGameState);
        Assert.Null(GameObject.Find("RateUsConfirmation"));
    }

    [Fact]
    public void The_star_panel_fills_that_many_stars_and_opens_the_store_after_half_a_second()
    {
        // Filled stars start hidden and empty ones start shown, so the fourth star button must
        // flip the first four stars of each row and leave the fifth. GetChild(3) is the fourth
        // star and GetChild(4) the fifth.
        Transform filled = StarRow("FilledStars", false), empty = StarRow("EmptyStars", true);
        RateUsContoller star = Screen<RateUsContoller>("RateUs", "btn_Star4")[0];
        Engine.Step();

        star.BtnOnClick();
        Assert.True(filled.GetChild(3).gameObject.activeSelf);
        Assert.False(filled.GetChild(4).gameObject.activeSelf);
        Assert.False(empty.GetChild(3).gameObject.activeSelf);
        Assert.True(empty.GetChild(4).gameObject.activeSelf);
        Assert.True(Variables.neverRateUs);
        Assert.Null(Application.openedURL);
        Engine.Step(0.5f);
        Assert.StartsWith("market://", Application.openedURL);
        Assert.Null(GameObject.FindWithTag("RateUs"));
        Assert.Equal(GameManager.GameState.LEVELCOMPLETE, Game.currentGameState);
    }

    static Transform StarRow(string name, bool shown)
    {
        Transform row = new GameObject(name).transform;
        for (int i = 1; i <= 5; i++)
        {
            GameObject star = new GameObject("Image" + i);
            star.SetActive(shown);
            star.transform.SetParent(row);
        }
        return row;
    }
}
