/*
 * Checks the mission banner's text and its fade. Show sets the remaining count before the banner
 * is added and gives it the CanvasGroup and Text it writes to. It then steps one frame so the
 * banner fills in its text.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MissionObjectiveTests : SceneTest
{
    static MissionObjectiveController Show(int count)
    {
        Variables.currentMissionCount = count;
        MissionObjectiveController banner = GameScene.Add<MissionObjectiveController>("MissionObjective");
        banner.gameObject.AddComponent<CanvasGroup>();
        banner.mission_objective_text = banner.gameObject.AddComponent<Text>();
        Engine.Step();
        return banner;
    }

    [Fact]
    public void The_banner_shows_the_count_and_fades_out_after_five_seconds()
    {
        MissionObjectiveController banner = Show(4);
        CanvasGroup group = banner.GetComponent<CanvasGroup>();
        Assert.Equal("4 Remaining", banner.mission_objective_text.text);
        // At 4.9 seconds the banner is still fully shown, and the 400 further default frames must
        // take its alpha below 0.01.
        Engine.Step(4.9f);
        Assert.Equal(1, group.alpha);
        for (int frame = 0; frame < 400; frame++)
            Engine.Step();
        Assert.True(group.alpha < 0.01f);
    }

    [Fact]
    public void A_count_of_one_is_quoted()
    {
        Assert.Equal("'1' Remaining", Show(1).mission_objective_text.text);
    }
}
