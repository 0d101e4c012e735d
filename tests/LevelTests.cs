/*
 * Each test sets PlayerPrefs, loads a level scene through GameTest.Load (one frame runs Start) and
 * then runs frames. It checks the dog's position, its jump charge and the slider, the prefs and
 * the clones that appear in the standard level layout from Scenes.BuildLevel. That layout has
 * coins at z 2, 3 and 4, an enemy at z 9 and the finish at z 20.
 */
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
    [Fact]
    public void ALevelShowsTheSelectedDogOnly()
    {
        PlayerPrefs.SetString("Dog", "Dog3");
        PlayerController player = Load<PlayerController>("Level1");

        for (int i = 0; i < 12; i++)
        {
            // The dogs are Dog1 to Dog12 in order, so "Dog3" is index 2 and must be the only
            // active one.
            Assert.Equal(i == 2, player.dogs[i].activeSelf);
        }
    }

    [Fact]
    public void TheDogRunsAndHoldingChargesAJumpThatReleaseFiresWithItsSound()
    {
        PlayerController player = Load<PlayerController>("Level1");
        Engine.Step();
        float z = player.transform.position.z;
        Engine.Step();
        // One frame moves the dog by speed times 0.02 along z, checked to three decimals.
        Assert.Equal(z + player.speed * Time.deltaTime, player.transform.position.z, 3);

        player.JumpDown();
        Engine.Run(0.2f);
        // After 10 frames of holding, the charge is expected at 1 + 10 × 0.15 = 2.5.
        Assert.Equal(1f + 10 * 0.15f, player.jumpSpeed, 3);
        Engine.Run(1f);
        // After a further 50 frames, the charge is expected to have stopped at 8.05, with the
        // slider at its top of 1.
        Assert.Equal(8.05f, player.jumpSpeed, 3);
        Assert.Equal(1f, player.slider.value);

        Assert.Contains("plays Jump", Printed(player.JumpUp));
        Engine.Step();
        Assert.True(player.transform.position.y > 0);
        // Releasing is expected to reset the charge to 4 and the slider to 0, and the jump lands
        // back on the ground within a second.
        Assert.Equal(4f, player.jumpSpeed);
        Assert.Equal(0f, player.slider.value);
        Engine.Run(1f);
        Assert.Equal(0f, player.transform.position.y);
    }

    [Fact]
    public void HittingTheEnemyKillsTheDogShowsGameOverAndAnAdOnEveryThirdDeath()
    {
        // Two deaths are stored beforehand, so this death is the third, the one that shows an ad;
        // StepUntil stops in the frame the count changes.
        PlayerPrefs.SetInt("DeadCount", 2);
        PlayerController player = Load<PlayerController>("Level1");
        string printed = Printed(() => StepUntil(() => PlayerPrefs.GetInt("DeadCount") != 2));
        Assert.Contains("interstitial ad", printed);
        Assert.True(player.isDead);
        Assert.NotNull(GameObject.Find("DeadParticle(Clone)"));
        // The game-over screen is expected to stay hidden at the moment of death, appear within a
        // second and be followed 0.2 s later by the player's removal.
        Assert.False(player.gameOver.activeSelf);

        Engine.Run(1f);
        Assert.True(player.gameOver.activeSelf);
        Assert.NotNull(Object.FindObjectOfType<PlayerController>());
        Engine.Run(0.2f);
        Assert.Null(Object.FindObjectOfType<PlayerController>());

        // A dead dog that still runs into the finish neither completes the level nor unlocks the next.
        player = Load<PlayerController>("Level1");
        // Raised to y 5, the 10-high finish box spans y 0 to 10 and z 9.5 to 10.5, right behind
        // the enemy at z 9, so the dog dies and then enters it.
        GameObject.Find("Finish").transform.position = new Vector3(0, 5, 10);
        printed = Printed(() => StepUntil(() => PlayerPrefs.GetInt("DeadCount") != 3));
        // The count goes from 3 to 4, and a fourth death is not a third one, so no ad is expected.
        Assert.Equal(4, PlayerPrefs.GetInt("DeadCount"));
        Assert.DoesNotContain("interstitial ad", printed);
        Engine.Run(1.5f);
        Assert.Null(GameObject.Find("FinishParticle(Clone)"));
        Assert.False(player.complete.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("Level2"));
    }

    [Fact]
    public void AChargedJumpClearsTheEnemyAndTheFinishCompletesAndUnlocksTheNextLevel()
    {
        // Completing Level15 is expected to set the next level's key, Level16, to 1.
        PlayerController player = Load<PlayerController>("Level15");
        player.JumpDown();
        Engine.Run(1f);
        Printed(player.JumpUp);
        Engine.Run(4f);

        Assert.Equal(0, PlayerPrefs.GetInt("DeadCount"));
        Assert.NotNull(GameObject.Find("FinishParticle(Clone)"));
        Assert.True(player.complete.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("Level16"));
    }

    [Fact]
    public void TouchingACoinRemovesItWithAParticleAndAddsOneCoin()
    {
        PlayerPrefs.SetInt("Money", 5);
        Load<PlayerController>("Level1");
        Engine.Run(0.6f);

        // The three coins at z 2, 3 and 4 are all reached within 0.6 s, giving 5 + 3 = 8, and
        // every PointOne object is expected gone.
        Assert.Equal(8, PlayerPrefs.GetInt("Money"));
        Assert.Null(GameObject.FindGameObjectWithTag("PointOne"));
        Assert.NotNull(GameObject.Find("PointParticle(Clone)"));
    }
}
