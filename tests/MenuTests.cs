/*
 * Exercises the main menu, the level select screen and the settings they keep in PlayerPrefs,
 * using the shared GameTest helpers to load scenes and advance frames. Each test seeds PlayerPrefs
 * keys first and then loads a scene, so the scene's component reads those keys at startup. It then
 * asserts on the active scene, on UI controls or on the stored keys. Where a UI control is
 * changed, Engine.Step runs before any assertion on the result.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuTests : GameTest
{
    /// <summary>
    /// A property, not a field, so the Audio-tagged object is looked up again on every access and
    /// each read follows the scene loaded most recently.
    /// </summary>
    static AudioSource Music => GameObject.FindGameObjectWithTag("Audio").GetComponent<AudioSource>();

    [Fact]
    public void FirstLaunchWritesDefaultsOnceAndLaterLaunchesLoadSavedSettings()
    {
        // The first launch expects FirstRun set to 1, Dog set to Dog1, and unmuted music at 0.5 on
        // both the AudioSource and the slider.
        MainMenu menu = Load<MainMenu>("MainMenu");
        Assert.Equal(1, PlayerPrefs.GetInt("FirstRun"));
        Assert.Equal("Dog1", PlayerPrefs.GetString("Dog"));
        Assert.Equal(0.5f, Music.volume);
        Assert.Equal(0.5f, menu.backgroundSlider.value);
        Assert.False(Music.mute);

        // Stored values changed after the first launch must win over the defaults on the next
        // load, e.g. 0.2 reaches both the AudioSource and the slider.
        PlayerPrefs.SetString("Dog", "Dog5");
        PlayerPrefs.SetInt("MuteMusic", 1);
        PlayerPrefs.SetFloat("BackgroundVolume", 0.2f);
        menu = Load<MainMenu>("MainMenu");
        Assert.Equal("Dog5", PlayerPrefs.GetString("Dog"));
        Assert.True(Music.mute);
        Assert.True(menu.muteMusic.isOn);
        Assert.Equal(0.2f, Music.volume);
        Assert.Equal(0.2f, menu.backgroundSlider.value);
    }

    [Fact]
    public void SettingsPanelOpensAndClosesAndItsControlsDriveAndSaveTheMusic()
    {
        MainMenu menu = Load<MainMenu>("MainMenu");
        menu.Settings();
        Assert.True(menu.settingMenu.activeSelf);

        // The controls are found by object name and set directly, so the scene's own wiring from
        // toggle and slider to the music and PlayerPrefs is what gets checked.
        GameObject.Find("MuteMusic").GetComponent<UnityEngine.UI.Toggle>().isOn = true;
        GameObject.Find("BackgroundSlider").GetComponent<UnityEngine.UI.Slider>().value = 0.3f;
        Engine.Step();
        Assert.True(Music.mute);
        Assert.Equal(0.3f, Music.volume);
        Assert.Equal(1, PlayerPrefs.GetInt("MuteMusic"));
        Assert.Equal(0.3f, PlayerPrefs.GetFloat("BackgroundVolume"));

        // Turning mute off must also store 0 under MuteMusic, not just unmute the source.
        menu.muteMusic.isOn = false;
        Engine.Step();
        Assert.False(Music.mute);
        Assert.Equal(0, PlayerPrefs.GetInt("MuteMusic"));

        menu.SettingsOkey();
        Assert.False(menu.settingMenu.activeSelf);
    }

    [Fact]
    public void PlayAndShopLoadTheirScenes()
    {
        // Play leaves the main menu, so a fresh MainMenu is loaded before trying Shop.
        Load<MainMenu>("MainMenu").Play();
        Assert.Equal("Levels", SceneManager.GetActiveScene().name);
        Assert.NotNull(Object.FindObjectOfType<LevelsMenu>());

        Load<MainMenu>("MainMenu").Shop();
        Assert.Equal("Shop", SceneManager.GetActiveScene().name);
        Assert.NotNull(Object.FindObjectOfType<ShopScript>());
    }

    [Fact]
    public void LevelSelectShowsUnlockedLevelsOpenWithTheirNumberAndTheRestLocked()
    {
        // Level images and texts start at Level2, so index is level number minus two: Level2 is
        // [0], Level16 is [14], and the locked Level3 at [1] shows empty text.
        PlayerPrefs.SetInt("Level2", 1);
        PlayerPrefs.SetInt("Level16", 1);
        LevelsMenu levels = Load<LevelsMenu>("Levels");

        Assert.Same(levels.levelsOpen, levels.levelsImage[0].sprite);
        Assert.Equal("2", levels.levelsText[0].text);
        Assert.Same(levels.levelsOpen, levels.levelsImage[14].sprite);
        Assert.Equal("16", levels.levelsText[14].text);
        Assert.Same(levels.levelsLock, levels.levelsImage[1].sprite);
        Assert.Equal("", levels.levelsText[1].text);
    }

    [Fact]
    public void ChoosingALevelLoadsLevel1OrAnUnlockedLevelAndIgnoresALockedOne()
    {
        LevelsMenu levels = Load<LevelsMenu>("Levels");
        // Level3 and Level17 have no unlock key, so both calls leave the Levels scene active;
        // Level1 needs no key.
        levels.SelectedLevel("Level3");
        levels.SelectedLevel("Level17");
        Assert.Equal("Levels", SceneManager.GetActiveScene().name);

        levels.SelectedLevel("Level1");
        Assert.Equal("Level1", SceneManager.GetActiveScene().name);

        // The earlier call left the Levels scene, so it is loaded again after Level3 is unlocked.
        PlayerPrefs.SetInt("Level3", 1);
        Load<LevelsMenu>("Levels").SelectedLevel("Level3");
        Assert.Equal("Level3", SceneManager.GetActiveScene().name);

        Load<LevelsMenu>("Levels").MainMenubtn();
        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
    }
}
