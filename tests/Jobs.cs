/*
 * xUnit tests that drive the example through its text commands. Each test's constructor sends
 * console output to a StringWriter and calls Program.Start, so every test begins from a fresh
 * player. Helpers chain commands into play sequences (Play, Shoot, GameOver). The checks read
 * active objects by name and count printed lines by their prefix.
 */
using System;
using System.IO;
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

// The engine stand-in is static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the example afresh and drives it with its own commands.
public class Jobs
{
    readonly StringWriter output = new StringWriter();

    public Jobs()
    {
        Console.SetOut(output);
        Program.Start();
    }

    static void Run(params string[] commands)
    {
        foreach (string command in commands) {
            Program.Command(command);
        }
    }

    /// <summary>
    /// Find sees only active objects, so these helpers throw on a missing or inactive name; checks
    /// for absence use Find directly.
    /// </summary>
    static string Text(string name) => GameObject.Find(name).GetComponent<Text>().text;

    static Vector3 Position(string name) => GameObject.Find(name).transform.position;

    static int Count(string name) => Object.FindObjectsOfType<GameObject>().Count(o => o.name == name);

    int Printed(string start) => output.ToString().Split('\n').Count(l => l.StartsWith(start));

    /// <summary>
    /// After 3.1 s the menu is up; ChangeLevel 0 asks for the game, and one more step builds it and
    /// runs its Start methods.
    /// </summary>
    static void Play() => Run("wait 3.1", "click Menu ChangeLevel 0", "wait 0.02");

    // Fires once the arrow is between low and high: -1 to 0.4 scores, 1 to 1.3 hits the rim, 1.8 and
    // above falls short.
    static void Shoot(float low, float high)
    {
        // Steps one frame at a time. The arrow moves 0.1 per step at first, less than the width of
        // any band, so it cannot jump over one.
        while (Position("Arrow").y < low || Position("Arrow").y > high) {
            Run("wait 0.02");
        }
        Run("fire");
    }

    static float ThrowSpeedZ() => GameObject.Find("Ball(Clone)").GetComponent<Rigidbody>().velocity.z;

    // One goal, then four misses.
    static void GameOver()
    {
        // Five shots in all, each miss followed by 3 s before the next shot; the game then ends
        // with a score of 1.
        Play();
        Shoot(-1, 0.4f);
        Run("wait 1.2");
        for (int i = 0; i < 4; i++) {
            Shoot(1.8f, 3);
            Run("wait 3");
        }
    }

    static void AssertCarousel(params string[] leftCentreRightOutside)
    {
        // Left, centre, right and a hidden slot above. The centre item has scale 200 and is
        // opaque; the others have scale 4 and are transparent.
        Vector3[] slots = { new Vector3(-137, 56, 0), new Vector3(0, 56, 0), new Vector3(137, 56, 0), new Vector3(0, 190, 0) };
        for (int i = 0; i < 4; i++) {
            Transform item = GameObject.Find(leftCentreRightOutside[i]).transform;
            // == is the struct's tolerant comparison; Assert.Equal on a Vector3 would compare
            // fields exactly, because Equals is not overridden.
            Assert.True(item.position == slots[i]);
            Assert.Equal(i == 1 ? 200 : 4, item.localScale.x);
            Assert.Equal(i == 1 ? 1 : 0, item.GetComponent<Image>().color.a);
        }
    }

    [Fact]
    public void SplashLoadsTheMenuAfterThreeSeconds()
    {
        Run("wait 2.9");
        Assert.NotNull(GameObject.Find("Splash"));
        Run("wait 0.2");
        Assert.Null(GameObject.Find("Splash"));
        Assert.NotNull(GameObject.Find("Menu"));
    }

    [Fact]
    public void MenuButtonsFlyIn()
    {
        Run("wait 3.1");
        Assert.Equal(-400, Position("StartButton").x);
        Assert.Equal(400, Position("QuitButton").x);
        Assert.Equal(0, GameObject.Find("QuitButton").GetComponent<Image>().color.a);
        Run("wait 1.5");
        Assert.InRange(Position("StartButton").x, -399, -1);
        Run("wait 0.5");
        Assert.Equal(0, Position("StartButton").x);
        Run("wait 1.5");
        Assert.Equal(new Vector3(0, 40, 0), Position("StartButton"));
        Assert.Equal(new Vector3(0, -80, 0), Position("QuitButton"));
        foreach (string button in new[] { "MoreGamesButton", "RateButton", "QuitButton" }) {
            Assert.Equal(1, GameObject.Find(button).GetComponent<Image>().color.a);
        }
    }

    [Fact]
    public void MenuScreensSlideTheCamera()
    {
        Run("wait 3.1", "click Menu MoveCameraToScreenNumber 2", "wait 0.1");
        // 0.1 s after the click the camera is between its old x and the target; 0.2 s later it has
        // reached x 12.98.
        Assert.InRange(Camera.main.transform.position.x, 1, 12);
        Run("wait 0.2");
        Assert.Equal(12.98f, Camera.main.transform.position.x);
        Time.timeScale = 0;
        Run("click Menu StartTime");
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void CarouselSlidesBothWays()
    {
        Run("wait 3.1");
        AssertCarousel("Ball2", "Ball0", "Ball1", "Ball3");
        Run("click Menu ClickMeToSlideLeft", "wait 0.4");
        AssertCarousel("Ball3", "Ball2", "Ball0", "Ball1");
        Run("click Menu ClickMeToSlideRight", "wait 0.4");
        AssertCarousel("Ball2", "Ball0", "Ball1", "Ball3");
    }

    [Fact]
    public void CarouselClickDuringASlideMovesOnlyItemsOnASlot()
    {
        // The right click lands 0.1 s into the left slide, yet the carousel ends as it would after
        // the left slide alone.
        Run("wait 3.1", "click Menu ClickMeToSlideLeft", "wait 0.1", "click Menu ClickMeToSlideRight", "wait 0.4");
        AssertCarousel("Ball3", "Ball2", "Ball0", "Ball1");
    }

    [Fact]
    public void PickedColourShowsOnTheThrownBall()
    {
        Run("wait 3.1", "click Menu ChangeLevel 2", "wait 0.02", "fire", "look");
        Assert.Matches(@"Ball\(Clone\) .* colour RGBA\(0\.000, 1\.000, 0\.000, 1\.000\)", output.ToString());
    }

    [Fact]
    public void StoreLinksGoToThePlatform()
    {
        Run("wait 3.1", "click Menu MoreGames", "click Menu RateThisGame");
        Assert.Equal(2, Printed("OpenURL https://play.google.com/store/apps/"));
    }

    [Fact]
    public void MenuAdShowsOnlyOnAReturnToTheMenu()
    {
        Run("wait 3.1");
        Assert.Equal(0, Printed("Unity ad shown"));
        // Only the menu reached from the game shows an ad, and afterwards just one anchor object
        // exists.
        Run("click Menu ChangeLevel 0", "wait 0.1", "click PauseMenu BackLoadLevelAgain", "wait 0.1");
        Assert.Equal(1, Printed("Unity ad shown"));
        Assert.Equal(1, Count("anchor"));
    }

    [Fact]
    public void FireThrowsABallTrimmedByTheArrowHeight()
    {
        Play();
        float y = Position("Arrow").y;
        Run("wait 0.02");
        // The arrow climbs 0.1 per step. A throw's forward speed is 41 - 2y, so an arrow at 1.2
        // gives 38.6.
        Assert.Equal(y + 0.1f, Position("Arrow").y, 3);
        Shoot(1, 1.3f);
        y = Position("Arrow").y;
        Assert.Equal(41 - 2 * y, ThrowSpeedZ(), 3);
        Run("wait 0.02");
        Assert.Equal("4", Text("Shots"));
        // A second fire right after the throw changes nothing: the shot count, the single ball and
        // the arrow's exact height all stay the same.
        Run("fire", "wait 0.1");
        Assert.Equal("4", Text("Shots"));
        Assert.Equal(1, Count("Ball(Clone)"));
        Assert.Equal(y, Position("Arrow").y);
    }

    [Fact]
    public void GoalScoresAndRearmsTheShot()
    {
        Play();
        Shoot(-1, 0.4f);
        Run("wait 1.2");
        // A goal removes the ball, raises the arrow's speed to 0.13, leaves one particle copy for
        // up to 3 s and plays the goal sound once.
        Assert.Equal("1", Text("Score"));
        Assert.Equal(0, Count("Ball(Clone)"));
        Assert.Equal(0.13f, GameObject.Find("_BigBro").GetComponent<ShootScript>().arrowSpeed, 3);
        Assert.Equal(1, Count("Particles(Clone)"));
        Assert.Equal(1, Printed("Audio goal"));
        Run("fire", "wait 0.02");
        Assert.Equal("3", Text("Shots"));
        Run("wait 3");
        Assert.Equal(0, Count("Particles(Clone)"));
    }

    [Fact]
    public void MissFallsAwayAndTheNextShotStartsFromTheFullImpulse()
    {
        Play();
        Shoot(1, 1.3f);
        // A rim hit plays the basket and ball sounds once each; 2.85 s after the throw the ball is
        // gone and the score is unchanged.
        Run("wait 2.5");
        Assert.Equal(1, Count("Ball(Clone)"));
        Assert.Equal(1, Printed("Audio basket"));
        Assert.Equal(1, Printed("Audio ball"));
        Run("wait 0.35");
        Assert.Equal(0, Count("Ball(Clone)"));
        Assert.Equal("0", Text("Score"));
        Shoot(-1, 0.4f);
        Assert.Equal(41 - 2 * Position("Arrow").y, ThrowSpeedZ(), 3);
    }

    [Fact]
    public void BallKillerRearmsAtThreeSecondsAndRemovesTheBallAtFour()
    {
        Play();
        // Without gravity the ball can leave only through BallKiller. A fire 2.92 s after the
        // throw is refused, one at 3.16 s is taken, and the first ball is gone by 4.08 s.
        Physics.gravity = new Vector3(0, 0, 0);
        Run("fire", "wait 2.9", "fire", "wait 0.02");
        Assert.Equal("4", Text("Shots"));
        Run("wait 0.2", "fire", "wait 0.02");
        Assert.Equal("3", Text("Shots"));
        Assert.Equal(2, Count("Ball(Clone)"));
        Run("wait 0.9");
        Assert.Equal(1, Count("Ball(Clone)"));
    }

    [Fact]
    public void GoalWithTheLastShotGivesItBack()
    {
        Play();
        // Five goals in a row: the last one hands its shot back, so play goes on with 1 shot,
        // COMBO! shows, and it hides again within 2 s.
        for (int i = 0; i < 5; i++) {
            Shoot(-1, 0.4f);
            Run("wait 1.2");
        }
        Assert.Equal("5", Text("Score"));
        Assert.Equal("1", Text("Shots"));
        Assert.NotNull(GameObject.Find("Combo"));
        Assert.Null(GameObject.Find("PausePanel"));
        Run("wait 2");
        Assert.Null(GameObject.Find("Combo"));
    }

    [Fact]
    public void GameOverShowsTheScoreOnce()
    {
        GameOver();
        // Game over stops time, hides the arrow and writes the final score into the pause panel;
        // the light object is gone.
        Assert.Equal(0, Time.timeScale);
        Assert.False(GameObject.Find("Arrow").GetComponent<Renderer>().enabled);
        Assert.Equal("SCORE\n1\nTRY AGAIN", Text("PausePanel"));
        Assert.Null(GameObject.Find("Directional Light"));
        // While time is stopped, fire throws nothing, and the pause sound, the panel message and
        // the interstitial each appear exactly once.
        Run("fire", "wait 1");
        Assert.Equal(0, Count("Ball(Clone)"));
        Assert.Equal(1, Printed("Audio pause"));
        Assert.Equal(1, Printed("Panel Arrived"));
        Assert.Equal(1, Printed("Interstitial shown"));
    }

    [Fact]
    public void TryAgainAndBackToMenuSetTimeRunning()
    {
        GameOver();
        // CleanerMethod restarts the round with time running and 5 shots. BackLoadLevelAgain must
        // restart time too, even after the test has stopped it again.
        Run("click PauseMenu CleanerMethod", "wait 0.1");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("5", Text("Shots"));
        Assert.Null(GameObject.Find("PausePanel"));
        Time.timeScale = 0;
        Run("click PauseMenu BackLoadLevelAgain", "wait 0.1");
        Assert.Equal(1, Time.timeScale);
        Assert.NotNull(GameObject.Find("Menu"));
    }

    [Fact]
    public void InterstitialPurchaseCreditsOnlyTheTestSku()
    {
        GameOver();
        // Purchase needs the interstitial shown at game over. The handler turns down other SKUs
        // and null, and only the test SKU is finished and credited once.
        Assert.Null(InterstitialClient.Purchase("android.test.canceled"));
        Assert.Null(InterstitialClient.Purchase(null));
        Assert.DoesNotContain("Purchase Succeeded", output.ToString());
        Assert.True(InterstitialClient.Purchase("android.test.purchased").finished);
        Assert.Equal(1, Printed("Purchase Succeeded! Credit user here."));
    }
}
