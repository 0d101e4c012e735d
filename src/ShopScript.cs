/*
 * Runs a dog shop screen and keeps its lasting state in PlayerPrefs: an int "Money", one int flag
 * per dog from "dog2B" to "dog12B" that marks ownership, and a string "Dog" naming the chosen dog.
 * Start restores the icons of owned dogs and the chosen-dog marker. Update mirrors Money onto the
 * screen every frame and drives rerolls. RandomBuy spends 100 on a weighted random pick of an
 * unowned dog, then RandomBuyEnum reveals it on a popup that Okeybtn closes. SelectedDog lets the
 * player choose Dog1 or any dog whose flag is 1. The three arrays run in parallel, with index i
 * standing for dog i+1, so each must hold at least 12 entries.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// None of the Inspector references below are checked for null, so each one must be assigned before
/// Start runs or the first access throws.
/// </summary>
public class ShopScript : MonoBehaviour
{
    /// <summary>
    /// Update rewrites this label every frame from the stored Money value, so any change to Money
    /// shows up by the next frame.
    /// </summary>
    public Text moneyText;
    //0 Dog1, 1 Dog2, 2 Dog3, ...
    public GameObject[] dogList;
    /// <summary>
    /// Holds the unlocked look of each dog. Start and RandomBuyEnum copy dogImage[i] onto the Image
    /// component of dogList[i], so every dogList entry needs an Image component and both arrays
    /// must list the dogs in the same order (entry 0 is Dog1).
    /// </summary>
    public Sprite[] dogImage;
    //Eđer benim bir karaktere ulaţmam gerekirse find ile de ulaţabilirim
    //eđer ulaţmam gerekirse, yani arkaplan kapalýysa çalýţmayýnca onu unutuyor bu yüzden inspectorden buraya atacađým
    public Image[] useImage;
    /// <summary>
    /// Holds a copy of PlayerPrefs "Money" taken at the start of each Update. RandomBuy reads it,
    /// and on a purchase it lowers it and writes it straight back, so the field and the stored
    /// value agree after every purchase.
    /// </summary>
    int money;
    /// <summary>
    /// RandomBuy sets this reroll request when its roll could not buy anything while an unowned dog
    /// is left. Update clears it before calling RandomBuy again, so at most one new roll happens
    /// per frame.
    /// </summary>
    bool again;

    #region RandomBuy
    /// <summary>
    /// The randomBuy object is the reveal popup: RandomBuyEnum shows it and Okeybtn hides it. The
    /// image and label below sit on it and are filled in after a short wait.
    /// </summary>
    [Header("Random Buy Stuff")]
    public GameObject randomBuy;
    public Image RandomBuyDogImage;
    /// <summary>
    /// Shows the rarity word and its color: COMMON in gray for Dog2 to Dog4, RARE in blue for Dog5
    /// to Dog8, and EPIC in magenta for Dog9 to Dog12.
    /// </summary>
    public Text RandomBuyDogClassText;
    #endregion

    /// <summary>
    /// Restores the screen from saved state before the first Update. Owned dogs get their unlocked
    /// sprite, then the saved choice decides which marker is on. Dog1 has no ownership flag here,
    /// so dogList[0] keeps the sprite the scene gives it. PlayerPrefs.GetInt returns 0 for a
    /// missing key, so on a first run every dog from Dog2 on shows as not owned.
    /// </summary>
    private void Start()
    {
        //En baţtan alýnmýţ itemleri bir kez alýnmýţ gibi göstermek için playerprefsleri kontrol edip imageleri deđiţtiriyorum.
        if (PlayerPrefs.GetInt("dog2B") == 1)
        {
            // The array index is one less than the dog number: "dog2B" maps to entry 1, and so on
            // up to "dog12B" at entry 11.
            dogList[1].GetComponent<Image>().sprite = dogImage[1];
        }
        if (PlayerPrefs.GetInt("dog3B") == 1)
        {
            dogList[2].GetComponent<Image>().sprite = dogImage[2];
        }
        if (PlayerPrefs.GetInt("dog4B") == 1)
        {
            dogList[3].GetComponent<Image>().sprite = dogImage[3];
        }
        if (PlayerPrefs.GetInt("dog5B") == 1)
        {
            dogList[4].GetComponent<Image>().sprite = dogImage[4];
        }
        if (PlayerPrefs.GetInt("dog6B") == 1)
        {
            dogList[5].GetComponent<Image>().sprite = dogImage[5];
        }
        if (PlayerPrefs.GetInt("dog7B") == 1)
        {
            dogList[6].GetComponent<Image>().sprite = dogImage[6];
        }
        if (PlayerPrefs.GetInt("dog8B") == 1)
        {
            dogList[7].GetComponent<Image>().sprite = dogImage[7];
        }
        if (PlayerPrefs.GetInt("dog9B") == 1)
        {
            dogList[8].GetComponent<Image>().sprite = dogImage[8];
        }
        if (PlayerPrefs.GetInt("dog10B") == 1)
        {
            dogList[9].GetComponent<Image>().sprite = dogImage[9];
        }
        if (PlayerPrefs.GetInt("dog11B") == 1)
        {
            dogList[10].GetComponent<Image>().sprite = dogImage[10];
        }
        if (PlayerPrefs.GetInt("dog12B") == 1)
        {
            dogList[11].GetComponent<Image>().sprite = dogImage[11];
        }

        // If the saved name matches none of Dog1 to Dog12, as when nothing has been saved yet, no
        // branch runs and every marker keeps the active state set in the scene.
        string selectedDog = PlayerPrefs.GetString("Dog");

        // Each branch turns on useImage[n-1] for the saved "Dogn" and turns off the rest.
        // Ownership is not rechecked here; within this class only SelectedDog writes this key, and
        // it checks ownership first for Dog2 to Dog12.
        if (selectedDog == "Dog1")
        {
            useImage[0].gameObject.SetActive(true);
            useImage[1].gameObject.SetActive(false);
            useImage[2].gameObject.SetActive(false);
            useImage[3].gameObject.SetActive(false);
            useImage[4].gameObject.SetActive(false);
            useImage[5].gameObject.SetActive(false);
            useImage[6].gameObject.SetActive(false);
            useImage[7].gameObject.SetActive(false);
            useImage[8].gameObject.SetActive(false);
            useImage[9].gameObject.SetActive(false);
            useImage[10].gameObject.SetActive(false);
            useImage[11].gameObject.SetActive(false);
        }
        else if (selectedDog == "Dog2")
        {
            useImage[0].gameObject.SetActive(false);
            useImage[1].gameObject.SetActive(true);
            useImage[2].gameObject.SetActive(false);
            useImage[3].gameObject.SetActive(false);
            useImage[4].gameObject.SetActive(false);
            useImage[5].gameObject.SetActive(false);
            useImage[6].gameObject.SetActive(false);
            useImage[7].gameObject.SetActive(false);
            useImage[8].gameObject.SetActive(false);
            useImage[9].gameObject.SetActive(false);
            useImage[10].gameObject.SetActive(false);
            useImage[11].gameObject.SetActive(false);
        }
        else if (selectedDog == "Dog3")
        {
            useImage[0].gameObject.SetActive(false);
            useImage[1].gameObject.SetActive(false);
            useImage[2].gameObject.SetActive(true);
            useImage[3].gameObject.SetActive(false);
            useImage[4].gameObject.SetActive(false);
            useImage[5].gameObject.SetActive(false);
            useImage[6].gameObject.SetActive(false);
            useImage[7].gameObject.SetActive(false);
            useImage[8].gameObject.SetActive(false);
            useImage[9].gameObject.SetActive(false);
            useImage[10].gameObject.SetActive(false);
            useImage[11].gameObject.SetActive(false);
        }
        else if (selectedDog == "Dog4")
        {
            useImage[0].gameObject.SetActive(false);
            useImage[1].gameObject.SetActive(false);
            useImage[2].gameObject.SetActive(false);
            useImage[3].gameObject.SetActive(true);
            useImage[4].gameObject.SetActive(false);
            useImage[5].gameObject.SetActive(false);
            useImage[6].gameObject.SetActive(false);
            useImage[7].gameObject.SetActive(false);
            useImage[8].gameObject.SetActive(false);
            useImage[9].gameObject.SetActive(false);
            useImage[10].gameObject.SetActive(false);
            useImage[11].gameObject.SetActive(false);
        }
        else if (selectedDog == "Dog5")
        {
            useImage[0].gameObject.SetActive(false);
            useImage[1].gameObject.SetActive(false);
            useImage[2].gameObject.SetActive(false);
            useImage[3].gameObject.SetActive(false);
            useImage[4].gameObject.SetActive(true);
            useImage[5].gameObject.SetActive(false);
            useImage[6].gameObject.SetActive(false);
            useImage[7].gameObject.SetActive(false);
            useImage[8].gameObject.SetActive(false);
            useImage[9].gameObject.SetActive(false);
            useImage[10].gameObject.SetActive(false);
            useImage[11].gameObject.SetActive(false);
        }
        else if (selectedDog == "Dog6")
        {
            useImage[0].gameObject.SetActive(false);
            useImage[1].gameObject.SetActive(false);
            useImage[2].gameObject.SetActive(false);
            useImage[3].gameObject.SetActive(false);
            useImage[4].gameObject.SetActive(false);
            useImage[5].gameObject.SetActive(true);
            useImage[6].gameObject.SetActive(false);
            useImage[7].gameObject.SetActive(false);
            useImage[8].gameObject.SetActive(false);
            useImage[9].gameObject.SetActive(false);
            useImage[10].gameObject.SetActive(false);
            useImage[11].gameObject.SetActive(false);
        }
        else if (selectedDog == "Dog7")
        {
            useImage[0].gameObject.SetActive(false);
            useImage[1].gameObject.SetActive(false);
            useImage[2].gameObject.SetActive(false);
            useImage[3].gameObject.SetActive(false);
            useImage[4].gameObject.SetActive(false);
            useImage[5].gameObject.SetActive(false);
            useImage[6].gameObject.SetActive(true);
            useImage[7].gameObject.SetActive(false);
            useImage[8].gameObject.SetActive(false);
            useImage[9].gameObject.SetActive(false);
            useImage[10].gameObject.SetActive(false);
            useImage[11].gameObject.SetActive(false);
        }
        else if (selectedDog == "Dog8")
        {
            useImage[0].gameObject.SetActive(false);
            useImage[1].gameObject.SetActive(false);
            useImage[2].gameObject.SetActive(false);
            useImage[3].gameObject.SetActive(false);
            useImage[4].gameObject.SetActive(false);
            useImage[5].gameObject.SetActive(false);
            useImage[6].gameObject.SetActive(false);
            useImage[7].gameObject.SetActive(true);
            useImage[8].gameObject.SetActive(false);
            useImage[9].gameObject.SetActive(false);
            useImage[10].gameObject.SetActive(false);
            useImage[11].gameObject.SetActive(false);
        }
        else if (selectedDog == "Dog9")
        {
            useImage[0].gameObject.SetActive(false);
            useImage[1].gameObject.SetActive(false);
            useImage[2].gameObject.SetActive(false);
            useImage[3].gameObject.SetActive(false);
            useImage[4].gameObject.SetActive(false);
            useImage[5].gameObject.SetActive(false);
            useImage[6].gameObject.SetActive(false);
            useImage[7].gameObject.SetActive(false);
            useImage[8].gameObject.SetActive(true);
            useImage[9].gameObject.SetActive(false);
            useImage[10].gameObject.SetActive(false);
            useImage[11].gameObject.SetActive(false);
        }
        else if (selectedDog == "Dog10")
        {
            useImage[0].gameObject.SetActive(false);
            useImage[1].gameObject.SetActive(false);
            useImage[2].gameObject.SetActive(false);
            useImage[3].gameObject.SetActive(false);
            useImage[4].gameObject.SetActive(false);
            useImage[5].gameObject.SetActive(false);
            useImage[6].gameObject.SetActive(false);
            useImage[7].gameObject.SetActive(false);
            useImage[8].gameObject.SetActive(false);
            useImage[9].gameObject.SetActive(true);
            useImage[10].gameObject.SetActive(false);
            useImage[11].gameObject.SetActive(false);
        }
        else if (selectedDog == "Dog11")
        {
            useImage[0].gameObject.SetActive(false);
            useImage[1].gameObject.SetActive(false);
            useImage[2].gameObject.SetActive(false);
            useImage[3].gameObject.SetActive(false);
            useImage[4].gameObject.SetActive(false);
            useImage[5].gameObject.SetActive(false);
            useImage[6].gameObject.SetActive(false);
            useImage[7].gameObject.SetActive(false);
            useImage[8].gameObject.SetActive(false);
            useImage[9].gameObject.SetActive(false);
            useImage[10].gameObject.SetActive(true);
            useImage[11].gameObject.SetActive(false);
        }
        else if (selectedDog == "Dog12")
        {
            useImage[0].gameObject.SetActive(false);
            useImage[1].gameObject.SetActive(false);
            useImage[2].gameObject.SetActive(false);
            useImage[3].gameObject.SetActive(false);
            useImage[4].gameObject.SetActive(false);
            useImage[5].gameObject.SetActive(false);
            useImage[6].gameObject.SetActive(false);
            useImage[7].gameObject.SetActive(false);
            useImage[8].gameObject.SetActive(false);
            useImage[9].gameObject.SetActive(false);
            useImage[10].gameObject.SetActive(false);
            useImage[11].gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Reads the stored Money every frame instead of trusting the field, so a purchase, or a change
    /// written elsewhere, is on screen within one frame.
    /// </summary>
    private void Update()
    {
        //player prefs Money deađiţkeninden parayý alýyorum
        money = PlayerPrefs.GetInt("Money");
        moneyText.text = money.ToString();
        // A reroll requested by the last RandomBuy runs here. It uses the money value just read,
        // so a reroll only buys if funds are still at least 100.
        if (again == true)
        {
            // The flag is cleared before the call because RandomBuy may set it again to ask for a
            // further reroll.
            again = false;
            RandomBuy();
        }
    }

    #region Random Buy Func

    /// <summary>
    /// Charges 100 only when the roll lands on an unowned dog; with less than 100 it does nothing
    /// and shows nothing. The roll comes from the integer overload of Random.Range, whose maximum
    /// is exclusive, so it yields 0 to 100 inclusive: 101 possible values.
    /// </summary>
    public void RandomBuy()
    {
        // Uses the field that Update last refreshed. The 100 checked here is also the amount every
        // buying branch below subtracts.
        if (money >= 100)
        {

            //100 TL yeterliyse, 0 dan 100 sayý çýkaracak ve olasýlýklarýn deđeri toplamý 100 olacak.
            //eđer item alýnmýţ ise bir tane daha çekecek.
            //Zaten alýnmýţ olanları karakterlerden kontrol edip sadece alýnmamýţlarý seçeceđiz.
            //buralar da item alýnmýţ mý alýnmamýţ mý diye kontrol edilecek.
            int random = Random.Range(0, 101);
            // The roll is split into bands. Dog2, Dog3 and Dog4 take 15 values each (0-14, 15-29,
            // 30-44). Dog5 to Dog8 take 9 each (45-53, 54-62, 63-71, 72-80). Dog9 takes 4 (81-84).
            // Dog10, Dog11 and Dog12 take 5 each (85-89, 90-94, 95-99). A roll of 100 matches
            // none. The bands don't overlap, so if the rolled dog is owned, no later branch can
            // match and control falls to the else. Example: 50 lands in 45-53 and buys Dog5 only
            // if "dog5B" is 0.
            if (random >= 0 && random < 15 && PlayerPrefs.GetInt("dog2B") == 0)
            {
                // The field is lowered and saved in the same step, so the next Update reads the
                // new total. For example, 250 becomes 150, which still allows one more purchase.
                money -= 100;
                PlayerPrefs.SetInt("Money", money);
                // The flag is set to 1 at once, before the reveal finishes, so any later roll
                // landing in this band is treated as owned and sent to the else.
                PlayerPrefs.SetInt("dog2B", 1);
                // The reveal runs as a coroutine, so this method returns immediately; the popup
                // content and the shop icon change half a second later.
                StartCoroutine(RandomBuyEnum("Dog2"));
            }
            else if (random >= 15 && random < 30 && PlayerPrefs.GetInt("dog3B") == 0)
            {
                // Same steps as the Dog2 branch; only the flag key and the name passed to the
                // reveal differ.
                money -= 100;
                PlayerPrefs.SetInt("Money", money);
                PlayerPrefs.SetInt("dog3B", 1);
                StartCoroutine(RandomBuyEnum("Dog3"));
            }
            else if (random >= 30 && random < 45 && PlayerPrefs.GetInt("dog4B") == 0)
            {
                money -= 100;
                PlayerPrefs.SetInt("Money", money);
                PlayerPrefs.SetInt("dog4B", 1);
                StartCoroutine(RandomBuyEnum("Dog4"));
            }
            else if (random >= 45 && random < 54 && PlayerPrefs.GetInt("dog5B") == 0)
            {
                // This is the first of the four RARE dogs, each reached through a 9-value band of
                // the roll.
                money -= 100;
                PlayerPrefs.SetInt("Money", money);
                PlayerPrefs.SetInt("dog5B", 1);
                StartCoroutine(RandomBuyEnum("Dog5"));
            }
            else if (random >= 54 && random < 63 && PlayerPrefs.GetInt("dog6B") == 0)
            {
                money -= 100;
                PlayerPrefs.SetInt("Money", money);
                PlayerPrefs.SetInt("dog6B", 1);
                StartCoroutine(RandomBuyEnum("Dog6"));
            }
            else if (random >= 63 && random < 72 && PlayerPrefs.GetInt("dog7B") == 0)
            {
                money -= 100;
                PlayerPrefs.SetInt("Money", money);
                PlayerPrefs.SetInt("dog7B", 1);
                StartCoroutine(RandomBuyEnum("Dog7"));
            }
            else if (random >= 72 && random < 81 && PlayerPrefs.GetInt("dog8B") == 0)
            {
                money -= 100;
                PlayerPrefs.SetInt("Money", money);
                PlayerPrefs.SetInt("dog8B", 1);
                StartCoroutine(RandomBuyEnum("Dog8"));
            }
            else if (random >= 81 && random < 85 && PlayerPrefs.GetInt("dog9B") == 0)
            {
                // Dog9's band is 81-84, the narrowest at 4 values, so it comes up least often of
                // all the dogs.
                money -= 100;
                PlayerPrefs.SetInt("Money", money);
                PlayerPrefs.SetInt("dog9B", 1);
                StartCoroutine(RandomBuyEnum("Dog9"));
            }
            else if (random >= 85 && random < 90 && PlayerPrefs.GetInt("dog10B") == 0)
            {
                money -= 100;
                PlayerPrefs.SetInt("Money", money);
                PlayerPrefs.SetInt("dog10B", 1);
                StartCoroutine(RandomBuyEnum("Dog10"));
            }
            else if (random >= 90 && random < 95 && PlayerPrefs.GetInt("dog11B") == 0)
            {
                money -= 100;
                PlayerPrefs.SetInt("Money", money);
                PlayerPrefs.SetInt("dog11B", 1);
                StartCoroutine(RandomBuyEnum("Dog11"));
            }
            else if (random >= 95 && random < 100 && PlayerPrefs.GetInt("dog12B") == 0)
            {
                // Dog12 covers 95-99. The roll of 100 sits just above this band and always reaches
                // the else.
                money -= 100;
                PlayerPrefs.SetInt("Money", money);
                PlayerPrefs.SetInt("dog12B", 1);
                StartCoroutine(RandomBuyEnum("Dog12"));
            }
            else
            {
                // Reached when the rolled dog is already owned or the roll was 100. Nothing is
                // spent here, and the next frame rolls again as long as money is still at least
                // 100 and some dog from Dog2 to Dog12 is still unowned.
                for (int i = 2; i <= 12; i++)
                {
                    // The key is built the same way the branches name it; for example, i = 7 gives
                    // "dog7B".
                    if (PlayerPrefs.GetInt("dog" + i + "B") == 0)
                    {
                        // The flag is set as soon as any unowned dog is found. When all eleven
                        // from Dog2 to Dog12 are owned it stays false, so no reroll happens and no
                        // money changes.
                        again = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Opens the popup, waits 0.5 seconds of scaled game time, then fills in the dog's sprite,
    /// rarity word and color. It also updates that dog's shop icon so it looks owned without
    /// reloading the scene. A name outside Dog2 to Dog12 leaves the popup open with nothing new on
    /// it. If Time.timeScale is 0, WaitForSeconds never finishes and the content never appears.
    /// </summary>
    IEnumerator RandomBuyEnum(string dogName)
    {
        // The popup is shown before the wait, so for that half second it holds whatever Okeybtn
        // left behind: a cleared image and an empty label.
        randomBuy.SetActive(true);
        yield return new WaitForSeconds(0.5f);

        if (dogName == "Dog2")
        {
            // The same sprite goes on the popup and on dogList[1], the icon Start would set from
            // "dog2B" on the next load.
            RandomBuyDogImage.sprite = dogImage[1];
            dogList[1].GetComponent<Image>().sprite = dogImage[1];
            // COMMON covers Dog2 to Dog4, the three 15-value bands at the bottom of the roll.
            RandomBuyDogClassText.text = "COMMON";
            RandomBuyDogClassText.color = Color.gray;
        }
        else if (dogName == "Dog3")
        {
            RandomBuyDogImage.sprite = dogImage[2];
            dogList[2].GetComponent<Image>().sprite = dogImage[2];
            RandomBuyDogClassText.text = "COMMON";
            RandomBuyDogClassText.color = Color.gray;
        }
        else if (dogName == "Dog4")
        {
            RandomBuyDogImage.sprite = dogImage[3];
            dogList[3].GetComponent<Image>().sprite = dogImage[3];
            RandomBuyDogClassText.text = "COMMON";
            RandomBuyDogClassText.color = Color.gray;
        }
        else if (dogName == "Dog5")
        {
            RandomBuyDogImage.sprite = dogImage[4];
            dogList[4].GetComponent<Image>().sprite = dogImage[4];
            // RARE covers Dog5 to Dog8, the four 9-value bands in the middle of the roll.
            RandomBuyDogClassText.text = "RARE";
            RandomBuyDogClassText.color = Color.blue;
        }
        else if (dogName == "Dog6")
        {
            RandomBuyDogImage.sprite = dogImage[5];
            dogList[5].GetComponent<Image>().sprite = dogImage[5];
            RandomBuyDogClassText.text = "RARE";
            RandomBuyDogClassText.color = Color.blue;
        }
        else if (dogName == "Dog7")
        {
            RandomBuyDogImage.sprite = dogImage[6];
            dogList[6].GetComponent<Image>().sprite = dogImage[6];
            RandomBuyDogClassText.text = "RARE";
            RandomBuyDogClassText.color = Color.blue;
        }
        else if (dogName == "Dog8")
        {
            RandomBuyDogImage.sprite = dogImage[7];
            dogList[7].GetComponent<Image>().sprite = dogImage[7];
            RandomBuyDogClassText.text = "RARE";
            RandomBuyDogClassText.color = Color.blue;
        }
        else if (dogName == "Dog9")
        {
            RandomBuyDogImage.sprite = dogImage[8];
            dogList[8].GetComponent<Image>().sprite = dogImage[8];
            // EPIC covers Dog9 to Dog12, the 4- and 5-value bands at the top of the roll.
            RandomBuyDogClassText.text = "EPIC";
            RandomBuyDogClassText.color = Color.magenta;
        }
        else if (dogName == "Dog10")
        {
            RandomBuyDogImage.sprite = dogImage[9];
            dogList[9].GetComponent<Image>().sprite = dogImage[9];
            RandomBuyDogClassText.text = "EPIC";
            RandomBuyDogClassText.color = Color.magenta;
        }
        else if (dogName == "Dog11")
        {
            RandomBuyDogImage.sprite = dogImage[10];
            dogList[10].GetComponent<Image>().sprite = dogImage[10];
            RandomBuyDogClassText.text = "EPIC";
            RandomBuyDogClassText.color = Color.magenta;
        }
        else if (dogName == "Dog12")
        {
            // Entry 11 is the last index used in both dogImage and dogList, which is why each
            // array needs at least twelve elements.
            RandomBuyDogImage.sprite = dogImage[11];
            dogList[11].GetComponent<Image>().sprite = dogImage[11];
            RandomBuyDogClassText.text = "EPIC";
            RandomBuyDogClassText.color = Color.magenta;
        }
    }

    /// <summary>
    /// Hides the popup and clears its image and label, so the next reveal does not briefly show the
    /// previous dog during its half-second wait.
    /// </summary>
    public void Okeybtn()
    {
        randomBuy.SetActive(false);
        RandomBuyDogImage.sprite = null;
        RandomBuyDogClassText.text = string.Empty;

    }

    /// <summary>
    /// Loads the scene named "MainMenu", which replaces this one, so that name must match a scene
    /// included in the build. Nothing needs flushing first, because every change on this screen is
    /// written to PlayerPrefs when it happens.
    /// </summary>
    public void MainMenubtn()
    {
        SceneManager.LoadScene("MainMenu");
    }

    #endregion

    #region Shop
    /// <summary>
    /// Saves dogName under "Dog" and moves the marker to it, but only for Dog1, which needs no
    /// purchase, or for a dog whose flag is 1. For an unowned dog, or any name outside Dog1 to
    /// Dog12, nothing is saved and the marker stays where it was. The comparisons are exact and
    /// case-sensitive, so "dog2" matches nothing.
    /// </summary>
    public void SelectedDog(string dogName)
    {
        //main menu deki equip ile karýţsýn diye Dog deđiţkenine ayrý bir dođtag eđer karakter alýnmýţsa karakteri seçtiriyoruz.
        //Fakat use kýsmýna PlayerPrefs i i yazdýrýp hemen alýnmamýţ olanlar için false veriyorum.
        //Eđer alýnmýţ isedeyani PlayerPrefsten 1 gelirse True veriyorum.

        if (dogName == "Dog1")
        {
            // Dog1 skips the ownership check, and no "dog1B" flag is read anywhere in this class.
            PlayerPrefs.SetString("Dog", dogName);
            useImage[0].gameObject.SetActive(true);
            useImage[1].gameObject.SetActive(false);
            useImage[2].gameObject.SetActive(false);
            useImage[3].gameObject.SetActive(false);
            useImage[4].gameObject.SetActive(false);
            useImage[5].gameObject.SetActive(false);
            useImage[6].gameObject.SetActive(false);
            useImage[7].gameObject.SetActive(false);
            useImage[8].gameObject.SetActive(false);
            useImage[9].gameObject.SetActive(false);
            useImage[10].gameObject.SetActive(false);
            useImage[11].gameObject.SetActive(false);
        }
        else if (dogName == "Dog2" && PlayerPrefs.GetInt("dog2B") == 1)
        {
            // The name is saved before the markers change. Start reads this key on the next load
            // to switch on the same marker.
            PlayerPrefs.SetString("Dog", dogName);
            // All twelve markers are set every time, so the previously chosen marker is turned off
            // whichever one it was.
            useImage[0].gameObject.SetActive(false);
            useImage[1].gameObject.SetActive(true);
            useImage[2].gameObject.SetActive(false);
            useImage[3].gameObject.SetActive(false);
            useImage[4].gameObject.SetActive(false);
            useImage[5].gameObject.SetActive(false);
            useImage[6].gameObject.SetActive(false);
            useImage[7].gameObject.SetActive(false);
            useImage[8].gameObject.SetActive(false);
            useImage[9].gameObject.SetActive(false);
            useImage[10].gameObject.SetActive(false);
            useImage[11].gameObject.SetActive(false);
        }
        else if (dogName == "Dog3" && PlayerPrefs.GetInt("dog3B") == 1)
        {
            PlayerPrefs.SetString("Dog", dogName);
            useImage[0].gameObject.SetActive(false);
            useImage[1].gameObject.SetActive(false);
            useImage[2].gameObject.SetActive(true);
            useImage[3].gameObject.SetActive(false);
            useImage[4].gameObject.SetActive(false);
            useImage[5].gameObject.SetActive(false);
            useImage[6].gameObject.SetActive(false);
            useImage[7].gameObject.SetActive(false);
            useImage[8].gameObject.SetActive(false);
            useImage[9].gameObject.SetActive(false);
            useImage[10].gameObject.SetActive(false);
            useImage[11].gameObject.SetActive(false);
        }
        else if (dogName == "Dog4" && PlayerPrefs.GetInt("dog4B") == 1)
        {
            // Like the other owned-dog branches: the flag must already be 1, which in this class
            // only a successful RandomBuy writes.
            PlayerPrefs.SetString("Dog", dogName);
            useImage[0].gameObject.SetActive(false);
            useImage[1].gameObject.SetActive(false);
            useImage[2].gameObject.SetActive(false);
            useImage[3].gameObject.SetActive(true);
            useImage[4].gameObject.SetActive(false);
            useImage[5].gameObject.SetActive(false);
            useImage[6].gameObject.SetActive(false);
            useImage[7].gameObject.SetActive(false);
            useImage[8].gameObject.SetActive(false);
            useImage[9].gameObject.SetActive(false);
            useImage[10].gameObject.SetActive(false);
            useImage[11].gameObject.SetActive(false);
        }
        else if (dogName == "Dog5" && PlayerPrefs.GetInt("dog5B") == 1)
        {
            PlayerPrefs.SetString("Dog", dogName);
            useImage[0].gameObject.SetActive(false);
            useImage[1].gameObject.SetActive(false);
            useImage[2].gameObject.SetActive(false);
            useImage[3].gameObject.SetActive(false);
            useImage[4].gameObject.SetActive(true);
            useImage[5].gameObject.SetActive(false);
            useImage[6].gameObject.SetActive(false);
            useImage[7].gameObject.SetActive(false);
            useImage[8].gameObject.SetActive(false);
            useImage[9].gameObject.SetActive(false);
            useImage[10].gameObject.SetActive(false);
            useImage[11].gameObject.SetActive(false);
        }
        else if (dogName == "Dog6" && PlayerPrefs.GetInt("dog6B") == 1)
        {
            PlayerPrefs.SetString("Dog", dogName);
            useImage[0].gameObject.SetActive(false);
            useImage[1].gameObject.SetActive(false);
            useImage[2].gameObject.SetActive(false);
            useImage[3].gameObject.SetActive(false);
            useImage[4].gameObject.SetActive(false);
            useImage[5].gameObject.SetActive(true);
            useImage[6].gameObject.SetActive(false);
            useImage[7].gameObject.SetActive(false);
            useImage[8].gameObject.SetActive(false);
            useImage[9].gameObject.SetActive(false);
            useImage[10].gameObject.SetActive(false);
            useImage[11].gameObject.SetActive(false);
        }
        else if (dogName == "Dog7" && PlayerPrefs.GetInt("dog7B") == 1)
        {
            PlayerPrefs.SetString("Dog", dogName);
            useImage[0].gameObject.SetActive(false);
            useImage[1].gameObject.SetActive(false);
            useImage[2].gameObject.SetActive(false);
            useImage[3].gameObject.SetActive(false);
            useImage[4].gameObject.SetActive(false);
            useImage[5].gameObject.SetActive(false);
            useImage[6].gameObject.SetActive(true);
            useImage[7].gameObject.SetActive(false);
            useImage[8].gameObject.SetActive(false);
            useImage[9].gameObject.SetActive(false);
            useImage[10].gameObject.SetActive(false);
            useImage[11].gameObject.SetActive(false);
        }
        else if (dogName == "Dog8" && PlayerPrefs.GetInt("dog8B") == 1)
        {
            PlayerPrefs.SetString("Dog", dogName);
            useImage[0].gameObject.SetActive(false);
            useImage[1].gameObject.SetActive(false);
            useImage[2].gameObject.SetActive(false);
            useImage[3].gameObject.SetActive(false);
            useImage[4].gameObject.SetActive(false);
            useImage[5].gameObject.SetActive(false);
            useImage[6].gameObject.SetActive(false);
            useImage[7].gameObject.SetActive(true);
            useImage[8].gameObject.SetActive(false);
            useImage[9].gameObject.SetActive(false);
            useImage[10].gameObject.SetActive(false);
            useImage[11].gameObject.SetActive(false);
        }
        else if (dogName == "Dog9" && PlayerPrefs.GetInt("dog9B") == 1)
        {
            PlayerPrefs.SetString("Dog", dogName);
            useImage[0].gameObject.SetActive(false);
            useImage[1].gameObject.SetActive(false);
            useImage[2].gameObject.SetActive(false);
            useImage[3].gameObject.SetActive(false);
            useImage[4].gameObject.SetActive(false);
            useImage[5].gameObject.SetActive(false);
            useImage[6].gameObject.SetActive(false);
            useImage[7].gameObject.SetActive(false);
            useImage[8].gameObject.SetActive(true);
            useImage[9].gameObject.SetActive(false);
            useImage[10].gameObject.SetActive(false);
            useImage[11].gameObject.SetActive(false);
        }
        else if (dogName == "Dog10" && PlayerPrefs.GetInt("dog10B") == 1)
        {
            PlayerPrefs.SetString("Dog", dogName);
            useImage[0].gameObject.SetActive(false);
            useImage[1].gameObject.SetActive(false);
            useImage[2].gameObject.SetActive(false);
            useImage[3].gameObject.SetActive(false);
            useImage[4].gameObject.SetActive(false);
            useImage[5].gameObject.SetActive(false);
            useImage[6].gameObject.SetActive(false);
            useImage[7].gameObject.SetActive(false);
            useImage[8].gameObject.SetActive(false);
            useImage[9].gameObject.SetActive(true);
            useImage[10].gameObject.SetActive(false);
            useImage[11].gameObject.SetActive(false);
        }
        else if (dogName == "Dog11" && PlayerPrefs.GetInt("dog11B") == 1)
        {
            PlayerPrefs.SetString("Dog", dogName);
            useImage[0].gameObject.SetActive(false);
            useImage[1].gameObject.SetActive(false);
            useImage[2].gameObject.SetActive(false);
            useImage[3].gameObject.SetActive(false);
            useImage[4].gameObject.SetActive(false);
            useImage[5].gameObject.SetActive(false);
            useImage[6].gameObject.SetActive(false);
            useImage[7].gameObject.SetActive(false);
            useImage[8].gameObject.SetActive(false);
            useImage[9].gameObject.SetActive(false);
            useImage[10].gameObject.SetActive(true);
            useImage[11].gameObject.SetActive(false);
        }
        else if (dogName == "Dog12" && PlayerPrefs.GetInt("dog12B") == 1)
        {
            // The last branch. Adding a thirteenth dog would need a new branch here, a thirteenth
            // entry in each array, and its own band and flag in RandomBuy and Start.
            PlayerPrefs.SetString("Dog", dogName);
            useImage[0].gameObject.SetActive(false);
            useImage[1].gameObject.SetActive(false);
            useImage[2].gameObject.SetActive(false);
            useImage[3].gameObject.SetActive(false);
            useImage[4].gameObject.SetActive(false);
            useImage[5].gameObject.SetActive(false);
            useImage[6].gameObject.SetActive(false);
            useImage[7].gameObject.SetActive(false);
            useImage[8].gameObject.SetActive(false);
            useImage[9].gameObject.SetActive(false);
            useImage[10].gameObject.SetActive(false);
            useImage[11].gameObject.SetActive(true);
        }
    }
    #endregion Shop
}
