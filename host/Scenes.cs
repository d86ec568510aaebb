// The build list, each scene made in code with the objects, names, tags and wiring that the
// scripts look up, as the engine would load them from the game's scene files.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Scenes
{
    /// <summary>The camera through which the current scene's buttons are seen and tapped.</summary>
    public static Camera ui;

    /// <summary>
    /// The current level's bomb launcher. Level sets it before its first BombHandler call reads it,
    /// so each handler gets this level's launcher and not the last one's.
    /// </summary>
    static GameObject launcher;

    public static void Register()
    {
        // Registration order is the build index: MenuScene 0, LevelsScene 1, then level n at n +
        // 1. Program's LoadLevel(0) opens the menu, and level 10 is index 11.
        Add("MenuScene", Menu);
        Add("LevelsScene", Levels);
        for (int n = 1; n <= 10; n++)
        {
            // The lambda needs its own copy. The for loop's n is one variable shared by every
            // pass, so capturing n would build level 11 for every entry.
            int level = n;
            // Level 1 is named without a space and the others with one. LoadLevel by name ignores
            // case but not spacing.
            Add(n == 1 ? "Level1" : "Level " + n, () => Level(level));
        }
    }

    /// <summary>
    /// Loading prints the scene's name, then builds it. Engine.Frame calls build only after
    /// clearing the previous scene's objects, so every GameObject made here lands in the new scene.
    /// </summary>
    static void Add(string name, Action build) => Engine.scenes.Add((name, () =>
    {
        Console.WriteLine("scene " + name);
        build();
    }));

    static Vector3 V(float x, float y, float z) => new Vector3(x, y, z);
    static AnimationClip Clip(string name) => new AnimationClip { name = name };

    /// <summary>
    /// The parent is set before localPosition, so at is relative to the parent. The GameObject
    /// constructor has already added the object to the current scene.
    /// </summary>
    static GameObject Make(string name, Vector3 at, Transform parent = null, string tag = "Untagged")
    {
        var go = new GameObject(name) { tag = tag };
        go.transform.parent = parent;
        go.transform.localPosition = at;
        return go;
    }

    static GameObject Box(GameObject go, float x, float y, float z)
    {
        go.AddComponent<BoxCollider>().size = V(x, y, z);
        return go;
    }

    /// <summary>A tinted sprite with a collider, 10 units in front of the scene's camera.</summary>
    static GameObject Button(string name, float x, float y, Transform parent = null)
    {
        // A tap reaches it like this. For more at (2, 0, 10), Program.Press sets the pointer to
        // its offset from ui, (2, 0). The ray from (2, 0, 0) down +z then meets the box at
        // distance 9.5.
        var button = Box(Make(name, V(x, y, 10), parent), 1, 1, 1);
        button.AddComponent<SpriteRenderer>();
        return button;
    }

    static void Menu()
    {
        // This camera is untagged, so Camera.main finds none in the menu. ManuSceneScript gets it
        // through cam.
        ui = Make("cam", V(0, 0, 0)).AddComponent<Camera>();
        Button("play", 0, 0);
        Button("more", 2, 0);
        Button("rate", 4, 0);
        Make("ManuSceneScript", V(0, 0, 0)).AddComponent<ManuSceneScript>().cam = ui;
    }

    static void Levels()
    {
        ui = Make("Main Camera", V(0, 0, 0), tag: "MainCamera").AddComponent<Camera>();
        var select = Make("LevelsScript1", V(0, 0, 0)).AddComponent<LevelsScript1>();
        Make("bg", V(0, 0, 20), select.transform).AddComponent<SpriteRenderer>();
        Make("loading", V(0, 0, 20), select.transform).SetActive(false);
        // Buttons named 1 to 10 sit at x 2 to 20, and levels[i] is the button named i + 1.
        select.levels = Enumerable.Range(1, 10).Select(n => Button(n.ToString(), 2 * n, 0)).ToArray();
        foreach (GameObject level in select.levels)
        {
            // Every level button starts grey with its collider off, so Physics.Raycast skips it
            // until something enables the collider.
            level.GetComponent<SpriteRenderer>().color = Color.gray;
            level.GetComponent<BoxCollider>().enabled = false;
        }
        Button("back", 0, -2);
    }

    static GameObject Panel(Transform hud, float row, string name, params string[] buttons)
    {
        // The buttons sit at x 0, 2 and 4 inside the panel. pausepanel and failedpanel both hold
        // restart and menu, but each panel starts inactive. So GameObject.Find and raycasts reach
        // only the buttons of panels that are shown.
        var panel = Make(name, V(0, row, 0), hud);
        for (int i = 0; i < buttons.Length; i++) Button(buttons[i], 2 * i, 0, panel.transform);
        panel.SetActive(false);
        return panel;
    }

    /// <summary>An animal facing the player (down -z), with a box, an Animation and a Renderer.</summary>
    static GameObject Animal(string name, float x, float z)
    {
        // At y 1 the 2-unit box spans y 0 to 2 and rests on the Terrain's top at y 0. It does not
        // overlap, since Engine treats touching faces as apart. The 180-degree turn makes the
        // animal's forward -z, while its box stays axis-aligned.
        var animal = Box(Make(name, V(x, 1, z)), 1.5f, 2, 3);
        animal.transform.localRotation = Quaternion.Euler(0, 180, 0);
        animal.AddComponent<Animation>();
        animal.AddComponent<Renderer>();
        return animal;
    }

    /// <summary>Walks down its lane to a target 20 units ahead.</summary>
    static EnemyAI Walker(GameObject animal)
    {
        var ai = animal.AddComponent<EnemyAI>();
        ai.walk = Clip("walk");
        ai.run = Clip("run");
        ai.gethit = Clip("getHit");
        ai.idle = Clip("idle");
        // target2 is unparented and 20 units toward the player, so an animal at (4, 1, 30) gets
        // (4, 1, 10).
        ai.target2 = Make(animal.name + " target2", animal.transform.position - V(0, 0, 20)).transform;
        ai.moveSpeed = 5;
        ai.rotationSpeed = 5;
        ai.maxdistance = 3;
        return ai;
    }

    /// <summary>A heart 2 units in front of its animal, in the way of a bullet down that lane.</summary>
    static GameObject Heart(string name, GameObject animal, string tag) =>
        Box(Make(name, V(0, 0, 2), animal.transform, tag), 0.6f, 0.6f, 0.6f);

    /// <summary>The bomb handlers share these field names; the one of the level gets totalbamb above 0.</summary>
    static void BombHandler(MonoBehaviour handler, int totalbamb)
    {
        // Each value is set only where the handler's type has a public field of that name. A
        // handler lacking one, such as walk, keeps its own value.
        var values = new (string, object)[] { ("bombb", launcher), ("totalbamb", totalbamb), ("uicam", ui), ("idle", Clip("idle")), ("walk", Clip("walk")), ("die", Clip("die")) };
        foreach (var (field, value) in values) handler.GetType().GetField(field)?.SetValue(handler, value);
    }

    /// <summary>
    /// The player stands at x 0 and fires down +z; each Left or Right tap moves one 4-unit lane.
    /// Levels 6 to 10 repeat 1 to 5, but level 8's bombs are deer2's where level 3's are deer1's.
    /// </summary>
    static void Level(int n)
    {
        // Maps levels 1 to 10 onto kinds 1 to 5. For level 8: (7 % 5) + 1 = 3.
        int kind = (n - 1) % 5 + 1;

        // The HUD sits far above the field, so rays through uicam meet only its buttons.
        var hud = Make("HUD", V(0, 1000, 0));
        // uicam and HUD share (0, 1000, 0), so a HUD button's offset from uicam is its local
        // position. For example, fire (index 5) is at (10, 1000, 10) and is tapped with the
        // pointer at (10, 0).
        ui = Make("uicam", V(0, 1000, 0)).AddComponent<Camera>();
        string[] buttons = { "BombRelease", "pause", "Reload", "Thermal", "zoom", "fire", "gunchange", "Left", "Right" };
        for (int i = 0; i < buttons.Length; i++) Button(buttons[i], 2 * i, 0, hud.transform);
        var states = hud.AddComponent<GAMEStates>();
        // The panels sit 2, 4 and 6 above the button row. pausepanel's restart is at (0, 1002,
        // 10), which gives a tap pointer of (0, 2).
        states.pausepanel = Panel(hud.transform, 2, "pausepanel", "resume", "restart", "menu");
        states.failedpanel = Panel(hud.transform, 4, "failedpanel", "restart", "menu", "back");
        states.completepanel = Panel(hud.transform, 6, "completepanel", "next", "menu", "rate");
        // Kind 3 builds both deer1 and deer2 with kill-counting handlers, so it needs two kills.
        states.killcount = kind == 3 ? 2 : 1;
        // Completing level n opens select index n, the button named n + 1. Level 10 passes 10,
        // which GAMEStates never stores because it is not below levelcount.
        states.nextlevel = n;
        var timer = hud.AddComponent<timerscript>();
        timer.timetext = hud.AddComponent<TextMesh>();
        timer.time = 120;
        var buttonsRaycasting = hud.AddComponent<ButtonsRaycasting>();
        buttonsRaycasting.uicam = ui;
        buttonsRaycasting.idle = Clip("idle");
        buttonsRaycasting.walk = Clip("walk");

        // The box is 400 by 1 by 400, centred at y -0.5. Its top is the ground at y 0, and it
        // spans x -200 to 200 and z -100 to 300. It has no Rigidbody, so it collides only with
        // moving bodies.
        var terrain = Box(Make("Terrain", V(0, -0.5f, 100)), 400, 1, 400);
        terrain.AddComponent<Renderer>();
        // A marker found by tag. It has no collider, so neither rays nor collisions meet it.
        Make("ReachedPoint", V(60, 1, 60), tag: "ReachedPoint");

        var player = Make("Player", V(0, 1, 0), tag: "Player");
        var move = player.AddComponent<playermov>();
        move.speed = 100;
        move.uicam = ui;
        player.AddComponent<FPSInputController>();
        var view = Make("camera", V(0, 0.5f, 0), player.transform).AddComponent<Camera>();

        // Turned 90 degrees about x, the launcher's forward points straight down. It sits 10 units
        // above lane x -8 at z 20.
        launcher = Make("bomb", V(-8, 10, 20));
        launcher.transform.localRotation = Quaternion.Euler(90, 0, 0);
        launcher.AddComponent<AudioSource>();
        var bomb = launcher.AddComponent<bomb>();
        bomb.fire = new AudioClip { name = "fire" };
        // KeepOut removes the projectile and blast from the scene, so they are neither simulated
        // nor found. Instantiating bomb.bullet copies the projectile, and the clone's
        // Oncollissionbullet still refers to this blast.
        var projectile = Box(Make("projectile", V(0, 0, 0)), 0.5f, 0.5f, 0.5f);
        bomb.bullet = projectile.AddComponent<Rigidbody>();
        var blast = Make("blast", V(0, 0, 0));
        projectile.AddComponent<Oncollissionbullet>().blast = blast;
        Engine.KeepOut(projectile);
        Engine.KeepOut(blast);

        // The hearts are made unparented at y -50. Each used heart moves under the animal whose
        // counter it feeds: Heart1 to BEAR, Heart2 to deer1, Heart3 to deer2. Unused hearts stay
        // below the field.
        var hearts = new[] { "Heart1", "Heart2", "Heart3" }.Select(name => Box(Make(name, V(0, -50, 0), tag: "Heart"), 0.6f, 0.6f, 0.6f)).ToArray();
        var animals = new List<GameObject>();
        // Of the animals, only oncllisn1, oncllisn2 and oncllisnbear count kills: each level but
        // the bear's has deer1, so that it can be completed.
        if (kind != 5)
        {
            var deer1 = Animal("deer1", 0, 30);
            Walker(deer1);
            BombHandler(deer1.AddComponent<oncllisn1>(), n == 3 ? 3 : 0);
            hearts[1].transform.parent = deer1.transform;
            animals.Add(deer1);
        }
        if (kind == 1)
        {
            var deer = Animal("deer", 4, 30);
            Walker(deer);
            BombHandler(deer.AddComponent<oncllisn>(), 3);
            deer.AddComponent<ggg>().die = Clip("die");
            // This heart is Untagged, so AS_Bullet never counts it.
            var heart = Heart("heart", deer, "Untagged").AddComponent<NewBehaviourScript>();
            heart.die = Clip("die");
            heart.animteobj = deer;
            animals.Add(deer);
        }
        if (kind == 2)
        {
            var deer = Animal("deer", 4, 30);
            var ai = deer.AddComponent<EnemyAILevel2>();
            ai.run = Clip("run");
            ai.moveSpeed = 5;
            ai.rotationSpeed = 5;
            ai.maxdistance = 3;
            BombHandler(deer.AddComponent<oncllisnL2>(), 3);
            animals.Add(deer);
        }
        if (kind == 3)
        {
            var deer2 = Animal("deer2", 4, 30);
            Walker(deer2);
            BombHandler(deer2.AddComponent<oncllisn2>(), n == 8 ? 3 : 0);
            var doe = Animal("doe", -4, 30);
            Walker(doe);
            // The doe's heart is tagged HeartDear, not Heart, so AS_Bullet skips it too.
            Heart("heart", doe, "HeartDear");
            hearts[2].transform.parent = deer2.transform;
            animals.AddRange(new[] { deer2, doe });
        }
        if (kind == 4)
        {
            var deer = Animal("deer", 4, 30);
            Walker(deer);
            BombHandler(deer.AddComponent<oncllisn1>(), 0);
            // In kind 4, ButtonsRaycasting holds the 3 bombs, and the deer's own handler gets
            // none.
            buttonsRaycasting.animal = deer;
            buttonsRaycasting.bombb = launcher;
            buttonsRaycasting.totalbamb = 3;
            // The enemy is a prefab kept out of the scene and handed to the spawner at its spot.
            // Its target2 at (-30, 1, 40) is unparented, so it stays in the scene.
            var enemy = Animal("enemy", -30, 60);
            Walker(enemy);
            Engine.KeepOut(enemy);
            Make("spawner", V(-30, 1, 60)).AddComponent<instantiate>().enemyins = enemy;
            Make("mover", V(20, 0, 40)).AddComponent<ExampleClass>();
            // The two bond boxes stand 10 units before and after mover along z, in lane x 20.
            Box(Make("bond", V(20, 1, 30)), 4, 4, 1);
            Box(Make("bond", V(20, 1, 50)), 4, 4, 1);
            var mover1 = Make("mover1", V(30, 0, 40));
            // mover1 faces -z, toward the wall tagged bond 20 units ahead.
            mover1.transform.localRotation = Quaternion.Euler(0, 180, 0);
            mover1.AddComponent<ExampleClass1>();
            // Because mover1 has an Animator, Engine sends OnAnimatorMove to each of its scripts
            // every frame. speed starts at 2.
            mover1.AddComponent<Animator>().SetFloat("speed", 2);
            Box(Make("wall", V(30, 1, 20), tag: "bond"), 4, 4, 1);
            animals.Add(deer);
        }
        if (kind == 5)
        {
            var bear = Animal("BEAR", 0, 30);
            // The Rigidbody is non-kinematic with zero velocity. The bear stays put, but it counts
            // as moving, so Engine tests its box against every other box each frame.
            bear.AddComponent<Rigidbody>();
            var ai = bear.AddComponent<bearAIL5>();
            ai.idle = Clip("idle");
            ai.run = Clip("run");
            ai.gethit = Clip("getHit");
            ai.bloodscreen = Make("bloodscreen", V(0, 0, 5), hud.transform);
            ai.bloodscreen.AddComponent<SpriteRenderer>().color = Color.red;
            ai.bloodscreen.SetActive(false);
            ai.states = states;
            ai.moveSpeed = 5;
            ai.rotationSpeed = 5;
            ai.maxdistance = 3;
            BombHandler(bear.AddComponent<oncllisnbear>(), 3);
            hearts[0].transform.parent = bear.transform;
            animals.Add(bear);
        }
        foreach (var heart in hearts)
        {
            // A parented heart goes 2 units in front of its animal. Under the 180-degree turn,
            // local z 2 of an animal at z 30 is world z 28. The heart's box (27.7 to 28.3)
            // therefore lies ahead of the animal's box (28.5 to 31.5). All hearts start inactive.
            if (heart.transform.parent != null) heart.transform.localPosition = V(0, 0, 2);
            heart.SetActive(false);
        }

        // The bullet prefab. Each shot copies it with all three of its scripts.
        var bullet = Box(Make("Bullet", V(0, 0, 0), tag: "Bullet"), 0.2f, 0.2f, 0.2f);
        var body = bullet.AddComponent<Rigidbody>();
        bullet.AddComponent<AS_Bullet>();
        bullet.AddComponent<faildmissiononcollide>().states = states;
        bullet.AddComponent<test>();
        Engine.KeepOut(bullet);

        var cammove = Make("cammove", V(0, 0, 5), hud.transform);
        // The tween is disabled and its object inactive, so nothing scales until both are turned
        // on. Once running, it takes localScale from 1 to 2 over 2 seconds.
        var tween = cammove.AddComponent<TweenScale>();
        tween.to = V(2, 2, 2);
        tween.duration = 2;
        tween.enabled = false;
        var campos = cammove.AddComponent<camopos>();
        cammove.AddComponent<NewBehaviourScript1>();
        cammove.SetActive(false);
        var blindscreen = Make("blindscreen", V(0, 0, 5), hud.transform);
        blindscreen.AddComponent<SpriteRenderer>();
        blindscreen.SetActive(false);

        // The thermal view tints the animals, and the Terrain where a level has fewer than three.
        var bodies = animals.Concat(Enumerable.Repeat(terrain, 3)).Select(a => a.transform).ToArray();
        var handle = Make("GunHanddle", V(0, 0, 0)).AddComponent<GunHanddle>();
        handle.cam = view;
        handle.guns = new[] { "gun1", "gun2" }.Select(name =>
        {
            // Each gun sits 1 unit ahead of the Player, at (0, 1, 1), and fires along the
            // unrotated Player's +z.
            var gun = Make(name, V(0, 0, 1), player.transform);
            var shooter = gun.AddComponent<Gun>();
            // Both guns share the bullet prefab's Rigidbody. At speed 50 a shot moves 50 × 0.02 =
            // 1 unit per frame at a time scale of 1.
            shooter.bullet = body;
            shooter.speed = 50;
            var control = gun.AddComponent<gunc>();
            control.uicam = ui;
            control.campos = campos;
            control.cammove = cammove;
            control.blindscreen = blindscreen;
            control.Heart1 = hearts[0];
            control.Heart2 = hearts[1];
            control.Heart3 = hearts[2];
            control.changetxcher1 = bodies[0];
            control.changetxcher2 = bodies[1];
            control.changetxcher3 = bodies[2];
            return shooter;
        }).ToArray();
        // GunHanddle.current starts at 0, so gun1 is active and gun2 waits inactive.
        handle.guns[1].gameObject.SetActive(false);
        // Program.Tap finds this object by name to call switchgun after a tap on fire, zoom or
        // gunchange.
        Make("switchgun", V(0, 0, 0)).AddComponent<switchgun>().gunHanddle = handle;
    }
}
