// Stand-in for the game's Unity scene files, which are not written: builds the objects of each scene
// in code and wires the scripts' inspector fields. Art is blank, named Sprite placeholders.
using System;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Scenes
{
    public static void Build(string sceneName)
    {
        // The music: made once and kept across loads.
        if (GameObject.FindGameObjectWithTag("Audio") == null)
        {
            GameObject music = new GameObject("Audio") { tag = "Audio" };
            music.AddComponent<AudioSource>();
            Object.DontDestroyOnLoad(music);
        }

        if (sceneName == "MainMenu")
        {
            BuildMainMenu();
        }
        else if (sceneName == "Levels")
        {
            BuildLevels();
        }
        else if (sceneName == "Shop")
        {
            BuildShop();
        }
        else if (sceneName.StartsWith("Level") && int.TryParse(sceneName.Substring(5), out int level) && level >= 1 && level <= 16)
        {
            BuildLevel();
        }
        else
        {
            // An unknown scene name throws here, unlike Unity, whose LoadScene logs an error and
            // loads nothing.
            throw new ArgumentException($"Scene '{sceneName}' is not in the build.");
        }
    }

    static void BuildMainMenu()
    {
        MainMenu menu = Make<MainMenu>("MainMenu");
        menu.settingMenu = Hidden("SettingMenu");
        menu.muteMusic = Make<Toggle>("MuteMusic", menu.settingMenu);
        menu.backgroundSlider = Make<Slider>("BackgroundSlider", menu.settingMenu);
    }

    static void BuildLevels()
    {
        LevelsMenu levels = Make<LevelsMenu>("LevelsMenu");
        levels.levelsOpen = Art("LevelOpen");
        levels.levelsLock = Art("LevelLock");
        levels.levelsImage = new Image[15];
        levels.levelsText = new Text[15];
        for (int i = 0; i < 15; i++)
        {
            levels.levelsImage[i] = Make<Image>("Level" + (i + 2));
            // This stub lets a Text join the Image on one object; in Unity both derive from
            // Graphic, which allows only one per object, so the add fails.
            levels.levelsText[i] = levels.levelsImage[i].gameObject.AddComponent<Text>();
        }
    }

    static void BuildShop()
    {
        ShopScript shop = Make<ShopScript>("ShopScript");
        shop.moneyText = Make<Text>("Money");
        shop.dogImage = new Sprite[12];
        shop.dogList = new GameObject[12];
        shop.useImage = new Image[12];
        Sprite locked = Art("Locked");
        Sprite inUse = Art("InUse");
        for (int i = 0; i < 12; i++)
        {
            shop.dogImage[i] = Art("Dog" + (i + 1));
            Image entry = Make<Image>("Dog" + (i + 1));
            entry.sprite = i == 0 ? shop.dogImage[0] : locked;
            shop.dogList[i] = entry.gameObject;
            shop.useImage[i] = Make<Image>("Use" + (i + 1));
            shop.useImage[i].sprite = inUse;
        }
        shop.randomBuy = Hidden("RandomBuy");
        shop.RandomBuyDogImage = Make<Image>("RandomBuyDogImage", shop.randomBuy);
        shop.RandomBuyDogClassText = Make<Text>("RandomBuyDogClassText", shop.randomBuy);
    }

    /// <summary>
    /// One plain layout for every level: coins ahead on the path, one enemy 1 high further on, then
    /// the finish, far enough that a dog that hit the enemy is gone before it gets there.
    /// </summary>
    static void BuildLevel()
    {
        GameObject player = new GameObject("Player") { tag = "Player" };
        player.AddComponent<CharacterController>();
        PlayerController controller = player.AddComponent<PlayerController>();
        controller.dogs = new GameObject[12];
        for (int i = 0; i < 12; i++)
        {
            controller.dogs[i] = Child("Dog" + (i + 1), player);
        }
        controller.slider = Make<Slider>("JumpSlider");
        controller.gameOver = Hidden("GameOver");
        controller.complete = Hidden("Complete");
        controller.deadParticle = Hidden("DeadParticle").transform;
        controller.finishParticle = Hidden("FinishParticle").transform;
        controller.pointParticle = Hidden("PointParticle").transform;
        controller.jumpAudio = new AudioClip { name = "Jump" };

        for (int z = 2; z <= 4; z++)
        {
            Box("Coin", "PointOne", z, 1);
        }
        Box("Enemy", "Enemy", 9, 1);
        Box("Finish", "Finish", 20, 10);
    }

    static GameObject Child(string name, GameObject parent)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.transform.parent = parent?.transform;
        return gameObject;
    }

    static T Make<T>(string name, GameObject parent = null) where T : Component, new()
    {
        return Child(name, parent).AddComponent<T>();
    }

    static GameObject Hidden(string name)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.SetActive(false);
        return gameObject;
    }

    static Sprite Art(string name)
    {
        return new Sprite { name = name };
    }

    /// <summary>A trigger box on the path (x = 0), standing on the ground at distance z.</summary>
    static void Box(string name, string tag, float z, float height)
    {
        GameObject gameObject = new GameObject(name) { tag = tag };
        gameObject.transform.position = new Vector3(0, height / 2, z);
        gameObject.AddComponent<BoxCollider>().size = new Vector3(1, height, 1);
    }
}
