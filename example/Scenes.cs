// The host's scenes, in place of the engine's scene files: each scene is a short list of the
// game's components, wired as the engine would from the inspector, with the inspector's numbers
// and arrays.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Assets.Plugins.SmartLevelsMap.Scripts;
using Assets.Scripts;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    static readonly int[] levelTiers = { 0, 20, 50, 100, 150, 200, 250, 300, 350, 400 };
    static readonly int[] tierCoins = { 10, 15, 20, 25, 30, 35, 40, 45, 50 };
    // What the scenes show from the start and the scripts only hide: the helps' first pages, the
    // three clues, the join and install buttons and the map's entry panel.
    static readonly string[] shownFromStart = { "MainSecneHelp.step1", "MainSecneHelp.box", "CoreHelp.step1", "CoreHelp.helpBoxUp",
        "Grid.step1", "Grid.panelQuestionThird1", "Grid.panelQuestionThird2", "Grid.panelQuestionThird3", "FreeCoinScript.btnInsta",
        "FreeCoinScript.btnTelegram", "FreeCoinScript.btnShare", "CheckInstallMrMokh.mrMokhInstall", "BackToMainLvl.panelAnimEnter" };

    public static void Register()
    {
        Player.RegisterScene("Splash", () => Wire(Create(typeof(SaveClass), typeof(AudioBackground), typeof(Splash))));
        Player.RegisterScene("Main", BuildMain);
        Player.RegisterScene("Levels", BuildLevels);
        Player.RegisterScene("Core", BuildCore);
    }

    static void BuildMain()
    {
        List<Component> scene = Create(typeof(SaveClass), typeof(AudioBackground), typeof(AudioSetting), typeof(MainSecneHelp),
            typeof(GetDataFromServer), typeof(StoreScript), typeof(StoreText), typeof(FreeCoinScript), typeof(FreeCoinText),
            typeof(FreeChestCoin), typeof(myTapsell), typeof(CheckInstallMrMokh), typeof(RankingBtn), typeof(Ranking),
            typeof(RankingDaily), typeof(RankingWeekly), typeof(ShowScores), typeof(AudioBtn), typeof(ConvetToPer));
        Text coin = Label("Coin", "0");
        Get<FreeCoinScript>(scene).Coin = coin;
        Get<FreeChestCoin>(scene).Coin = coin;
        Get<CheckInstallMrMokh>(scene).Coin = coin;
        FreeChestCoin chest = Get<FreeChestCoin>(scene);
        chest.chornoTime = new long[] { 0, 30, 60, 120, 300, 600, 900, 1200, 1800, 3600 };
        chest.numberOfStepDoubleVideo = new[] { 2, 4, 5, 6, 8, 9 };
        // The rankings' panels: one object each, for the button and the boards that name it.
        RankingBtn rankingBtn = Get<RankingBtn>(scene);
        Ranking total = Get<Ranking>(scene);
        RankingDaily daily = Get<RankingDaily>(scene);
        RankingWeekly weekly = Get<RankingWeekly>(scene);
        rankingBtn.waitPanel = total.WaitPanel = daily.WaitPanel = weekly.WaitPanel = Panel("WaitPanel", false);
        total.NoInternet = daily.NoInternet = weekly.NoInternet = Panel("NoInternet", false);
        rankingBtn.panelRanking = total.rankingPanel = Panel("panelRanking", false);
        rankingBtn.panelEnterName = total.enterName = Panel("panelEnterName", false);
        // The name field shows what is typed in its text component, which ConvetToPer converts.
        rankingBtn.UserNameTxt = new GameObject("UserNameTxt").AddComponent<InputField>();
        rankingBtn.UserNameTxt.textComponent = Get<ConvetToPer>(scene).t1 = Label("UserNameText", "");
        Wire(scene);
    }

    static void BuildLevels()
    {
        GameObject cameraObject = new GameObject("Main Camera");
        Camera camera = cameraObject.AddComponent<Camera>();
        camera.orthographicSize = 12.8f;
        cameraObject.transform.position = new Vector3(0, 14.5f, -10);
        List<Component> scene = Create(typeof(MapCamera), typeof(LevelsMap), typeof(SaveClass), typeof(AudioBackground), typeof(createLvl), typeof(BackToMainLvl));
        scene.Insert(0, camera);
        createLvl map = Get<createLvl>(scene);
        map.btnMonth = Many<Button>("btnMonth", 56);
        // Seasons start locked.
        foreach (Button button in map.btnMonth)
            button.interactable = false;
        map.animBtnMonth = Many<Animator>("animBtnMonth", 56);
        map.imgMonth = Many<Image>("imgMonth", 56);
        map.arrayLevelNum = levelTiers;
        map.arrayCoin = tierCoins;
        Wire(scene);
    }

    static void BuildCore()
    {
        GameObject cameraObject = new GameObject("Main Camera");
        Camera camera = cameraObject.AddComponent<Camera>();
        // Frames every rectangle that WordGame.TileCloseToPoint maps (x -7.8 to 7.7, y -10.5 to 0.7).
        camera.orthographicSize = 14;
        cameraObject.transform.position = new Vector3(0, -4.9f, -10);
        List<Component> scene = Create(typeof(SaveClass), typeof(AudioBackground), new[] { typeof(Grid), typeof(WordGame), typeof(WordData) },
            typeof(TimeForLvl), typeof(CoreHelp), typeof(CoreText), typeof(EnterCore), typeof(QuestionThirdController), typeof(TouchInput), typeof(myTapsell));
        scene.Insert(0, camera);
        Grid grid = Get<Grid>(scene);
        grid.gridTileGO3 = TilePrefab("gridTileGO3");
        grid.gridTileGO4 = TilePrefab("gridTileGO4");
        Set(grid, "Conffiti", Many<GameObject>("Conffiti", 6));
        grid.txtAnswerThird1 = Many<Text>("txtAnswerThird1", 10);
        grid.txtAnswerThird2 = Many<Text>("txtAnswerThird2", 10);
        grid.txtAnswerThird3 = Many<Text>("txtAnswerThird3", 10);
        grid.txtAnswerThird1Anim = Many<Animator>("txtAnswerThird1Anim", 10);
        grid.txtAnswerThird2Anim = Many<Animator>("txtAnswerThird2Anim", 10);
        grid.txtAnswerThird3Anim = Many<Animator>("txtAnswerThird3Anim", 10);
        grid.gOAnswerThird1 = Many<GameObject>("gOAnswerThird1", 10);
        grid.gOAnswerThird2 = Many<GameObject>("gOAnswerThird2", 10);
        grid.gOAnswerThird3 = Many<GameObject>("gOAnswerThird3", 10);
        // The 20th level and every 20th after it give a prize box.
        grid.lvlOfPrize = Enumerable.Range(0, 15).Select(i => 19 + 20 * i).ToArray();
        grid.countOfPrize = Enumerable.Range(0, 15).Select(i => 100 + 50 * i).ToArray();
        // The win panel counts the coins of WordGame's tiers; lvl is zero-based there.
        int[] lvlTiers = levelTiers.Select(n => n - 1).ToArray();
        grid.lvlPreiodUserGainCoin = lvlTiers.Concat(Enumerable.Range(1, 5).Select(i => 399 + 50 * i)).ToArray();
        grid.countOfEachLvlUserGainCoin = tierCoins.Concat(Enumerable.Repeat(50, 5)).ToArray();
        WordGame wordGame = Get<WordGame>(scene);
        wordGame.TileImages = Many<Image>("TileImages", 10);
        wordGame.TileParticle = Many<Image>("TileParticle", 10);
        wordGame.arrayLevelNum = lvlTiers;
        wordGame.arrayCoin = tierCoins;
        wordGame.tileSelect = Sound("tileSelect");
        wordGame.tileEshtebah = Sound("tileEshtebah");
        wordGame.tileDorost = Sound("tileDorost");
        wordGame.coinTxt = grid.Coin = Label("Coin", "0");
        wordGame.scoreTxt = grid.score = Label("score", "0");
        wordGame.chornometer = Get<TimeForLvl>(scene).chornometer = Label("chornometer", "");
        // The tutorial's objects at its word step, one each for WordGame and CoreHelp.
        CoreHelp help = Get<CoreHelp>(scene);
        foreach (string name in new[] { "step5", "step6", "handSalam", "tebgheOlgo", "fadeHalf", "fadeHalfUP", "fadeCompelete" })
        {
            GameObject shared = Panel(name, false);
            Set(wordGame, name, shared);
            Set(help, name, shared);
        }
        wordGame.nextBtn = help.nextBtnLVL = Panel("nextBtnLVL", false);
        help.panelLocalAd = grid.panelLocalAd = Panel("panelLocalAd", false);
        Get<EnterCore>(scene).panelBackToLvl = grid.panelBackToMain = Panel("panelBackToMain", false);
        Wire(scene);
    }

    /// <summary>A GameObject for each type (or for each group of types), carrying those components.</summary>
    static List<Component> Create(params object[] items)
    {
        List<Component> scene = new List<Component>();
        foreach (object item in items)
        {
            Type[] types = item as Type[] ?? new[] { (Type)item };
            GameObject go = new GameObject(types[0].Name);
            scene.AddRange(types.Select(type => go.AddComponent(type)));
        }
        return scene;
    }

    /// <summary>
    /// Fills each empty serialized field as the inspector would: a string is empty; an engine object
    /// is the scene's component of that type, else a new GameObject named after the field (for a
    /// GameObject field, inactive unless the scene shows it from the start) carrying it.
    /// </summary>
    static void Wire(List<Component> scene)
    {
        foreach (Component component in scene)
            foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                bool serialized = (field.IsPublic || field.IsDefined(typeof(SerializeField))) && !field.IsDefined(typeof(HideInInspector));
                if (!serialized || field.GetValue(component) != null || field.DeclaringType == typeof(UnityEngine.Object))
                    continue;
                Type type = field.FieldType;
                if (type == typeof(string))
                    field.SetValue(component, "");
                else if (type == typeof(GameObject))
                    field.SetValue(component, Panel(field.Name, shownFromStart.Contains(component.GetType().Name + "." + field.Name)));
                else if (typeof(UnityEngine.Object).IsAssignableFrom(type))
                    field.SetValue(component, scene.FirstOrDefault(type.IsInstanceOfType) ?? New(type, field.Name));
            }
    }

    static UnityEngine.Object New(Type type, string name)
    {
        if (type == typeof(GameObject))
            return Panel(name, false);
        if (type == typeof(Transform))
            return new GameObject(name).transform;
        if (typeof(Component).IsAssignableFrom(type))
            return new GameObject(name).AddComponent(type);
        UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(type);
        asset.name = name;
        return asset;
    }

    static GameObject Panel(string name, bool shown)
    {
        GameObject go = new GameObject(name);
        go.SetActive(shown);
        return go;
    }

    static T[] Many<T>(string name, int count) where T : UnityEngine.Object =>
        Enumerable.Range(0, count).Select(i => (T)New(typeof(T), name + i)).ToArray();

    static Text Label(string name, string text)
    {
        Text label = new GameObject(name).AddComponent<Text>();
        label.text = text;
        return label;
    }

    static GameObject Sound(string name)
    {
        GameObject go = new GameObject(name);
        go.AddComponent<AudioSource>();
        return go;
    }

    static GameObject TilePrefab(string name)
    {
        GameObject go = new GameObject(name);
        go.AddComponent<Tile>();
        return go;
    }

    static T Get<T>(List<Component> scene) where T : Component => scene.OfType<T>().First();

    static void Set(object target, string field, object value) =>
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
}
