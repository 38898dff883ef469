// The host's part of Unity's scene files, which are not here: each level's objects and components,
// built in code, with the public fields that Unity's inspector fills. Art, sounds and animation
// clips are blank named placeholders; windows and pop-ups start inactive.
using System.Linq;
using UnityEngine;

public static class Levels
{
    /// <summary>
    /// Register must run before any level is loaded. Engine.Step looks up the builder by the name
    /// passed to Application.LoadLevel, and an unregistered name throws KeyNotFoundException.
    /// </summary>
    public static void Register()
    {
        Engine.levels["Logo"] = Logo;
        Engine.levels["MainMenu"] = MainMenu;
        Engine.levels["InGame"] = InGame;
    }

    static void Logo()
    {
        var camera = Make("Camera");
        camera.AddComponent<AudioSource>();
        Make("Logo").AddComponent<LogoScript>();
        var adcolony = Make("_Adcolony").AddComponent<AdcolonyInterstitial>();
        adcolony.mainCam = camera.AddComponent<Camera>();
        adcolony.txtNoAds = Label("txtNoAds", adcolony.gameObject, "NO VIDEO AVAILABLE AT THE MOMENT.", false);
    }

    static void MainMenu()
    {
        var root = Make("UI Root");
        var ui = Make("Camera", root);
        // The tag makes Camera.main return this camera. With orthographicSize 1 on the
        // 600-pixel-high screen, one world unit spans 600 / (2 * 1) = 300 pixels.
        ui.tag = "MainCamera";
        ui.AddComponent<Camera>().orthographicSize = 1;
        var menu = Make("MenuScripts");
        menu.AddComponent<AudioSource>();
        var buttons = menu.AddComponent<MenuButtons>();
        buttons.highScoreObject = Label("HighScore", ui);
        buttons.txtLoading = Label("Loading", ui, "LOADING...", false);
        buttons.tipsWindow = Make("TipsWindow", ui, false);
        buttons.windowPopSFX = new AudioClip { name = "windowPopSFX" };
        // Find runs while the level is being built and sees only active objects that already
        // exist. This is null unless an _Adcolony object survived the level load, which needs
        // DontDestroyOnLoad.
        buttons.AdcolonyHolder = GameObject.Find("_Adcolony");
        menu.AddComponent<AndroidQuit>();
        // The birds are built before Wire so that its lookup by field name can find them. Wire's
        // First throws InvalidOperationException when no object has the name.
        Prefabs("birdBlue", "birdGrey", "birdYellow");
        Wire(menu.AddComponent<MenuBirdGenerator>());
        var options = Make("Options", ui);
        var checkbox = Make("Checkbox", options);
        var toggle = checkbox.AddComponent<UIToggle>();
        // At its first Start the checkbox sends ToggleBlood, with its state, to every component of
        // Options, including the BloodToggleSetting added below.
        toggle.eventReceiver = options;
        toggle.functionName = "ToggleBlood";
        options.AddComponent<BloodToggleSetting>().checkboxObject = checkbox;
        Make("Ray").AddComponent<RotateRay>();
        Make("Rifle").AddComponent<RotateRifle>();
        var viewport = Make("ViewportCamera");
        viewport.AddComponent<Camera>();
        var fit = viewport.AddComponent<UIViewport>();
        // TopLeft is placed at (-1, 1, 0) and BottomRight is left at the origin, both under UI
        // Root.
        fit.topLeft = Make("TopLeft", root).transform;
        fit.topLeft.position = new Vector3(-1, 1, 0);
        fit.bottomRight = Make("BottomRight", root).transform;
    }

    static void InGame()
    {
        // One chain builds UI Root, its Camera child and Center; this Camera object gets neither a
        // Camera component nor the MainCamera tag.
        var center = Make("Center", Make("Camera", Make("UI Root")));
        var countdown = Make("WaveCountdown", center, false);
        Label("WaveTitle", countdown);
        Label("Countdown", countdown);
        // The label is built inactive, so Step sends StartMessageBlinking no messages until the
        // label is activated.
        Label("StartMsg", center, "", false).AddComponent<StartMessageBlinking>();
        var waveOver = Make("WindowWaveOver", center, false);
        // These labels are active themselves, but they stay out of Step and GameObject.Find until
        // their window is activated.
        foreach (var name in new[] { "waveTextTitle", "waveBulletAdded", "textWaveEndNoAds" }) Label(name, waveOver);
        var gameOver = Make("WindowGameOver", center, false);
        foreach (var name in new[] { "numKillsDisplay", "numAccurDisplay", "numScoreDisplay", "numFormuDisplay", "numKillsBossDisplay" }) Label(name, gameOver);
        var brag = Make("BragProcessingDisplay", gameOver);
        Make("processingFB", brag, false);
        Make("processingTwitter", brag, false);
        Wire(brag.AddComponent<BragProcessingDisplay>());
        Label("BragMessage", gameOver).AddComponent<SelfEraseSoon>();
        Label("textNoBulletNoAds", Make("WindowNoBullets", center, false));
        Make("BossBar", center, false);
        for (var i = 1; i <= 10; i++) Make("bulbLit" + i, center, false);
        Label("bulletLeftDisplay", center);
        Make("Hint", center).AddComponent<SelfDestructSoon>();
        var scripts = Make("ScriptsHolder");
        scripts.AddComponent<AudioSource>();
        scripts.AddComponent<DataHolder>();
        Prefabs("birdBlue01", "birdGrey01", "birdYellow01", "birdBoss");
        Wire(scripts.AddComponent<WaveSystem>());
        scripts.AddComponent<ContinueWaveButton>();
    }

    /// <summary>
    /// The GameObject constructor adds the object to Engine.roots. Setting transform.parent then
    /// moves it into the parent's children, or keeps it a root when parent is null. Passing false
    /// clears only activeSelf; children follow through activeInHierarchy.
    /// </summary>
    static GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        var gameObject = new GameObject(name);
        gameObject.transform.parent = parent?.transform;
        gameObject.SetActive(active);
        return gameObject;
    }

    static GameObject Label(string name, GameObject parent, string text = "", bool active = true)
    {
        var label = Make(name, parent, active);
        label.AddComponent<UILabel>().text = text;
        return label;
    }

    /// <summary>
    /// Bird prefabs, kept under an inactive object as Unity keeps prefabs out of the scene: each
    /// with an Animator and a child Model whose Animation has a Flap clip.
    /// </summary>
    static void Prefabs(params string[] names)
    {
        // Being inactive hides the birds from Step and GameObject.Find but not from Engine.All,
        // which Wire uses. Instantiate copies a bird, which is itself active, to the root.
        var prefabs = Make("Prefabs", null, false);
        foreach (var name in names)
        {
            var bird = Make(name, prefabs);
            bird.AddComponent<Animator>();
            Make("Model", bird).AddComponent<Animation>().AddClip(new AnimationClip { name = "Flap" }, "Flap");
        }
    }

    /// <summary>
    /// Fills a script's public fields as the inspector does: each GameObject field with the object
    /// of that name, each AudioClip field with a blank clip of that name.
    /// </summary>
    static void Wire(MonoBehaviour script)
    {
        // GetFields with no flags gives public fields only. First takes the earliest match in
        // hierarchy order, active or not, so a duplicated name resolves to the object built first.
        // Fields of other types are left as they are.
        foreach (var field in script.GetType().GetFields())
        {
            if (field.FieldType == typeof(GameObject)) field.SetValue(script, Engine.All().First(o => o.name == field.Name));
            if (field.FieldType == typeof(AudioClip)) field.SetValue(script, new AudioClip { name = field.Name });
        }
    }
}
