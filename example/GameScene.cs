/*
 * Builds the scene that the scripts and tests look up by name, tag or type: PauseResume with its
 * three Hud buttons, the tagged joystick, player, camera and Hud, the singleton managers with
 * their sources, clips and menus, and the menu player. Referrer and LevelComplete are then
 * registered as Resources assets, which takes them out of the scene, so they are reached only
 * through Resources.Load. Build runs no script code; the first Engine.Step gives each behaviour
 * its Start.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part of a scene: builds the objects that the screens look up, by the names and tags
/// they use, and registers the assets they load. Art is blank placeholders.
/// </summary>
public static class GameScene
{
    /// <summary>
    /// The new GameObject adds itself to the scene with its Transform; callers reach it through the
    /// returned component's gameObject.
    /// </summary>
    public static T Add<T>(string name, string tag = "Untagged") where T : Component, new()
    {
        return new GameObject(name) { tag = tag }.AddComponent<T>();
    }

    public static void Build()
    {
        PauseResume pauseResume = Add<PauseResume>("Manager");
        pauseResume.btn_pause = HudButton("btn_Pause");
        pauseResume.btn_Camera = HudButton("btn_Camera");
        // The attack button's object is named JumpAttack, the name the tests use to find its
        // Button.
        pauseResume.btn_attack = HudButton("JumpAttack");
        Add<EasyMobileJoystick>("Joystick", "Joystick");
        Add<Animator>("Player", "Player");
        GameObject mainCamera = Add<Camera>("Main Camera", "MainCamera").gameObject;
        mainCamera.AddComponent<AudioSource>();
        mainCamera.AddComponent<Radar>();
        Add<CanvasGroup>("Hud", "Hud").gameObject.AddComponent<EventHandler>();

        Add<GameManager>("GameManager");
        SoundManager sound = Add<SoundManager>("SoundManager");
        sound.musicSource = sound.gameObject.AddComponent<AudioSource>();
        sound.effectSource = sound.gameObject.AddComponent<AudioSource>();
        // Indexed by (int)SoundState: 0 stays null for NONE, which PlaySound skips; 1 is the
        // button click and 2 the level completion.
        sound.clips = new[] { null, new AudioClip { name = "click" }, new AudioClip { name = "level-complete" } };
        MenuManager menus = Add<MenuManager>("MenuManager");
        // Only PlayerSelection stays active, so SwitchMenu finds index 1, and SwitchNextMenu would
        // show LevelSelection.
        menus.menus = new[] { new GameObject("MainMenu"), new GameObject("PlayerSelection"), new GameObject("LevelSelection") };
        menus.menus[0].SetActive(false);
        menus.menus[2].SetActive(false);
        SubMenuManager subMenus = Add<SubMenuManager>("SubMenuManager");
        subMenus.background = new GameObject("Background");
        subMenus.background.SetActive(false);

        // The main menu: the player selection is shown, with its camera target and player.
        new GameObject("Position01").transform.position = new Vector3(10, 2, -5);
        PlayerTextureHandler skin = Add<PlayerTextureHandler>("PlayerModel");
        // setTexture reads this Renderer's material and picks textures[UserPrefs.playerID], with
        // one texture for each player price.
        skin.gameObject.AddComponent<Renderer>();
        skin.textures = new[] { new Texture { name = "player0" }, new Texture { name = "player1" }, new Texture { name = "player2" }, new Texture { name = "player3" } };
        skin.transform.SetParent(new GameObject("MainMenuPlayer").transform);

        ReferenceScript referrer = Add<ReferenceScript>("Referrer", "Referrer");
        referrer.sprites = new[] { new Sprite { name = "sound-on" }, new Sprite { name = "sound-off" } };
        Resources.Register("Referrer", referrer.gameObject);
        LevelCompleteListener levelComplete = Add<LevelCompleteListener>("LevelComplete", "LevelComplete");
        // The copy that ChangeState instantiates copies its components memberwise, so the copy's
        // fields still point at these three buttons.
        levelComplete.btnNext = ScreenButton("btn_Next");
        levelComplete.btn_Home = ScreenButton("btn_Home");
        levelComplete.btn_retry = ScreenButton("btn_retry");
        Resources.Register("uGUIMenus/LevelComplete", levelComplete.gameObject);
    }

    static GameObject HudButton(string name)
    {
        GameObject button = Add<Button>(name).gameObject;
        button.AddComponent<CanvasGroup>();
        return button;
    }

    static Button ScreenButton(string name)
    {
        Button button = Add<Button>(name);
        button.gameObject.AddComponent<Image>();
        // The screen hides Next and moves the buttons through these. The RectTransform sits beside
        // the plain Transform and is found through GetComponent.
        button.gameObject.AddComponent<RectTransform>();
        return button;
    }
}
