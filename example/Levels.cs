using UnityEngine;

/// <summary>
/// Builds each level's objects, as the engine's scenes would (the scenes aren't written): every
/// object the scripts find, by the name they use, with blank placeholder sprites, the components
/// they use, buttons wired to their handlers, and start positions from which each step is reached
/// by the player's own steps.
/// </summary>
public static class Levels
{
    static tk2dSpriteCollectionData sprites;

    public static void Build(int level)
    {
        sprites = new tk2dSpriteCollectionData();
        switch (level)
        {
            case 0: Splash(); break;
            case 1: MainMenu(); break;
            case 2: CharacterChoice(); break;
            case 3: Cutting(); break;
            case 4: Tray(); break;
            case 5: Store(); break;
            case 6: Mixing(); break;
            case 7: Frying(); break;
            case 8: Dipping(); break;
            case 9: Toppings(); break;
        }
    }

    static GameObject Empty(string name, float x = 0, float y = 0, GameObject parent = null)
    {
        var o = new GameObject(name);
        if (parent != null) o.transform.parent = parent.transform;
        o.transform.position = new Vector3(x, y);
        return o;
    }

    /// <summary>An object with a blank sprite (named after it unless told), width by height world units.</summary>
    static GameObject Obj(string name, float x, float y, GameObject parent = null, string sprite = null, float width = 0.6f, float height = 0, int order = 1)
    {
        var o = Empty(name, x, y, parent);
        sprite = sprite ?? name;
        if (sprites.GetSpriteIdByName(sprite) < 0) sprites.Add(sprite, width, height > 0 ? height : width);
        var s = o.AddComponent<tk2dSprite>();
        s.Collection = sprites;
        s.SetSprite(sprites.GetSpriteIdByName(sprite));
        s.SortingOrder = order;
        return o;
    }

    static GameObject Button(string name, float x, float y, GameObject target, string message, GameObject parent = null, float size = 0.6f)
    {
        var o = Obj(name, x, y, parent, width: size, order: 10);
        var b = o.AddComponent<tk2dButton>();
        b.targetObject = target;
        b.messageName = message;
        return o;
    }

    static GameObject Sound(string name)
    {
        var o = Empty(name);
        o.AddComponent<AudioSource>();
        return o;
    }

    static GameObject Particles(string name, float duration, bool loop = false, float x = 0, float y = 0)
    {
        var o = Empty(name, x, y);
        var p = o.AddComponent<ParticleSystem>();
        p.duration = duration;
        p.loop = loop;
        o.AddComponent<MeshRenderer>();
        return o;
    }

    static void Clips(GameObject o, params tk2dSpriteAnimationClip[] clips) => o.AddComponent<tk2dSpriteAnimator>().clips.AddRange(clips);
    static tk2dSpriteAnimationClip Clip(string name, float length, bool loop = false) =>
        new tk2dSpriteAnimationClip { name = name, length = length, loop = loop };

    static void Sounds(params string[] names) { foreach (var n in names) Sound(n); }

    /// <summary>What the cooking levels share: Great job (off screen, it drops in), the sparkle, Forward and a back button.</summary>
    static void Ending(GameObject script, string back)
    {
        Obj("GreatJob", 0, 5, width: 2);
        Particles("Nugget", 1f);
        Button("Forward", 1.9f, -3.5f, script, "Frwrdbtnup");
        Button(back, -1.9f, 3.5f, script, back);
        Sounds("BtnPress", "NuggetSound");
    }

    static void Splash()
    {
        var o = Empty("Splash");
        o.AddComponent<SplashScene>();
        var ads = o.AddComponent<AdsController>();
        ads.AdmobBanner = "admob-banner-id";
        ads.AdmobIntstl = "admob-interstitial-id";
        ads.LbAlert = "leadbolt-alert-id";
        ads.LbIntstl = "leadbolt-interstitial-id";
        ads.Flurry = "flurry-key";
        ads.HeyzapPubId = "heyzap-publisher-id";
        o.AddComponent<LockInApps>();
        Obj("Chicken", -3.5f, -2.294002f, width: 1.5f);
        Clips(Obj("Bubble_anim", 1.6f, -0.5f, width: 1.5f), Clip("bubble", 1f));
        Obj("Dialog", 5f, -2.294002f, width: 2);
    }

    static void MainMenu()
    {
        var menu = Empty("MainMenu");
        menu.AddComponent<Main_Menu>();
        menu.AddComponent<main>();
        Particles("Nuggets", 1f, x: 0, y: 2.5f);
        Sound("BtnPress");
        Obj("Open", -2, 3.6f);
        Obj("Close", -2, 3.6f);
        Button("Title", 0, 2.6f, menu, "TitleClick", size: 1.5f);
        Button("Play", 0, -1.5f, menu, "PlayBtnUp", size: 1.2f).AddComponent<ButtonEffect>();
        Button("Store", -1.5f, -2.6f, menu, "store_btn");
        Button("MoreFun", 1.5f, -2.6f, menu, "morefun_btn");
        Button("RemoveAds", 0, -3.5f, menu, "RemoveAds");
        var dialog = Obj("RatingDialog", -4.400219f, 0.9095561f, width: 3, order: 5);
        Button("destroyDialog", -3.2f, 2.1f, menu, "destroyDialog", dialog, 0.4f);
        var cloud = Obj("Cloud", 3.5f, 3.2f, width: 1.2f).AddComponent<CloudEffect>();
        cloud.time = 8;
        cloud.initialx = 3.5f;
        cloud.initialy = 3.2f;
        cloud.finalx = -3.5f;
        cloud.finaly = 3.2f;
    }

    static void CharacterChoice()
    {
        var o = Empty("CharacterSelection");
        o.AddComponent<CharacterSelection>();
        Sound("InGameMusic").AddComponent<BgSoundController>();
        Sound("BtnPress");
        Button("Selectchez", 0.03856492f, -5, o, "Selectchez", size: 1.2f);
        Button("SelectChicken", 1.465965f, -5, o, "Selectchicken", size: 1.2f);
        Button("SelectVagetable", -1.240684f, -5, o, "Selectvagetable", size: 1.2f);
        Particles("Nugget", 1f);
        Button("backbtnUp", -1.9f, 3.5f, o, "backbtnUp");
    }

    static void Store()
    {
        var o = Empty("Store");
        o.AddComponent<SSTouchScript>();
        string[] buys = { "Buy_All_ButtonClick", "Buy_Plate_ButtonClick", "Buy_Sauce_ButtonClick", "Buy_Salad_ButtonClick", "Buy_Juice_ButtonClick" };
        for (int i = 0; i < buys.Length; i++) Button(buys[i], 0, 2 - i, o, buys[i]);
        Button("backButton", -1.9f, 3.5f, o, "backButton");
        var sound = Sound("StoreSound");
        sound.AddComponent<StoreSound>();
        Button("CrossButtonUp", 1.9f, 3.5f, sound, "CrossButtonUp");
    }

    static void Cutting()
    {
        var o = Empty("CuttingScene");
        o.AddComponent<CuttingScene>();
        // The blender leaves as one; the mixing bowl's parts slide in with SaltPeeper once the meat is
        // blended (they are placed where SaltPeeper arrives, then it is put off screen).
        var jugg = Obj("Jugg", 1.17f, 0.3f, width: 0.8f, order: 0);
        Obj("top", 1.172058f, 0.8637587f, jugg);
        Clips(Obj("GrandMixture", 1.17f, 0.3f, jugg), Clip("blend", 0.5f, true));
        Obj("Mixture", 1.17f, 0.3f, jugg);
        Button("Press", 1.9f, 1.7f, o, "PressbtnUp", jugg);
        Button("Meet", -1.335547f, -1.973308f, o, "MeetBtnUp").AddComponent<Drag>();
        var saltPeeper = Obj("SaltPeeper", 0.1561349f, -0.003029704f, width: 1.5f, order: 0);
        Button("Salt", 1.02741f, -0.7042922f, o, "SaltpreeUp", saltPeeper).AddComponent<Drag>();
        Button("Peeper", 0.01164946f, -0.8877594f, o, "PeeperBtnup", saltPeeper).AddComponent<Drag>();
        Particles("SaltAnimation", 1f, true);
        Particles("PeeperAnimation", 1f, true);
        Obj("AfterSalt", -1f, -1.5f, saltPeeper);
        Obj("AfterPeeper", -1f, -1.5f, saltPeeper);
        var bowl = Obj("BowlGreenStuff", 0.5f, 1.2f, saltPeeper);
        Obj("BowelUpper", 0.5f, -0.3f, bowl, order: 0);
        Button("BowlGreen", 0.5f, -0.3f, o, "BowlpressUp", bowl);
        Obj("Greenstuf", -0.18f, -1.2f, saltPeeper);
        Button("Spoon", 1.5f, -2.6f, o, "SpoonpressUp", saltPeeper);
        Obj("mixedmeet", -1f, -1.5f, saltPeeper);
        Obj("Meetinsalt", -1f, -1.5f, saltPeeper);
        saltPeeper.transform.position = new Vector3(-5f, -0.003029704f);
        var cheese = Empty("CheezObject", 5f, -0.1207653f);
        Button("Chez", 4f, -0.62f, o, "ChezpressBtnup", cheese).AddComponent<Drag>();
        Particles("Chezpartical", 1f, true);
        Obj("Chezinbowl", 1f, -1.3f);
        var vegetable = Empty("VagetableObject", 5f, -0.2129493f);
        Button("Salary", 5.514f, -1.613f, o, "vagetablepress", vegetable).AddComponent<Drag>();
        Obj("Blades", 5.872f, -0.69f, vegetable, width: 0.8f, height: 0.3f).AddComponent<DragHandle>();
        Obj("CuttedVagetable", 5.514f, -1.613f, vegetable);
        Obj("IndicationHand", 0, 0);
        Sounds("BlendSound", "Salt1");
        Ending(o, "backpress");
    }

    static void Tray()
    {
        var o = Empty("TrayScene");
        o.AddComponent<TrayScene>();
        Obj("TraySceneObject", 0.2385f, -1.72f, width: 3, height: 1.5f, order: 0);
        Obj("ChickeninTray", 0.238538f, -1.720788f);
        var chickenBowl = Button("BowelChicken", 1.2f, 1.2f, o, "chickenbowlpress");
        Obj("Chicken", 1.2f, 1.2f, chickenBowl);
        var itemBowl = Button("BowlUpper", -1f, 1.2f, o, "bowlpress");
        Obj("Bowlitem", -1f, 1.2f, itemBowl);
        sprites.Add("salry_in_bowl");
        Obj("Spoon", -3f, -1.2f);
        var shapes = Empty("Shapes", 5f, 2.4f);
        Button("FirstShapeSelect", 4f, 2.4f, o, "FirstShapeSelect", shapes);
        Button("SecondShapeSelect", 5f, 2.4f, o, "SecondShapeSelect", shapes);
        Button("thirdShapeSelect", 6f, 2.4f, o, "thirdShapeSelect", shapes);
        string[] cuts = { "", "1", "2" };
        string[] handlers = { "StartAnim", "StartAnim2", "StartAnim3" };
        for (int i = 0; i < 3; i++)
        {
            Button("ShapeCutt" + cuts[i], -0.9f + 1.14f * i, -1.7f, o, handlers[i]);
            Clips(Empty("cutt_anim" + cuts[i], -0.9f + 1.14f * i, -1.7f), Clip("anim_shape_1", 0.5f), Clip("anim_shape_2", 0.5f), Clip("anim_shape_3", 0.5f));
        }
        foreach (var n in new[] { "pan_1", "pan_2", "pan_3" }) sprites.Add(n);
        Ending(o, "Bckbtnup");
    }

    static void Mixing()
    {
        var o = Empty("MixingScene");
        o.AddComponent<MixingScene>();
        var egg = Button("Egg", 1.2f, 0.5f, o, "Egganim");
        egg.AddComponent<Drag>();
        Clips(egg, Clip("crack", 1f));
        Button("Grander", 1.2f, -0.4f, o, "GranderAnim").AddComponent<Drag>();
        Clips(Obj("Mixture", -1f, -1.4f), Clip("mix", 0.5f, true));
        Obj("Eggperform", -1f, -1.4f);
        Obj("CorninBowl", -1f, -1.4f);
        var corn = Empty("CornObject", -5f, 0.7568974f);
        Button("Corn", -3.51f, -3.2f, o, "CornPress", corn);
        Particles("CornPartical", 1f, true);
        Sound("BlendSound");
        Ending(o, "Bckbtnup");
    }

    static void ShapeSprites(params string[] kinds)
    {
        foreach (var k in kinds)
            for (int i = 1; i <= 3; i++)
                if (sprites.GetSpriteIdByName(k + i) < 0) sprites.Add(k + i);
    }

    static void Dipping()
    {
        var o = Empty("DippScene");
        o.AddComponent<DippScene>().collection = sprites;
        for (int i = 1; i <= 3; i++)
            Button("Nugget" + i, -2.4f + 1.2f * i, -3f, o, "Nugget" + i + "press").AddComponent<Drag>();
        ShapeSprites("after_egg_", "after_");
        Ending(o, "Bckbtnup");
    }

    static void Frying()
    {
        var o = Empty("FryScene");
        o.AddComponent<FryScene>().collection = sprites;
        Obj("IndicationHand", 1.2f, -1.8f);
        float[] x = { -0.7551731f, 0.01398468f, 0.8344545f }, y = { 0.386409f, -0.002132475f, 0.3831204f };
        for (int i = 0; i < 3; i++)
            Button("Nuggetboil" + (i + 1), x[i], y[i], o, "Nugget" + (i + 1) + "press", size: 0.5f).AddComponent<Drag>();
        ShapeSprites("before_", "after_");
        Button("OvenButton", 1.8f, -2.6f, o, "OvenButtonUp");
        Particles("BubbleParticalSystem", 1f, true);
        Particles("SmokeParticalSytem", 1f, true);
        Sounds("NuggetInPan", "heatsound");
        Ending(o, "Bckbtnup");
    }

    static void Toppings()
    {
        var table = sprites;
        var dialog = new tk2dSpriteCollectionData().Add("dlg box", 4.4f, 6.6f).Add("cross", 0.5f, 0.5f).Add("lock");
        foreach (var kind in new[] { "plated_", "ketchupd_", "drinkd_", "saladd_" })
            for (int i = 1; i <= 15; i++) dialog.Add(kind + i, 0.7f, 0.7f);
        foreach (var kind in new[] { "plate_", "ketchup_", "drink_", "salad_" })
            for (int i = 1; i <= 15; i++) table.Add(kind + i);

        var o = Empty("Toppings");
        o.AddComponent<toppings>();
        var scene = Empty("DialogScene").AddComponent<toppingsDialogScene>();
        scene.collection = dialog;
        scene.sortOrder = 50;
        var fsc = Empty("FSCMainScript");
        fsc.AddComponent<FSCMainScript>();

        Obj("PlateOntalbe", 0, -1.8f, sprite: "plate", width: 3.6f, height: 2f, order: 0);
        Obj("ketchupOntalbe", -1.5f, -0.4f, sprite: "ketchup");
        Obj("drinksOntalbe", 1.8f, 0.5f, sprite: "drink");
        Obj("saladOntalbe", -1.8f, 0.5f, sprite: "salad");
        ShapeSprites("after_");
        for (int i = 1; i <= 3; i++) Obj("Nugget" + i, -1.2f + 0.6f * i, -1.6f, sprite: "after_1");
        Particles("Nugget", 1f);

        // Eat slides buttons 4.275 to the left: the food buttons and Eat leave the screen, the
        // right-hand column reaches its left edge.
        var buttons = Empty("buttons", -0.25f, -0.4851795f);
        Button("Eat", 0, -3.4f, o, "EatBtnPress1", buttons);
        Button("Plates", -1.8f, 3.6f, o, "PlateBtnUp", buttons);
        Button("Ketchup", -0.9f, 3.6f, o, "KetchupBtnUp", buttons);
        Button("Drinks", 0, 3.6f, o, "DrinkBtnUp", buttons);
        Button("Salad", 0.9f, 3.6f, o, "SaladBtnUp", buttons);
        Button("Capture", 2.1f, 3.6f, fsc, "CaptureButtonUp", buttons, 0.5f);
        Button("Facebook", 2.1f, 2.9f, fsc, "FacebookButtonUp", buttons, 0.5f);
        Button("Home", 2.1f, 2.2f, o, "Homebtnpress", buttons, 0.5f);
        Button("backward", 2.1f, -2.2f, o, "backward", buttons, 0.5f);
        Button("Bckbtnup", 2.1f, -2.9f, o, "Bckbtnup", buttons, 0.5f);
        Button("Frwrd", 2.1f, -3.6f, o, "Frwrd", buttons, 0.5f);

        Obj("DepthMask", 0, 6f, sprite: "mask", width: 0.3f);
        Empty("MaskClone");
        Obj("Brush", -2f, 1f).AddComponent<DragColor>();
        Obj("Pencil", 2f, 1f).AddComponent<DragLine>();
        Sounds("EatSound", "BtnPress");
        foreach (var n in new[] { "ParticleFirst", "ParticleSecond", "ParticleThird", "ParticleFourth" }) Particles(n, 1f);
    }
}
