/*
 * Builds the level select screen from saved unlock flags and starts the chosen level. Start reads
 * the integer PlayerPrefs keys Level2 through Level16 and paints each of the fifteen buttons as
 * open or locked. PlayerController sets each key to 1 when the level before it is completed.
 * SelectedLevel is the button handler: it loads a scene only when the name matches and that same
 * flag is 1. The sprites drawn in Start and the check made on click therefore come from the same
 * keys. Level1 has no flag and no slot in the arrays.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class LevelsMenu : MonoBehaviour
{
	/// <summary>
	/// Sprite shown on the button of an unlocked level; levelsLock is used for a locked one.
	/// </summary>
	public Sprite levelsOpen;
	public Sprite levelsLock;
	/// <summary>
	/// Index i belongs to level i + 2, so levelsImage[0] is Level2 and levelsImage[14] is Level16.
	/// Start touches indexes 0 to 14 of both arrays, so each array needs at least fifteen entries.
	/// </summary>
	public Image[] levelsImage;
	public Text[] levelsText;

	void Start()
	{
		// PlayerPrefs.GetInt returns 0 for a key that was never written, so a fresh install shows
		// every slot locked.
		if (PlayerPrefs.GetInt("Level2") == 1)
		{
			levelsImage[0].sprite = levelsOpen;
			levelsText[0].text = "2";
		}

		else
		{
			// The locked branch sets only the sprite; the label keeps whatever text the scene
			// gives it.
			levelsImage[0].sprite = levelsLock;
		}

		if (PlayerPrefs.GetInt("Level3") == 1)
		{
			levelsImage[1].sprite = levelsOpen;
			levelsText[1].text = "3";
		}

		else
		{
			levelsImage[1].sprite = levelsLock;
		}

		if (PlayerPrefs.GetInt("Level4") == 1)
		{
			levelsImage[2].sprite = levelsOpen;
			levelsText[2].text = "4";
		}

		else
		{
			levelsImage[2].sprite = levelsLock;
		}

		if (PlayerPrefs.GetInt("Level5") == 1)
		{
			levelsImage[3].sprite = levelsOpen;
			levelsText[3].text = "5";
		}

		else
		{
			levelsImage[3].sprite = levelsLock;
		}

		if (PlayerPrefs.GetInt("Level6") == 1)
		{
			levelsImage[4].sprite = levelsOpen;
			levelsText[4].text = "6";
		}

		else
		{
			levelsImage[4].sprite = levelsLock;
		}

		if (PlayerPrefs.GetInt("Level7") == 1)
		{
			levelsImage[5].sprite = levelsOpen;
			levelsText[5].text = "7";
		}

		else
		{
			levelsImage[5].sprite = levelsLock;
		}

		if (PlayerPrefs.GetInt("Level8") == 1)
		{
			levelsImage[6].sprite = levelsOpen;
			levelsText[6].text = "8";
		}

		else
		{
			levelsImage[6].sprite = levelsLock;
		}

		if (PlayerPrefs.GetInt("Level9") == 1)
		{
			levelsImage[7].sprite = levelsOpen;
			levelsText[7].text = "9";
		}

		else
		{
			levelsImage[7].sprite = levelsLock;
		}

		if (PlayerPrefs.GetInt("Level10") == 1)
		{
			levelsImage[8].sprite = levelsOpen;
			levelsText[8].text = "10";
		}

		else
		{
			levelsImage[8].sprite = levelsLock;
		}

		if (PlayerPrefs.GetInt("Level11") == 1)
		{
			levelsImage[9].sprite = levelsOpen;
			levelsText[9].text = "11";
		}

		else
		{
			levelsImage[9].sprite = levelsLock;
		}

		if (PlayerPrefs.GetInt("Level12") == 1)
		{
			levelsImage[10].sprite = levelsOpen;
			levelsText[10].text = "12";
		}

		else
		{
			levelsImage[10].sprite = levelsLock;
		}

		if (PlayerPrefs.GetInt("Level13") == 1)
		{
			levelsImage[11].sprite = levelsOpen;
			levelsText[11].text = "13";
		}

		else
		{
			levelsImage[11].sprite = levelsLock;
		}

		if (PlayerPrefs.GetInt("Level14") == 1)
		{
			levelsImage[12].sprite = levelsOpen;
			levelsText[12].text = "14";
		}

		else
		{
			levelsImage[12].sprite = levelsLock;
		}

		if (PlayerPrefs.GetInt("Level15") == 1)
		{
			levelsImage[13].sprite = levelsOpen;
			levelsText[13].text = "15";
		}

		else
		{
			levelsImage[13].sprite = levelsLock;
		}

		if (PlayerPrefs.GetInt("Level16") == 1)
		{
			levelsImage[14].sprite = levelsOpen;
			levelsText[14].text = "16";
		}

		else
		{
			levelsImage[14].sprite = levelsLock;
		}
	}

	/// <summary>
	/// Takes a scene name such as "Level5". A locked level, or a name outside Level1 to Level16,
	/// falls through every branch and nothing happens.
	/// </summary>
	public void SelectedLevel(string levelName)
	{
		if (levelName == "Level1")
		{
			// Level1 loads with no flag check, so it is always playable.
			SceneManager.LoadScene("Level1");
		}

		else if (levelName == "Level2" && PlayerPrefs.GetInt("Level2") == 1)
		{
			SceneManager.LoadScene("Level2");
		}

		else if (levelName == "Level3" && PlayerPrefs.GetInt("Level3") == 1)
		{
			SceneManager.LoadScene("Level3");
		}

		else if (levelName == "Level4" && PlayerPrefs.GetInt("Level4") == 1)
		{
			SceneManager.LoadScene("Level4");
		}

		else if (levelName == "Level5" && PlayerPrefs.GetInt("Level5") == 1)
		{
			SceneManager.LoadScene("Level5");
		}

		else if (levelName == "Level6" && PlayerPrefs.GetInt("Level6") == 1)
		{
			SceneManager.LoadScene("Level6");
		}

		else if (levelName == "Level7" && PlayerPrefs.GetInt("Level7") == 1)
		{
			SceneManager.LoadScene("Level7");
		}

		else if (levelName == "Level8" && PlayerPrefs.GetInt("Level8") == 1)
		{
			SceneManager.LoadScene("Level8");
		}

		else if (levelName == "Level9" && PlayerPrefs.GetInt("Level9") == 1)
		{
			SceneManager.LoadScene("Level9");
		}

		else if (levelName == "Level10" && PlayerPrefs.GetInt("Level10") == 1)
		{
			SceneManager.LoadScene("Level10");
		}

		else if (levelName == "Level11" && PlayerPrefs.GetInt("Level11") == 1)
		{
			SceneManager.LoadScene("Level11");
		}

		else if (levelName == "Level12" && PlayerPrefs.GetInt("Level12") == 1)
		{
			SceneManager.LoadScene("Level12");
		}

		else if (levelName == "Level13" && PlayerPrefs.GetInt("Level13") == 1)
		{
			SceneManager.LoadScene("Level13");
		}

		else if (levelName == "Level14" && PlayerPrefs.GetInt("Level14") == 1)
		{
			SceneManager.LoadScene("Level14");
		}

		else if (levelName == "Level15" && PlayerPrefs.GetInt("Level15") == 1)
		{
			SceneManager.LoadScene("Level15");
		}

		else if (levelName == "Level16" && PlayerPrefs.GetInt("Level16") == 1)
		{
			SceneManager.LoadScene("Level16");
		}
	}

	public void MainMenubtn()
	{
		SceneManager.LoadScene("MainMenu");
	}
}
