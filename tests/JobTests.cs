/*
 * Checks the play scene on level 2: each test loads it with Play, steps frames, touches triggers
 * or calls the game controller, and asserts on scene objects and PlayerPrefs. Play rebuilds every
 * scene object, but static state such as PlayerPrefs, RCC_Settings, Model and LevelController
 * carries over from earlier tests, so tests set it first or measure against a value read before
 * acting. At 60 frames per second, frame counts map to seconds, e.g. 600 frames are 10 s.
 */
using UnityEngine;
using Xunit;

// One test a job of ../shared/JOBS.md, played through the example's scene.
public class JobTests : PlayTest
{
    [Fact]
    public void LevelSetupSetsTheLevelsScene()
    {
        // Set to the other value first, so the Custom check proves the level set it.
        RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.SemiArcade;
        Play(2);
        Assert.Equal(3, play.trafficSpawner.amount);
        Assert.Equal(3, play.trafficSpawner.totalAmountOfCars);
        Assert.Equal(50, play.bolumSuresi);
        Assert.Same(play.skybox2, RenderSettings.skybox);
        Assert.False(play.tumEngeller.activeSelf);
        Assert.True(play.collectNOSObject.activeSelf);
        Assert.Equal(RCC_Settings.BehaviorType.Custom, RCC_Settings.Instance.behaviorType);
        Assert.Equal(new Vector3(55f, 2f, 33.3f), car.gameObject.transform.position);
        Assert.Equal(-6.7f, car.gameObject.transform.rotation.eulerAngles.y);
    }

    [Fact]
    public void GroundLayersGetTheirTexturesKeepingTiling()
    {
        Play(2);
        SplatPrototype[] layers = play.myTerrain.terrainData.splatPrototypes;
        Assert.Equal(3, layers.Length);
        for (int i = 0; i < layers.Length; i++)
        {
            Assert.Same(play.texx[i], layers[i].texture);
            // Tile size 10+i and offset (i, 0) are Build's values, checked to survive the texture
            // swap.
            Assert.Equal(new Vector2(10 + i, 10 + i), layers[i].tileSize);
            Assert.Equal(new Vector2(i, 0), layers[i].tileOffset);
        }
    }

    [Fact]
    public void StartSpawnsTheSelectedCarWithItsSettings()
    {
        Play(2, 2);
        // Index 2 picks Corolla, the third prefab Build registers.
        Assert.Equal("Corolla(Clone)", car.gameObject.name);
        Assert.True(car.canControl);
        Assert.Same(car.gameObject, PlayScene.carCamera.playerCar);
        Assert.Same(car, Object.FindObjectOfType<CarSelectedScript>().car);
        Assert.True(car.NOS && car.ESP && car.counterSteering && car.SH && car.TCS && car.ABS && car.steeringSensitivity);
        Assert.Equal(new[] { 200f, 2100f, 1650f }, new[] { car.maximumSpeed, car.maximumTorque, car.maximumBrake });
        Assert.True(play.NoS.gameObject.activeSelf);
        Assert.False(play.ControlButtons.activeSelf);
    }

    [Theory]
    [InlineData(0, false, false)]
    [InlineData(1, false, true)]
    [InlineData(2, true, false)]
    public void DriveModeSetsSteering(int mode, bool accelerometer, bool steeringWheel)
    {
        // Start from the opposite values so each check proves the mode wrote them: 0 sets neither,
        // 1 the steering wheel, 2 the accelerometer.
        RCC_Settings.Instance.useAccelerometerForSteering = !accelerometer;
        RCC_Settings.Instance.useSteeringWheelForSteering = !steeringWheel;
        Play(2, 2, mode);
        Assert.Equal(accelerometer, RCC_Settings.Instance.useAccelerometerForSteering);
        Assert.Equal(steeringWheel, RCC_Settings.Instance.useSteeringWheelForSteering);
    }

    [Fact]
    public void CountdownShowsThreeTwoOneThenTheTimerCountsDown()
    {
        Play(2);
        // Counting the load frame, these checks land at frames 41, 101, 161 and 221: inside the 3,
        // 2 and 1 steps, then just after the countdown.
        PlayScene.Frames(40);
        Assert.Same(play.number3, play.numberImage.sprite);
        PlayScene.Frames(60);
        Assert.Same(play.number2, play.numberImage.sprite);
        PlayScene.Frames(60);
        Assert.Same(play.number1, play.numberImage.sprite);
        Assert.False(play.ControlButtons.activeSelf);
        PlayScene.Frames(60);
        Assert.False(play.numberImage.gameObject.activeSelf);
        Assert.True(play.ControlButtons.activeSelf);
        Assert.Equal("50", play.bolumSuresiText.text);
        PlayScene.Frames(600);
        Assert.Equal("40", play.bolumSuresiText.text);
    }

    [Fact]
    public void WinPaysTheBonusesAndRaisesTheLevelCount()
    {
        // The static count is cleared so earlier tests don't change the LevelCount result.
        LevelController.currentLevelCount = 0;
        Play(2);
        PlayScene.Frames(CountdownFrames);
        // One frame at 120.4 sets the top speed; the win expects $120 for it.
        car.speed = 120.4f;
        PlayScene.Frames(1);
        car.speed = 50f;
        PlayScene.Frames(60);
        // Seconds left are read just before the finish, since the time bonus is $150 for each.
        int secondsLeft = int.Parse(play.bolumSuresiText.text);
        int gold = PlayerPrefs.GetInt("PlayerGold");
        PlayScene.Touch(PlayScene.finishLine);
        Assert.True(play.winCanvas.gameObject.activeSelf);
        Assert.False(car.gameObject.activeSelf);
        Assert.False(car.engineRunning);
        Assert.Equal("$" + secondsLeft * 150, play.winRemainingTimeBonus.text);
        Assert.Equal("$120", play.winCarHighSpeedBonus.text);
        Assert.Equal("$1000", play.winLevelCompletedBonus.text);
        // The total is the time bonus + 120 + 1000; with 48 s left that is 7200 + 1120 = 8320.
        Assert.Equal("$" + (secondsLeft * 150 + 1120), play.winTotalBonus.text);
        Assert.Equal(gold + secondsLeft * 150 + 1120, PlayerPrefs.GetInt("PlayerGold"));
        Assert.Equal(2, PlayerPrefs.GetInt("LevelCount"));
    }

    [Fact]
    public void LossAtZeroPaysSecondsPlayedAndTopSpeedOnce()
    {
        // Model's ad fields are static and set first, so the single expected interstitial doesn't
        // depend on earlier tests.
        Model.showReklam = 0;
        Model.reklamCount = 1;
        Play(2);
        PlayScene.Frames(CountdownFrames);
        car.speed = 80f;
        int gold = PlayerPrefs.GetInt("PlayerGold");
        // 51 s of frames run a second past the 50 s limit; counting "Interstitial ad shown" lines
        // expects exactly one ad, although frames keep running after zero.
        Assert.Equal(1, Interstitials(() => PlayScene.Frames(51 * 60)));
        Assert.True(play.lostCanvas.gameObject.activeSelf);
        Assert.Equal("0", play.bolumSuresiText.text);
        Assert.False(car.gameObject.activeSelf);
        Assert.False(car.engineRunning);
        Assert.Equal("$150", play.lostGamePlayedBonus.text);
        Assert.Equal("$80", play.lostCarHighSpeedBonus.text);
        // $150 for time played plus $80 for top speed makes the $230 total.
        Assert.Equal("$230", play.lostTotalBonus.text);
        Assert.Equal(gold + 230, PlayerPrefs.GetInt("PlayerGold"));
    }

    [Fact]
    public void PickupHandsItsObjectToListenersThenIsDestroyed()
    {
        Play(2);
        GameObject collected = null;
        // This listener is added after Build's, so it fires second with the same object.
        PlayScene.timePickup.OnCollected.AddListener(o => collected = o);
        PlayScene.Touch(PlayScene.timePickup);
        Assert.Same(PlayScene.timePickup.gameObject, collected);
        // The object is still alive right after Touch; the next frame ends with it destroyed,
        // because Destroy waits for the frame's end.
        Assert.True((bool)collected);
        PlayScene.Frames(1);
        Assert.False((bool)collected);
    }

    [Fact]
    public void TimePickupAddsFiveSecondsForAWhileInGreen()
    {
        Play(2);
        PlayScene.Frames(CountdownFrames);
        int secondsLeft = int.Parse(play.bolumSuresiText.text);
        PlayScene.Touch(PlayScene.timePickup);
        // The pickup is expected to add 5 s and turn the timer green at once.
        Assert.Equal((secondsLeft + 5).ToString(), play.bolumSuresiText.text);
        Assert.Equal(Color.green, play.bolumSuresiText.color);
        Assert.True(play.extraTimeLabel.gameObject.activeSelf);
        PlayScene.Frames(60);
        Assert.Equal((secondsLeft + 4).ToString(), play.bolumSuresiText.text);
        Assert.True(play.extraTimeLabel.gameObject.activeSelf);
        // After 95 frames, about 1.6 s, the timer is white again and the label is hidden.
        PlayScene.Frames(35);
        Assert.Equal(Color.white, play.bolumSuresiText.color);
        Assert.False(play.extraTimeLabel.gameObject.activeSelf);
    }

    [Fact]
    public void NosPickupShowsTheButtonAndBoosts()
    {
        Play(2);
        car.NOS = false;
        play.NoS.gameObject.SetActive(false);
        PlayScene.Touch(PlayScene.nosPickup);
        Assert.True(play.NoS.gameObject.activeSelf);
        Assert.True(car.NOS);
    }

    [Fact]
    public void MusicVolumeIsSetSavedAndReadBackOnTheNextLoad()
    {
        Play(2);
        play.Slider_Changed_Value(0.4f);
        Assert.Equal(0.4f, play.BgMusic.volume);
        // The reload makes a new AudioSource (volume 1) and Slider (0), so 0.4 here must come from
        // what was saved.
        Play(2);
        Assert.Equal(0.4f, play.BgMusic.volume);
        Assert.Equal(0.4f, play.musicSlider.normalizedValue);
    }

    [Fact]
    public void PauseFreezesTimerAndDelayedCallsUntilResumed()
    {
        Play(2);
        PlayScene.Frames(CountdownFrames);
        PlayScene.Touch(PlayScene.timePickup);
        string shown = play.bolumSuresiText.text;
        // While paused, 120 frames leave the timer text and the extra-time label unchanged.
        play.gameObject.SendMessage("OnApplicationPause", true);
        PlayScene.Frames(120);
        Assert.Equal(shown, play.bolumSuresiText.text);
        Assert.True(play.extraTimeLabel.gameObject.activeSelf);
        play.gameObject.SendMessage("OnApplicationPause", false);
        PlayScene.Frames(120);
        Assert.NotEqual(shown, play.bolumSuresiText.text);
        Assert.False(play.extraTimeLabel.gameObject.activeSelf);
    }

    [Fact]
    public void RestartLoadsTheLevelAgainWithANewCarAndCountdown()
    {
        Play(2);
        PlayScene.Frames(CountdownFrames);
        PlayScene.Touch(PlayScene.finishLine);
        CarPlaySelectedScript before = play;
        GameObject oldCar = car.gameObject;
        play.RestartGame();
        PlayScene.Frames(1);
        Assert.NotSame(before, play);
        // The old car's implicit bool is false, so it was destroyed along with the old scene.
        Assert.False((bool)oldCar);
        Assert.True(car.gameObject.activeSelf);
        Assert.Equal(new Vector3(55f, 2f, 33.3f), car.gameObject.transform.position);
        Assert.False(play.winCanvas.gameObject.activeSelf);
        Assert.True(play.numberImage.gameObject.activeSelf);
    }
}
