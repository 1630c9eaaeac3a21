// The host's part, in place of the engine's scenes and prefabs: each scene's objects and each
// prefab that the scripts load, with every field that a script uses wired to its own named object.
// Art that no script drives stays a blank placeholder.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Prefabs are registered first and do not wait for a scene load. The scene entries are
    /// builders stored for Engine.Load to run later, keyed by the exact names that Load and
    /// SceneManager look up, so case matters, as in "Bag".
    /// </summary>
    public static void Register()
    {
        Prefabs();
        // The icon scene holds nothing but its IconControl behaviour, with no camera.
        Engine.Scenes["icon"] = () => Obj("IconControl").AddComponent<IconControl>();
        Engine.Scenes["index"] = Index;
        Engine.Scenes["playing"] = Playing;
        Engine.Scenes["teacher"] = Teacher;
        Engine.Scenes["Bag"] = Bag;
        Engine.Scenes["egg"] = Egg;
    }

    /// <summary>
    /// Every object of the game is made here. Inside Engine.Load, waking is held back until the
    /// builder ends, so fields wired after AddComponent are already set when Awake runs. Called
    /// from a prefab builder, the object becomes a template, so a prefab's children stay out of the
    /// scene as well.
    /// </summary>
    static GameObject Obj(string name, bool active = true, GameObject parent = null)
    {
        GameObject go = new GameObject(name);
        // The parent is set before anything else, so a localPosition the caller sets afterwards is
        // relative to it, and an inactive parent hides this object whatever its own state.
        if (parent != null) go.transform.parent = parent.transform;
        go.SetActive(active);
        return go;
    }

    static Text Label(string name, GameObject parent = null) => Obj(name, true, parent).AddComponent<Text>();

    static AudioSource Sound(string name) => Obj(name).AddComponent<AudioSource>();

    /// <summary>
    /// Camera.main looks for an active object tagged MainCamera that carries a Camera, so both the
    /// tag and the component are needed here.
    /// </summary>
    static GameObject MainCamera()
    {
        GameObject camera = Obj("Main Camera");
        camera.tag = "MainCamera";
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<Camera>();
        return camera;
    }

    static void Index()
    {
        MainCamera();
        IndexControl index = Obj("IndexControl").AddComponent<IndexControl>();
        index.ScoreText = Label("ScoreText");
        index.MoneyText = Label("MoneyText");
        // Loading starts inactive, so GameObject.Find cannot see it until a script switches it on
        // through this field.
        index.load = Obj("Loading", false);
        Obj("ScenesContorol").AddComponent<ScenesContorol>();
        Obj("IndexCloud1").AddComponent<IndexCloud>();
        Obj("IndexCloud2").AddComponent<IndexCloud>();
    }

    static void Playing()
    {
        CameraControl control = MainCamera().AddComponent<CameraControl>();
        control.MoneyText = Label("MoneyText");
        control.ScoreText = Label("ScoreText");
        control.EagleMusic = Sound("EagleMusic");
        control.GameOverT = Obj("GameOverT", false);
        // The title is created active but sits under the inactive GameOverT, so it stays hidden
        // until GameOverT is activated.
        control.GameOverTitle = Label("GameOverTitle", control.GameOverT).gameObject;
        control.NewPoint = Obj("NewPoint", false);
        control.NextButton = Obj("NextButton", false);
        control.RestartButton = Obj("RestartButton", false);
        // The stop button starts active. The same object is handed to StopGame below, and Teacher
        // finds it by this name, which only works while it is active.
        control.GameStopButton = Obj("StopButton");
        control.SeeAds = Obj("SeeAds", false);
        control.SeeAds1 = Obj("SeeAds1", false);
        control.SeeAds1.AddComponent<RangeAds>().mtext = Label("SeeAds1Text", control.SeeAds1);

        // These sounds get no field, so scripts can reach them only by name.
        foreach (string sound in new[] { "DeadMusic", "CandyMusic", "UpMoney", "LoseMoney" }) Sound(sound);
        GameObject floor = Obj("floor");
        floor.tag = "floor";
        // At y -5.2, a 60 by 1 box covers x from -30 to 30 and y from -5.7 to -4.7. Because the
        // floor is not a trigger, it only meets colliders that are triggers.
        floor.transform.position = new Vector3(0, -5.2f, 0);
        floor.AddComponent<Collider2D>().size = new Vector2(60, 1);
        Obj("Cloud1").AddComponent<CloudControl>();
        Obj("Cloud2").AddComponent<CloudControl>();

        GameObject hydrant = Obj("Firehy");
        // The spray is a child of the hydrant, so its world position is the hydrant's position
        // plus (0, 1.5, 0), and it moves with the hydrant. It starts inactive.
        GameObject spray = Obj("Pwatter", false, hydrant);
        spray.transform.localPosition = new Vector3(0, 1.5f, 0);
        Collider2D sprayBox = spray.AddComponent<Collider2D>();
        sprayBox.isTrigger = true;
        // With scale 1, a 1 by 3 box centred 1.5 above the hydrant reaches from the hydrant's own
        // height to 3 units above it.
        sprayBox.size = new Vector2(1, 3);
        GameObject water = Obj("waterback", false);
        water.transform.position = new Vector3(0, 8.6f, 0);
        water.AddComponent<waterback>();
        // The water object is wired into the spray, and the spray into the hydrant. Both links are
        // set while waking is held back, so they are in place before either behaviour's Awake.
        spray.AddComponent<Pwatter>().waterback = water;
        hydrant.AddComponent<Firehy>().Pwatter = spray;

        StopGame stop = Obj("StopGame").AddComponent<StopGame>();
        stop.zhauo = Obj("Mask", false);
        stop.backmusic = Sound("BackMusic");
        stop.stop_button = control.GameStopButton;
        stop.stop_startbutton = Obj("StartButton", false);
        stop.home_button = Obj("HomeButton", false);
        Obj("ScenesContorol").AddComponent<ScenesContorol>();
        // The ad objects are shared with CameraControl, so both scripts act on the same two
        // objects.
        Obj("GoAds").AddComponent<GoAds>().seeads = control.SeeAds;
        Obj("GoAds1").AddComponent<GoAds1>().seeads1 = control.SeeAds1;
    }

    static void Teacher()
    {
        // The tutorial scene is the whole playing scene plus the tutorial objects below.
        Playing();
        TeacherControl teacher = Obj("TeacherControl").AddComponent<TeacherControl>();
        teacher.button = Sound("TeacherButton");
        teacher.zhauo = Obj("TeacherMask");
        // Found by name rather than taken from a field. The StopButton made by Playing is active,
        // so Find returns it.
        teacher.stopbutton = GameObject.Find("StopButton");
        teacher.text = Obj("TeacherText");
        teacher.TText = teacher.text.AddComponent<Text>();
        teacher.touchtext = Obj("TouchText");
        // These tutorial pieces all start inactive, so Find cannot see them until a script shows
        // them.
        teacher.p1 = Obj("p1", false);
        teacher.p2 = Obj("p2", false);
        teacher.g1 = Obj("g1", false);
        teacher.g2 = Obj("g2", false);
        teacher.g3 = Obj("g3", false);
        teacher.g4 = Obj("g4", false);
        teacher.w1 = Obj("w1", false);
        teacher.m1 = Obj("m1", false);
        teacher.m2 = Obj("m2", false);
        teacher.c1 = Obj("c1", false);
        teacher.eg = Obj("eg", false);
        teacher.freeegg = Obj("FreeEgg", false);
        teacher.freeegg.AddComponent<FreeEgg>();
    }

    static void Bag()
    {
        BagControl bag = Obj("BagControl").AddComponent<BagControl>();
        bag.Mymoney = Label("Mymoney");
        GameObject window = Obj("SelectWindows");
        // The SelectWindows and Select behaviours share one object. The snake image and both
        // labels are children of it, while Canvas is a separate root object.
        window.AddComponent<SelectWindows>().canvs = Obj("Canvas");
        window.AddComponent<Select>();
        bag.snakeimg = Obj("SnakeImage", true, window).AddComponent<Image>();
        bag.SName = Label("SName", window);
        bag.SIntro = Label("SIntro", window);
        Obj("Buy").AddComponent<Buy>().Buytext = Label("Buytext");
        Obj("ScenesContorol").AddComponent<ScenesContorol>();
    }

    static void Egg()
    {
        Obj("EggControl").AddComponent<EggControl>();
        GameObject boom = Obj("EggBoom");
        EggBoom egg = boom.AddComponent<EggBoom>();
        // The happy sound is an AudioSource on the EggBoom object itself, not a separate object.
        egg.happy = boom.AddComponent<AudioSource>();
        // Image and name start inactive, and each field pair holds both the object and its
        // component.
        egg.img = Obj("SnakeImage", false);
        egg.SnakeImage = egg.img.AddComponent<Image>();
        egg.sname = Obj("SnakeName", false);
        egg.SnakeName = egg.sname.AddComponent<Text>();
        egg.GoBagButton = Obj("GoBagButton", false);
        GameObject music = Obj("EggboomMusic");
        music.AddComponent<AudioSource>();
        // The music object carries its own AudioSource, while the eggdown sound is a separate root
        // object.
        music.AddComponent<EggboomMusic>().eggdown = Sound("eggdown");
        Obj("ScenesContorol").AddComponent<ScenesContorol>();
    }

    static void Prefabs()
    {
        // Each snake name gets two prefabs: the playing snake under Snake/ and the bag display
        // under Snake/BagShow/. Engine.Prefab runs each builder at once, so every lambda sees its
        // own name.
        foreach (string snake in BagControl.SnakeName)
        {
            Engine.Prefab("Snake/" + snake, go => Snake(go, snake));
            Engine.Prefab("Snake/BagShow/" + snake, go =>
            {
                go.AddComponent<OpenSelectWindows>();
                go.AddComponent<Collider2D>();
            });
        }
        Engine.Prefab("Snake/Index/Small", go => go.AddComponent<SmallIndex>());
        Engine.Prefab("Dead/Small", go => go.AddComponent<SmallDead>());
        // Nine prefabs, GarbageEmpty/1 to GarbageEmpty/9, are built the same way. Each is named
        // after the last part of its path, "1" to "9".
        for (int i = 1; i <= 9; i++) Engine.Prefab("GarbageEmpty/" + i, go => Trigger<Garbage>(go, "garbage"));
        Engine.Prefab("GarbageEmpty/Boom", go => go.AddComponent<Boom>());
        Engine.Prefab("Wood/Wood", go => Trigger<Wood>(go, "garbage"));
        Engine.Prefab("Wood/Onwood", go =>
        {
            go.tag = "Onwood";
            go.AddComponent<Onwood>();
            go.AddComponent<Collider2D>();
        });
        Engine.Prefab("Others/Money", go => Trigger<Money>(go, "money"));
        Engine.Prefab("Others/RandomMoney", go => Trigger<RandomMoney>(go, "money"));
        Engine.Prefab("Others/Candy", go => Trigger<Candy>(go, "candy"));
        // These are tagged "Untagged", the default tag, yet still get a trigger box.
        Engine.Prefab("Others/Jfire", go => Trigger<Jfire>(go, "Untagged"));
        Engine.Prefab("Others/BMusic1", go => Trigger<MusicS>(go, "Untagged"));
        Engine.Prefab("Others/BMusic2", go => Trigger<MusicS>(go, "Untagged"));
        // Four popup prefabs share one behaviour and differ only in their names.
        foreach (string popup in new[] { "U_M", "L_M", "U_P20", "U_P50" })
            Engine.Prefab("Others/" + popup, go => go.AddComponent<UPLoseMoneyImage>());
        Engine.Prefab("Eagle/Eagle", go => go.AddComponent<EagleControl>());
        Engine.Prefab("Eagle/Stool", go => Trigger<Stool>(go, "garbage"));
        Engine.Prefab("Firehy/Watter", go => go.AddComponent<watter>());
        Engine.Prefab("Music/IndexMusic", go =>
        {
            go.AddComponent<AudioSource>();
            go.AddComponent<IndexMusic>();
        });
        Engine.Prefab("Music/ButtonMusic", go =>
        {
            go.AddComponent<AudioSource>();
            go.AddComponent<ButtonMusic>();
        });
        Engine.Prefab("Music/CandyMusic", go =>
        {
            go.AddComponent<AudioSource>();
            // The clip passed to MusicDestroy has a length of 1 second.
            go.AddComponent<MusicDestroy>().sound = new AudioClip(1);
        });
    }

    /// <summary>
    /// Each trigger prefab gets a tag, one behaviour and a trigger box of the default size 1 by 1.
    /// Since the object is a template, none of this wakes.
    /// </summary>
    static void Trigger<T>(GameObject go, string tag) where T : MonoBehaviour, new()
    {
        go.tag = tag;
        go.AddComponent<T>();
        go.AddComponent<Collider2D>().isTrigger = true;
    }

    /// <summary>
    /// Every snake is tagged "snake" and carries SnakeControl, an Animator and a non-trigger
    /// collider. The name then picks at most one power, and names not listed get none.
    /// </summary>
    static void Snake(GameObject go, string snake)
    {
        go.tag = "snake";
        go.AddComponent<SnakeControl>();
        go.AddComponent<Animator>();
        go.AddComponent<PolygonCollider2D>();
        switch (snake)
        {
            case "Fat": go.AddComponent<FatPower>(); break;
            case "Ghost": go.AddComponent<GhostControl>(); break;
            case "Small": go.AddComponent<SmallPower>(); break;
            case "Music": go.AddComponent<MusicPower>(); break;
            case "Flash":
                go.AddComponent<FlashPower>();
                // BodyFlash is an active child of the Flash snake, placed at the snake's position.
                Obj("BodyFlash", true, go);
                HpBar<HP>(go);
                break;
            case "Giant":
                go.AddComponent<GiantPower>();
                HpBar<HP_G>(go);
                break;
            case "Jack":
                go.AddComponent<JackPower>();
                HpBar<HP_J>(go);
                break;
        }
    }

    static void HpBar<T>(GameObject snake) where T : Component, new()
    {
        // The canvas is a child placed 1 unit above the snake. Its "bar" child carries the HP type
        // T, so Flash, Giant and Jack each get their own bar type under HpCanvas/bar.
        GameObject canvas = Obj("HpCanvas", true, snake);
        canvas.transform.localPosition = new Vector3(0, 1, 0);
        Obj("bar", true, canvas).AddComponent<T>();
    }
}
