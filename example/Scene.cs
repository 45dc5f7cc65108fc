// The scene that Unity would load, built in code with the values the scene would set, and the
// engine's part for it: frames, button taps and the trigger events that the physics would report.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class Scene
{
    public const float FrameSeconds = 1 / 60f;

    public readonly RectTransform Canvas, LoadingCover;
    public readonly Statistics Statistics;
    public readonly Options Options;
    public readonly Tutorial Tutorial;
    public readonly Shop Shop;
    public readonly TableStatistics TableStatistics;
    public readonly Author Author;
    public readonly GameAds GameAds;
    public readonly Dictionary<string, MonoBehaviour> Panels;
    public readonly MenuManager Menu;
    public readonly GameObject Bird, Camera;
    public readonly PointManager PointManager;
    public readonly ObstacleMenager ObstacleMenager;
    public readonly GenerateTeren GenerateTeren;
    public readonly RocketControll Rocket;
    public readonly RandomSpin Spin;
    public readonly AdColonySettings AdColonySettings;

    public Scene()
    {
        Canvas = Ui<RectTransform>("Canvas", null);
        Canvas.sizeDelta = new Vector2(1920, 1080);
        GameObject canvas = Canvas.gameObject;
        Statistics = canvas.AddComponent<Statistics>();
        Statistics.HeartStart = 3;

        Options = canvas.AddComponent<Options>();
        Options.GUIR = Window("Options");
        Options.GUIG = Shade("Options");
        Options.GUII = new List<Image> { Ui<Image>("Sound", Options.GUIR[3]) };
        Options.GraphicTarget = new List<GraphicTarget> { new GraphicTarget { On = new Sprite { name = "Sound On" }, Off = new Sprite { name = "Sound Off" } } };
        Tutorial = canvas.AddComponent<Tutorial>();
        Tutorial.GUIR = Window("Tutorial");
        Tutorial.GUIG = Shade("Tutorial");
        Shop = canvas.AddComponent<Shop>();
        Shop.GUIR = Window("Shop");
        Shop.GUIG = Shade("Shop");
        Shop.Statistics = Statistics;
        TableStatistics = canvas.AddComponent<TableStatistics>();
        TableStatistics.GUIR = Window("TableStatistics");
        TableStatistics.GUIG = Shade("TableStatistics");
        TableStatistics.GUIT = new[] { "Rounds", "Best", "Stars" }.Select(n => Ui<Text>(n, TableStatistics.GUIR[3])).ToList();
        Author = canvas.AddComponent<Author>();
        Author.GUIR = Window("Author");
        Author.GUIG = Shade("Author");
        Author.GUIR.Add(Ui<RectTransform>("Credits", Author.GUIR[3]));
        GameAds = canvas.AddComponent<GameAds>();
        GameAds.GUIR = Window("GameAds");
        GameAds.GUIG = Shade("GameAds");
        GameAds.GUIR.AddRange(new[] { "Offer", "Reward", "Watch", "No Video" }.Select(n => Ui<RectTransform>(n, GameAds.GUIR[3])));
        Panels = new Dictionary<string, MonoBehaviour> { { "Options", Options }, { "Tutorial", Tutorial }, { "Shop", Shop },
            { "TableStatistics", TableStatistics }, { "Author", Author }, { "GameAds", GameAds } };

        LoadingCover = Ui<RectTransform>("Loading Cover", Canvas);
        LoadingGame loading = new GameObject("Loading").AddComponent<LoadingGame>();
        loading.Options = Options;
        loading.Tutorial = Tutorial;
        loading.Shop = Shop;
        loading.TableStatistics = TableStatistics;
        loading.Author = Author;
        loading.GameAds = GameAds;
        loading.GUIG = Ui<Image>("Loading Background", LoadingCover);
        loading.GUIT = Ui<Text>("Loading Text", LoadingCover);
        loading.GUITra = LoadingCover;

        // The menu's texts: [2] is the score, shown only while a round runs, [3] the record.
        Bird = new GameObject("Birds");
        Bird.transform.position = new Vector3(1.44f, -1.4f, 0);
        Menu = new GameObject("Menu").AddComponent<MenuManager>();
        Menu.GameAds = GameAds;
        GameAds.MenuManager = Menu;
        Menu.GUITra = new[] { "Title", "Best", "Play", "Buttons" }.Select(n => Ui<RectTransform>(n, Menu.transform)).ToList();
        Menu.GUITra.Add(Ui<RectTransform>("Ad Button", Menu.GUITra[3]));
        Menu.GUITra.Add(Ui<RectTransform>("No Ad Button", Menu.GUITra[3]));
        Menu.GUIG = Enumerable.Range(0, 8).Select(i => (Graphic)Ui<Image>("Menu Graphic " + i, Menu.transform)).ToList();
        Menu.GUIG[6].color = new Color(0, 0, 0, 0);
        Menu.GUIT = Enumerable.Range(0, 5).Select(i => Ui<Text>("Menu Text " + i, i == 2 ? Bird.transform : Menu.transform)).ToList();
        Menu.GUIT[2].color = new Color(1, 1, 1, 0);
        Menu.GUIT[2].text = "0";

        Camera = new GameObject("Main Camera");
        Camera.transform.position = new Vector3(1.44f, 0, -1);
        Camera.AddComponent<CameraFollow>().target = Bird.transform;

        GameObject terrain = Engine.Prefab(Piece("Terrain", "ObjectDelete", null, 0));
        GameObject terrain1 = Engine.Prefab(Piece("Terrain (1)", "ObjectDelete", null, 0));
        GameObject obstacle = Piece("Obstacle", "ObjectDelete", null, 0);
        Piece("UpObstacle", "KillObstacle", obstacle.transform, 3);
        Piece("DownObstacle", "KillObstacle", obstacle.transform, -3);
        Piece("Up", "Untagged", obstacle.transform, 5);
        Piece("Down", "Untagged", obstacle.transform, -5);
        Piece("Point", "Point", obstacle.transform, 0);
        Engine.Prefab(obstacle);
        GameObject.Instantiate(terrain, new Vector3(0, 0, 0), new Quaternion(0, 0, 0, 0)).name = "Terrain";
        GameObject.Instantiate(terrain1, new Vector3(16.57f, 0, 0), new Quaternion(0, 0, 0, 0)).name = "Terrain (1)";
        GameObject.Instantiate(obstacle, new Vector3(9, 2.5f, 0), new Quaternion(0, 0, 0, 0)).name = "Obstacle";

        BirdControll birdControll = Bird.AddComponent<BirdControll>();
        birdControll.animatorBird = Bird.AddComponent<Animator>();
        birdControll.MenuManager = Menu;
        PointManager = Bird.AddComponent<PointManager>();
        PointManager.PointText = Menu.GUIT[2];
        ObstacleMenager = Bird.AddComponent<ObstacleMenager>();
        ObstacleMenager.Record = Menu.GUIT[3];
        ObstacleMenager.MenuManager = Menu;
        ObstacleMenager.PointManager = PointManager;
        ObstacleMenager.Statistics = Statistics;
        ObstacleMenager.GUIG = new List<Graphic> { Ui<Image>("Hit Flash", Canvas) };
        ObstacleMenager.GUIG[0].color = new Color(1, 1, 1, 0);
        ObstacleMenager.GameObjectReload = new List<GameObject> { terrain, terrain1, obstacle, Bird, Camera };
        GenerateTeren = Bird.AddComponent<GenerateTeren>();
        GenerateTeren.Terrain = terrain1;
        GenerateTeren.Obstacle = obstacle;

        Rocket = new GameObject("Rocket").AddComponent<RocketControll>();
        Rocket.transform.position = new Vector3(8, 3, 0);
        Rocket.LookAtPlayer = new GameObject("Rocket Aim").transform;
        Rocket.LookAtPlayer.position = Rocket.transform.position;

        Spin = new GameObject("Star").AddComponent<RandomSpin>();
        Spin.minAngularVelocity = 30;
        Spin.maxAngularVelocity = 90;

        AdColonySettings = new GameObject("AdColony").AddComponent<AdColonySettings>();
        AdColonySettings.version = "1.0";
        AdColonySettings.Android_appId = "app-example";
        AdColonySettings.Android_zoneId1 = "zone-rewarded";
        AdColonySettings.gifs = true;
    }

    static T Ui<T>(string name, Transform parent) where T : Component, new()
    {
        T component = new GameObject(name).AddComponent<T>();
        component.transform.parent = parent;
        return component;
    }

    /// <summary>The list GUIR of a panel: the canvas, the window, its frame, and what shows only while open.</summary>
    List<RectTransform> Window(string name)
    {
        RectTransform window = Ui<RectTransform>(name, Canvas);
        RectTransform frame = Ui<RectTransform>(name + " Frame", window);
        frame.sizeDelta = new Vector2(800, 600);
        return new List<RectTransform> { Canvas, window, frame, Ui<RectTransform>(name + " Open", window) };
    }

    List<Graphic> Shade(string name) => new List<Graphic> { Ui<Image>(name + " Shade", Canvas) };

    static GameObject Piece(string name, string tag, Transform parent, float y)
    {
        GameObject piece = new GameObject(name) { tag = tag };
        piece.transform.parent = parent;
        piece.transform.localPosition = new Vector3(0, y, 0);
        piece.AddComponent<PolygonCollider2D>();
        return piece;
    }

    public void Wait(float seconds)
    {
        for (int frame = 0; frame < Math.Round(seconds / FrameSeconds); frame++) Engine.Frame(FrameSeconds);
    }

    /// <summary>Taps the panel's button of that name, as a Unity button calls its target; false for no such panel.</summary>
    public bool Tap(string panel, string button)
    {
        if (!Panels.TryGetValue(panel, out MonoBehaviour script)) return false;
        script.GetType().GetMethod(button).Invoke(script, null);
        return true;
    }

    public bool IsOpen(MonoBehaviour panel) => (bool)panel.GetType().GetField("animWindowOn").GetValue(panel);

    /// <summary>The bird enters the nearest Point ahead of it; false where there is none.</summary>
    public bool Point() => Enter("Point", g => true);

    /// <summary>The bird enters the UpObstacle of the nearest obstacle ahead whose collider is on.</summary>
    public bool Hit() => Enter("KillObstacle", g => g.name == "UpObstacle" && g.GetComponent<Collider2D>().enabled);

    bool Enter(string tag, Func<GameObject, bool> fits)
    {
        float x = Bird.transform.position.x;
        GameObject next = GameObject.FindGameObjectsWithTag(tag).Where(g => g.transform.position.x >= x && fits(g))
            .OrderBy(g => g.transform.position.x).FirstOrDefault();
        if (next == null) return false;
        Bird.SendMessage("OnTriggerEnter2D", next.GetComponent<Collider2D>());
        return true;
    }

    /// <summary>One line of what the screen shows.</summary>
    public string Screen()
    {
        string open = string.Join(",", Panels.Where(p => IsOpen(p.Value)).Select(p => p.Key));
        return $"score {PointManager.PointText.text} | record {ObstacleMenager.Record.text} | stars {PlayerPrefs.GetInt("Stars")}"
            + $" | hearts {Statistics.HeartCount} | rounds {PlayerPrefs.GetInt("NumberRound")}"
            + $" | loading {(LoadingCover.gameObject.activeSelf ? "up" : "gone")} | open {(open == "" ? "-" : open)}"
            + $" | volume {PlayerPrefs.GetInt("Volume")} ({Options.GUII[0].sprite?.name ?? "-"})"
            + $" | ad button {(Menu.GUITra[4].gameObject.activeInHierarchy ? "shown" : "hidden")}"
            + $" | bird x {Bird.transform.position.x:0.00} | camera x {Camera.transform.position.x:0.00}"
            + $" | rocket {Rocket.transform.rotation.eulerAngles.z:0.0}";
    }
}
