/*
 * Tests that play a level through the PlayTest base and check the outcome for each level, car and
 * pickup. Static settings such as RCC_Settings.Instance.behaviorType,
 * LevelController.currentLevelCount, Model.showReklam and Model.reklamCount are set before Play,
 * so the level reads them when it starts. The tests then drive PlayScene with touches and frame
 * steps, and read results from play, car and UI text.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

// The rules, branches and error paths the jobs rest on.
public class RuleTests : PlayTest
{
    [Theory]
    [InlineData(3, 3, 45, 55f, RCC_Settings.BehaviorType.Custom)]
    [InlineData(5, 3, 80, 446.5f, RCC_Settings.BehaviorType.Custom)]
    [InlineData(8, 5, 65, 209.1f, RCC_Settings.BehaviorType.Custom)]
    [InlineData(11, 5, 100, 53.1f, RCC_Settings.BehaviorType.Custom)]
    [InlineData(14, 6, 90, 42.2f, RCC_Settings.BehaviorType.Custom)]
    [InlineData(16, 8, 85, 42.2f, RCC_Settings.BehaviorType.Custom)]
    [InlineData(-100, 0, 60, 96f, RCC_Settings.BehaviorType.SemiArcade)]
    [InlineData(0, 0, 60, 0f, RCC_Settings.BehaviorType.Custom)]
    public void EachLevelBlockSetsItsTrafficTimeAndStartSpot(int level, int traffic, int time, float startX, RCC_Settings.BehaviorType handling)
    {
        // Handling is reset to Custom before every case, so any other value must come from the
        // level itself. The -100 case expects SemiArcade.
        RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Custom;
        Play(level);
        Assert.Equal(traffic, play.trafficSpawner.amount);
        Assert.Equal(time, play.bolumSuresi);
        Assert.Equal(startX, car.gameObject.transform.position.x);
        Assert.Equal(handling, RCC_Settings.Instance.behaviorType);
    }

    [Theory]
    [InlineData(0, "Culvert(Clone)", 160f, 1700f, 1250f)]
    [InlineData(1, "Auris(Clone)", 180f, 1700f, 1450f)]
    [InlineData(3, "Focus(Clone)", 240f, 2100f, 1850f)]
    [InlineData(4, "Rc4(Clone)", 260f, 2300f, 2050f)]
    [InlineData(5, "TT1(Clone)", 260f, 2500f, 2250f)]
    public void EachCarGetsItsOwnSpeedTorqueAndBrake(int carIndex, string name, float speed, float torque, float brake)
    {
        // Every car runs on level 2, so only the car index changes between cases.
        Play(2, carIndex);
        Assert.Equal(name, car.gameObject.name);
        Assert.Equal(new[] { speed, torque, brake }, new[] { car.maximumSpeed, car.maximumTorque, car.maximumBrake });
    }

    [Fact]
    public void LevelMinus100OverridesTheCarsHandling()
    {
        // Car 0 normally has 160/1700/1250, as the car test shows, so the 210/2000/2000 values
        // here come from the level -100 override.
        Play(-100, 0);
        Assert.True(car.NOS && car.ESP && car.steeringSensitivity);
        Assert.False(car.counterSteering || car.SH || car.TCS || car.ABS);
        Assert.Equal(new[] { 210f, 2000f, 2000f }, new[] { car.maximumSpeed, car.maximumTorque, car.maximumBrake });
    }

    [Theory]
    [InlineData(9, "$1000")]
    [InlineData(19, "$2000")]
    [InlineData(30, "$3000")]
    [InlineData(31, "$0")]
    public void CompletionBonusFollowsTheLevelCount(int levelCount, string bonus)
    {
        // Set before Play, because the bonus is read from this static count. The count 31 is the
        // first case that pays $0.
        LevelController.currentLevelCount = levelCount;
        Play(2);
        PlayScene.Touch(PlayScene.finishLine);
        Assert.Equal(bonus, play.winLevelCompletedBonus.text);
    }

    [Fact]
    public void InterstitialOnTwoGamesOfThreeWhileAdsAreOn()
    {
        // Each call wins level 2. Interstitials returns how many ads showed during it.
        System.Action win = () => { Play(2); PlayScene.Touch(PlayScene.finishLine); };
        Model.showReklam = 0;
        Model.reklamCount = 0;
        // With both counters at zero, the first win shows no ad and the next two show one each.
        Assert.Equal(new[] { 0, 1, 1 }, new[] { Interstitials(win), Interstitials(win), Interstitials(win) });
        Model.showReklam = 1;
        Model.reklamCount = 1;
        Assert.Equal(0, Interstitials(win));
    }

    [Fact]
    public void LevelMinus100LossPaysTimePickupDollarsInsteadOfTopSpeed()
    {
        Play(-100, 5);
        PlayScene.Frames(CountdownFrames);
        // Set after the countdown so the level cannot overwrite it. The loss text must still show
        // the pickup dollars, not a value based on this speed.
        car.speed = 90f;
        PlayScene.Touch(PlayScene.timePickup);
        PlayScene.Frames(66 * 60);
        Assert.True(play.lostCanvas.gameObject.activeSelf);
        Assert.Equal("$100", play.lostCarHighSpeedBonus.text);
        Assert.Equal("$280", play.lostTotalBonus.text);
    }

    [Fact]
    public void NoExtraTimeOnceTheTimerIsAtZero()
    {
        Play(2);
        // This many frames drains the level 2 timer to zero before the pickup is touched.
        PlayScene.Frames(CountdownFrames + 51 * 60);
        PlayScene.Touch(PlayScene.timePickup);
        Assert.Equal("0", play.bolumSuresiText.text);
        Assert.False(play.extraTimeLabel.gameObject.activeSelf);
    }

    [Fact]
    public void PickupCollectsNothingForAnUnlistedTagOrNoTags()
    {
        Play(2);
        int collected = 0;
        PlayScene.nosPickup.OnCollected.AddListener(o => collected++);
        // The collider sits on a new untagged object, so it should not match any listed tag.
        PlayScene.nosPickup.gameObject.SendMessage("OnTriggerEnter", new GameObject("Rock").AddComponent<Collider>());
        foreach (string[] tags in new[] { null, new string[0] })
        {
            // The tag list is private, so reflection sets it to null and then to empty.
            typeof(CarCollectScript).GetField("CollideWithTags", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(PlayScene.nosPickup, tags);
            PlayScene.Touch(PlayScene.nosPickup);
        }
        PlayScene.Frames(1);
        Assert.Equal(0, collected);
        // UnityEngine.Object converts to false once destroyed, so this checks the pickup still
        // exists.
        Assert.True((bool)PlayScene.nosPickup.gameObject);
    }
}
