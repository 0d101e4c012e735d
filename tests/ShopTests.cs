/*
 * Exercises the shop scene: the balance text, the owned dogs' images, the selected-dog marker and
 * the random purchase. Ownership is stored as "dog" + number + "B" set to 1, and the choice as the
 * Dog string. ShopScript's arrays are indexed by dog number minus one. Keys are set before Load so
 * the shop reads them when the scene starts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class ShopTests : GameTest
{
    /// <summary>
    /// Each of the 12 markers must be active exactly when its index matches, e.g. index 3 for Dog4.
    /// </summary>
    static void AssertOnlyMarker(ShopScript shop, int index)
    {
        for (int i = 0; i < 12; i++)
        {
            Assert.Equal(i == index, shop.useImage[i].gameObject.activeSelf);
        }
    }

    [Fact]
    public void TheShopShowsTheBalanceTheOwnedDogsAndTheSelectedDogsMarker()
    {
        PlayerPrefs.SetInt("Money", 250);
        PlayerPrefs.SetInt("dog4B", 1);
        PlayerPrefs.SetString("Dog", "Dog4");
        ShopScript shop = Load<ShopScript>("Shop");

        Assert.Equal("250", shop.moneyText.text);
        Assert.Same(shop.dogImage[3], shop.dogList[3].GetComponent<UnityEngine.UI.Image>().sprite);
        Assert.NotSame(shop.dogImage[2], shop.dogList[2].GetComponent<UnityEngine.UI.Image>().sprite);
        AssertOnlyMarker(shop, 3);

        // The balance is changed after loading, and after one step the text must show the new
        // value.
        PlayerPrefs.SetInt("Money", 40);
        Engine.Step();
        Assert.Equal("40", shop.moneyText.text);
    }

    [Fact]
    public void RandomBuyTakesOneHundredForAnUnownedDogAndRevealsItsRarity()
    {
        PlayerPrefs.SetInt("Money", 150);
        // Dogs 2 to 12 are owned except Dog9, which leaves Dog9 (index 8) as the only dog the
        // random buy can reveal.
        for (int n = 2; n <= 12; n++)
        {
            PlayerPrefs.SetInt("dog" + n + "B", n == 9 ? 0 : 1);
        }
        ShopScript shop = Load<ShopScript>("Shop");

        shop.RandomBuy();
        // The purchase may finish over several frames; the balance then drops from 150 to 50.
        StepUntil(() => PlayerPrefs.GetInt("dog9B") == 1);
        Assert.Equal(1, PlayerPrefs.GetInt("dog9B"));
        Assert.Equal(50, PlayerPrefs.GetInt("Money"));
        Assert.True(shop.randomBuy.activeSelf);

        // The image and the EPIC label are checked only after another half second of running.
        Engine.Run(0.5f);
        Assert.Same(shop.dogImage[8], shop.RandomBuyDogImage.sprite);
        Assert.Same(shop.dogImage[8], shop.dogList[8].GetComponent<UnityEngine.UI.Image>().sprite);
        Assert.Equal("EPIC", shop.RandomBuyDogClassText.text);
        Assert.Equal(Color.magenta, shop.RandomBuyDogClassText.color);

        shop.Okeybtn();
        Assert.False(shop.randomBuy.activeSelf);
        Assert.Null(shop.RandomBuyDogImage.sprite);
        Assert.Equal("", shop.RandomBuyDogClassText.text);

        // With every dog now owned, a second buy keeps the 50 and shows no panel even after a full
        // second.
        shop.RandomBuy();
        Engine.Run(1f);
        Assert.Equal(50, PlayerPrefs.GetInt("Money"));
        Assert.False(shop.randomBuy.activeSelf);
    }

    [Fact]
    public void ChoosingADogSavesAndMarksOnlyDog1OrAnOwnedDog()
    {
        PlayerPrefs.SetString("Dog", "Dog1");
        PlayerPrefs.SetInt("dog7B", 1);
        ShopScript shop = Load<ShopScript>("Shop");

        // Dog5 has no ownership key, so the choice stays Dog1 and the marker stays at index 0.
        shop.SelectedDog("Dog5");
        Assert.Equal("Dog1", PlayerPrefs.GetString("Dog"));
        AssertOnlyMarker(shop, 0);

        shop.SelectedDog("Dog7");
        Assert.Equal("Dog7", PlayerPrefs.GetString("Dog"));
        AssertOnlyMarker(shop, 6);

        // Dog1 can be chosen without any ownership key.
        shop.SelectedDog("Dog1");
        AssertOnlyMarker(shop, 0);

        shop.MainMenubtn();
        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
    }
}
