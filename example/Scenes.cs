// The six scenes, built in code as Unity's scene files would hold them: the objects, their
// components, every Inspector slot of the game's scripts, and the buttons' onClick. Art is blank.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Each builder runs inside Host.Load while Host.building is set, so components added here are not
/// woken on adding. Every slot is filled before Awake runs on the root objects after the builder
/// returns.
/// </summary>
public static class Scenes
{
    /// <summary>Registers the scenes in build order: 0 MainMenu_2, 1 Levels, 2 Game, 3 Settings,
    /// 4 HowToPlay, 5 HighScores.</summary>
    public static void Register()
    {
        // Registration order is the build index, so SceneManager.LoadScene(int) and
        // GetActiveScene().buildIndex depend on this order: MainMenu_2 is 0 and HighScores is 5.
        Host.RegisterScene("MainMenu_2", MainMenu);
        Host.RegisterScene("Levels", Levels);
        Host.RegisterScene("Game", Game);
        Host.RegisterScene("Settings", Settings);
        Host.RegisterScene("HowToPlay", HowToPlay);
        Host.RegisterScene("HighScores", HighScores);
    }

    /// <summary>
    /// The parent is set before the position, so x and y are local to the parent. With no parent
    /// they are world coordinates.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, params Type[] components)
    {
        var g = new GameObject(name, components);
        g.transform.parent = parent?.transform;
        g.transform.localPosition = new Vector3(x, y);
        return g;
    }

    /// <summary>
    /// Returns the same object so a tag can be set inside another call, as in Slot(gm, ...,
    /// Tag(...)).
    /// </summary>
    static GameObject Tag(GameObject g, string tag)
    {
        g.tag = tag;
        return g;
    }

    static Text Label(string name, string text, GameObject parent = null, float x = 0, float y = 0)
    {
        // A RectTransform in the type list gives the label a UI transform, which the Game scene
        // later casts to RectTransform.
        var label = Obj(name, parent, x, y, typeof(RectTransform), typeof(Text)).GetComponent<Text>();
        label.text = text;
        return label;
    }

    static Image Img(string name, GameObject parent = null)
    {
        return Obj(name, parent, 0, 0, typeof(RectTransform), typeof(Image)).GetComponent<Image>();
    }

    /// <summary>A button with an Image and a child label Text, named labelName or NAME Label.</summary>
    static Button Btn(string name, UnityAction onClick, GameObject parent = null, string labelName = null)
    {
        var button = Obj(name, parent, 0, 0, typeof(RectTransform), typeof(Button), typeof(Image)).GetComponent<Button>();
        Label(labelName ?? name + " Label", name, button.gameObject);
        button.onClick.AddListener(onClick);
        return button;
    }

    static Text LabelOf(Button button)
    {
        // Relies on Btn adding the label as the button's first child; it looks for it among all
        // the scene's objects, hidden or not. A button with no child makes First throw
        // InvalidOperationException.
        return Host.Objects.First(g => g.transform.parent == button.transform).GetComponent<Text>();
    }

    static void Slot(object script, string field, object value)
    {
        // GetField(string) finds public instance or static fields only. A misspelt or non-public
        // name gives null, and the SetValue call then throws NullReferenceException while the
        // scene is being built.
        script.GetType().GetField(field).SetValue(script, value);
    }

    static Fading Fade()
    {
        // Image is listed before Fading, so the Image already exists when Fading's Awake looks it
        // up.
        return Obj("Fade", null, 0, 0, typeof(RectTransform), typeof(Image), typeof(Fading)).GetComponent<Fading>();
    }

    /// <summary>A moving body with a box trigger, its mover's rb slot filled; a prefab unless said.</summary>
    static GameObject Body(string name, Type mover, float width, float height, string tag = "Untagged", bool prefab = true)
    {
        // The tag is set before MakePrefab, so Instantiate's clones carry it, e.g. "Enemy" for
        // both enemy templates.
        var g = Tag(Obj(name, null, 0, 0, typeof(Rigidbody), typeof(Collider), mover), tag);
        g.GetComponent<Collider>().size = new Vector3(width, height, 1);
        // The mover is taken as the object's first MonoBehaviour component. Its type is only known
        // at run time, so rb is set by name through Slot.
        var script = g.GetComponent<MonoBehaviour>();
        Slot(script, "rb", g.GetComponent<Rigidbody>());
        // An EnemyMover's enemy slot points at its own object. Instantiate remaps references
        // inside the template, so a clone's slot points at the clone.
        if (script is EnemyMover enemy) enemy.enemy = g;
        // A prefab is never activeInHierarchy, so it gets no Start, Update or physics until
        // Instantiate clones it.
        if (prefab) Host.MakePrefab(g);
        return g;
    }

    static void MainMenu()
    {
        var menu = Obj("MainMenuManager").AddComponent<MainMenuManager>();
        menu.fade = Fade();
        // Each pair is a button name and the scene it loads. The foreach variable is fresh on
        // every pass, so each lambda keeps its own scene.
        foreach (var (button, scene) in new[] { ("Play", "Levels"), ("Settings", "Settings"), ("HowToPlay", "HowToPlay"), ("HighScores", "HighScores") })
            Btn(button, () => menu.changeScene(scene));
        var signin = Obj("SigninButton").AddComponent<SigninButton>();
        // The method group binds buttonPress to this signin instance. The button's label goes into
        // buttonText.
        signin.buttonText = LabelOf(Btn("SignIn", signin.buttonPress));
    }

    static void Levels()
    {
        var menu = Obj("MainMenuManager").AddComponent<MainMenuManager>();
        menu.fade = Fade();
        var canvas = Obj("CanvasControllerLevel").AddComponent<CanvasControllerLevel>();
        canvas.Difflvl = Label("Difflvl", "Difficulty");
        for (int i = 1; i <= 3; i++)
        {
            // The for variable is shared by all passes and ends at 4, so without this copy all
            // three buttons would call chooseLevel(4). With it, Level2 calls chooseLevel(2).
            int level = i;
            // Fills Lvl1 to Lvl3 with the labels of buttons Level1 to Level3.
            Slot(canvas, "Lvl" + i, LabelOf(Btn("Level" + i, () => menu.chooseLevel(level))));
        }
        Btn("Back", () => menu.changeScene("MainMenu_2"));
    }

    static void Game()
    {
        var fade = Fade();
        var music = Obj("Music", null, 0, 0, typeof(AudioSource), typeof(MusicManagerScript));
        // The script's music slot is wired to the AudioSource on the same object.
        music.GetComponent<MusicManagerScript>().music = music.GetComponent<AudioSource>();
        var camera = Obj("Main Camera", null, 0, 0, typeof(Camera)).GetComponent<Camera>();

        var gm = Obj("GameManager", null, 0, 0, typeof(AudioSource)).AddComponent<GameManager>();
        // AudioSource is added through Obj, so GameManager can read it from its own object.
        gm.snd = gm.GetComponent<AudioSource>();
        gm.fade = fade;
        // Three copies of each background and button fill slots named with suffixes 1 to 3, e.g.
        // BackPause2 and ScoreB3. Each pause button calls resumeGame.
        for (int i = 1; i <= 3; i++)
        {
            Slot(gm, "BackMain" + i, Img("BackMain" + i).gameObject);
            Slot(gm, "BackPause" + i, Tag(Img("BackPause" + i).gameObject, "pausedObjects"));
            Slot(gm, "BackGameOver" + i, Tag(Img("BackGameOver" + i).gameObject, "gameOver"));
            Slot(gm, "PauseB" + i, Tag(Btn("PauseB" + i, gm.resumeGame).gameObject, "unpausedObject"));
            Slot(gm, "ScoreB" + i, Tag(Img("ScoreB" + i).gameObject, "unpausedObject"));
        }
        gm.NwHighScr = Label("NwHighScr", "New High Score !").gameObject;
        gm.PrefabContainer = Obj("PrefabContainer");
        // PlayerName is built as a child of PrefabContainer, so it shares that object's
        // visibility.
        var playerName = Obj("PlayerName", gm.PrefabContainer, 0, 0, typeof(RectTransform), typeof(InputField)).GetComponent<InputField>();
        // Lane marks are 0.2 wide with heights 1, 1.5 and 2. Names without W and with W share
        // sizes.
        gm.boundry_2 = Body("boundry_2", typeof(Mover), 0.2f, 1f);
        gm.boundry_3 = Body("boundry_3", typeof(Mover), 0.2f, 1.5f);
        gm.boundry_4 = Body("boundry_4", typeof(Mover), 0.2f, 2f);
        gm.boundryW_3 = Body("boundryW_3", typeof(Mover), 0.2f, 1.5f);
        gm.boundryW_4 = Body("boundryW_4", typeof(Mover), 0.2f, 2f);
        gm.Enemy = Body("Enemy", typeof(EnemyMover), 1.5f, 2.5f, "Enemy");
        gm.EnemyWhite = Body("EnemyWhite", typeof(EnemyMover), 1.5f, 2.5f, "Enemy");
        // StartingBound bodies are not prefabs, so they are in the scene and moving from the first
        // frame.
        gm.StartingBoundBlack = Body("StartingBoundBlack", typeof(Mover), 0.2f, 8f, prefab: false);
        gm.StartingBoundWhite = Body("StartingBoundWhite", typeof(Mover), 0.2f, 8f, prefab: false);

        // The player starts at y -5 with the same 1.5 by 2.5 box as the enemies.
        var player = Obj("Player", null, 0, -5, typeof(Rigidbody), typeof(Collider));
        player.GetComponent<Collider>().size = new Vector3(1.5f, 2.5f, 1);
        var pc = player.AddComponent<PlayerControl>();
        pc.rb = player.GetComponent<Rigidbody>();
        // Fields are set right after AddComponent; because the scene is still building, Awake and
        // Start see them filled.
        pc.speed = 300;
        pc.playervehical = player;
        pc.gm = gm;
        gm.PlayerBlack = Img("PlayerBlack", player).gameObject;
        gm.PlayerWhite = Img("PlayerWhite", player).gameObject;
        pc.ControlHolder2 = Obj("ControlHolder2");
        var laneLeft = Btn("LaneLeft", pc.MovemenLeft, pc.ControlHolder2);
        var laneCenter = Btn("LaneCenter", pc.MovemenCenter, pc.ControlHolder2);
        var laneRight = Btn("LaneRight", pc.MovemenRight, pc.ControlHolder2);
        // ControlHolder2 starts hidden, so "press LaneLeft" prints "LaneLeft is not shown" until
        // something activates it. The ControlHolder3 buttons are shown from the start.
        pc.ControlHolder2.SetActive(false);
        pc.ControlHolder3 = Obj("ControlHolder3");
        var left = Btn("Left", pc.MovementExtLeft, pc.ControlHolder3);
        var right = Btn("Right", pc.MovementExtRight, pc.ControlHolder3);

        // ScoreLine has no Rigidbody, so the physics step checks it only against bodies that have
        // one.
        var scoreLine = Obj("ScoreLine", null, 0, -5, typeof(Collider), typeof(Scoreee));
        scoreLine.GetComponent<Collider>().size = new Vector3(9, 0.5f, 1);
        // The Destroyer at y -12 is 20 wide, spanning below every lane.
        var destroyer = Tag(Obj("Destroyer", null, 0, -12, typeof(Collider), typeof(DestroyByBoundry)), "Destroyer");
        destroyer.GetComponent<Collider>().size = new Vector3(20, 2, 1);
        Tag(Label("Score", "0").gameObject, "unpausedObject").AddComponent<ScoreManager>();
        Tag(Label("Speed", "0").gameObject, "unpausedObject").AddComponent<SpeedDisplay>();

        var pauseMenu = Tag(Obj("PauseMenu"), "pausedObjects");
        var pauseText = Label("Pause", "Paused", pauseMenu);
        var resume = Btn("Resume", gm.resumeGame, pauseMenu);
        var pauseRestart = Btn("PauseRestart", gm.restartGame, pauseMenu);
        var pauseLevels = Btn("PauseLevels", gm.changeLevel, pauseMenu);
        var pauseMainMenu = Btn("PauseMainMenu", gm.mainMenu, pauseMenu);

        // ac starts as null because the Restart and Continue lambdas capture the variable before
        // the AdvertControl exists. They read it when clicked, and by then it has been assigned.
        AdvertControl ac = null;
        var gameOver = Tag(Obj("GameOverMenu"), "gameOver");
        var gameOverText = Label("GameOver", "Game Over", gameOver);
        var finalScore = Label("FinalScore", "Score : 0", gameOver);
        finalScore.gameObject.AddComponent<FinalScore>();
        // HighScore sits at a local (540, 1300) inside GameOverMenu; its RectTransform is handed
        // to PositionLightning below.
        var highScoreText = Label("HighScore", "High Score : 0", gameOver, 540, 1300);
        var highScore = highScoreText.gameObject.AddComponent<HighScore>();
        var restart = Btn("Restart", () => ac.restartButton(), gameOver);
        var levels = Btn("Levels", gm.changeLevel, gameOver);
        var mainMenu = Btn("MainMenu", gm.mainMenuGO, gameOver);
        var blueLights = Img("BlueLights", gameOver).gameObject;
        // Continue has no parent, so hiding GameOverMenu does not hide it.
        var continueButton = Btn("Continue", () => ac.AdButton());
        var chIm = Img("chIm").gameObject;

        ac = Obj("AdvertControl").AddComponent<AdvertControl>();
        ac.text = LabelOf(continueButton);
        ac.sc = scoreLine.GetComponent<Scoreee>();
        ac.contiButton = continueButton.gameObject;
        // ADmanager is AdvertControl's own object.
        ac.ADmanager = ac.gameObject;
        ac.chIm = chIm;
        pc.AC = ac;
        var names = Obj("InputFieldManager").AddComponent<InputFieldManager>();
        names.playerName = playerName;
        highScore.IFMSc = names;

        var colors = Obj("ColorController").AddComponent<ColorController>();
        // ColorController gets each game-over and pause button's Image and label Text.
        colors.reButton = restart.GetComponent<Image>();
        colors.lvButton = levels.GetComponent<Image>();
        colors.mmButton = mainMenu.GetComponent<Image>();
        colors.coButton = continueButton.GetComponent<Image>();
        colors.reText = LabelOf(restart);
        colors.lvText = LabelOf(levels);
        colors.mmText = LabelOf(mainMenu);
        colors.coText = LabelOf(continueButton);
        colors.gameOverText = gameOverText;
        colors.resPauseBu = resume.GetComponent<Image>();
        colors.rstPauseBu = pauseRestart.GetComponent<Image>();
        colors.lvPauseBu = pauseLevels.GetComponent<Image>();
        colors.mmPauseBu = pauseMainMenu.GetComponent<Image>();
        colors.resPText = LabelOf(resume);
        colors.rstPText = LabelOf(pauseRestart);
        colors.lvPText = LabelOf(pauseLevels);
        colors.mmPText = LabelOf(pauseMainMenu);

        var canvas = Obj("CanvasControllerGame").AddComponent<CanvasControllerGame>();
        canvas.pause = pauseText;
        canvas.gameOver = gameOverText;
        canvas.finalScore = finalScore;
        canvas.highScore = highScoreText;
        var hint = Obj("ButtonTutShow").AddComponent<ButtonTutShow>();
        hint.button_2C = laneCenter.GetComponent<Image>();
        hint.button_2L = laneLeft.GetComponent<Image>();
        hint.button_2R = laneRight.GetComponent<Image>();
        hint.button_3L = left.GetComponent<Image>();
        hint.button_3R = right.GetComponent<Image>();
        var lights = Obj("PositionLightning").AddComponent<PositionLightning>();
        lights.bluelights = blueLights;
        // The cast holds because Label always builds a RectTransform.
        lights.highScoreText = (RectTransform)highScoreText.transform;
        lights.c = camera;
    }

    static void Settings()
    {
        var settings = Obj("SettingsConroller").AddComponent<SettingsConroller>();
        settings.fade = Fade();
        settings.ButtonLeft = Btn("ButtonLeft", settings.backwardbutton).gameObject;
        settings.ButtonRight = Btn("ButtonRight", settings.forwardbutton).gameObject;
        // Mode starts empty.
        settings.tuxt = Label("Mode", string.Empty);
        // These sliders are named Music and SFX, so "slide Music 0.5" sets the music slider. The
        // Game scene's Music object is a separate object that exists only in that scene.
        settings.musicSlider = Obj("Music", null, 0, 0, typeof(RectTransform), typeof(Slider)).GetComponent<Slider>();
        settings.sfxSlider = Obj("SFX", null, 0, 0, typeof(RectTransform), typeof(Slider)).GetComponent<Slider>();
        // The vibrate button's label is named VibText instead of "Vibrate Label".
        settings.VibText = LabelOf(Btn("Vibrate", settings.vibrate, null, "VibText"));
        Btn("Back", settings.quitbutton);
        settings.BlackImg = Img("BlackImg");
        settings.BlackImgGO = settings.BlackImg.gameObject;
        settings.FButtonCont2 = Obj("FButtonCont2");
        settings.MovCenter = Img("MovCenter", settings.FButtonCont2);
        settings.MovLeft = Img("MovLeft", settings.FButtonCont2);
        settings.MovRight = Img("MovRight", settings.FButtonCont2);
        settings.FButtonCont3 = Obj("FButtonCont3");
        settings.ButLeft = Img("ButLeft", settings.FButtonCont3);
        settings.ButRight = Img("ButRight", settings.FButtonCont3);
        settings.Info = Label("Info", "The highlighted areas move the car").gameObject;
        var showcase = Obj("SampleShowcaseController").AddComponent<SampleShowcaseController>();
        showcase.text = LabelOf(Btn("SampleShow", showcase.SamShowButtonPress));
    }

    static void HowToPlay()
    {
        var manager = Obj("HowToPlayManagerSc").AddComponent<HowToPlayManagerSc>();
        manager.fade = Fade();
        manager.subtitle = Label("Subtitle", string.Empty);
        manager.body = Label("Body", string.Empty);
        manager.per = Label("Per", string.Empty);
        manager.ForwardButton = Btn("Forward", manager.forwardbutton).gameObject;
        manager.BackwardButton = Btn("Backward", manager.backwardbutton).gameObject;
        // MenuButtonB keeps the Button and MenuButton its GameObject.
        manager.MenuButtonB = Btn("Menu", manager.quitbutton);
        manager.MenuButton = manager.MenuButtonB.gameObject;
        manager.Image = Img("Image").gameObject;
    }

    static void HighScores()
    {
        var manager = Obj("HighScoreManager").AddComponent<HighScoreManager>();
        manager.fade = Fade();
        for (int level = 1; level <= 3; level++)
            for (int rank = 1; rank <= 3; rank++)
            {
                // The two loops give nine pairs of slots, named by level then rank: level 2, rank
                // 3 fills s23 with "0" and n23 with "---".
                Slot(manager, "s" + level + rank, Label("s" + level + rank, "0"));
                Slot(manager, "n" + level + rank, Label("n" + level + rank, "---"));
            }
        Btn("Back", manager.BackButtonFunc);
    }
}
