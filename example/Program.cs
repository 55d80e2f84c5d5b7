// Plays a level as a player would: dotnet run --project example -- LEVEL CAR [MODE]
using UnityEngine;

/// <summary>
/// Plays one scripted run of a level and prints a line per step, each ending with the timer's text,
/// its colour and the extra-time label's state.
/// </summary>
public class Program
{
    /// <summary>
    /// Both read PlayScene each time, so after RestartGame they point at the new scene's objects.
    /// </summary>
    static CarPlaySelectedScript play { get { return PlayScene.play; } }
    static RCC_CarControllerV3 car { get { return PlayScene.play.currentCarPlay; } }

    public static void Main(string[] args)
    {
        // Arguments are LEVEL, CAR and an optional MODE defaulting to 0; a missing LEVEL or CAR
        // throws IndexOutOfRangeException, and a non-number throws FormatException.
        PlayScene.Load(int.Parse(args[0]), int.Parse(args[1]), args.Length > 2 ? int.Parse(args[2]) : 0);
        // One frame runs Awake and Start, which the lines below need before they read the car.
        PlayScene.Frames(1);
        Show("level " + LoadSceneButton.LevelID + ": traffic " + play.trafficSpawner.amount + "/" + play.trafficSpawner.totalAmountOfCars + ", time " + play.bolumSuresi
            + ", skybox " + (RenderSettings.skybox ? RenderSettings.skybox.name : "none") + ", obstacles " + play.tumEngeller.activeSelf + ", NOS pickup " + play.collectNOSObject.activeSelf
            + ", handling " + RCC_Settings.Instance.behaviorType);
        Show("car " + car.gameObject.name + " at " + car.gameObject.transform.position + " facing " + car.gameObject.transform.rotation.eulerAngles + ", control " + car.canControl
            + ", camera on " + PlayScene.carCamera.playerCar.name + ", NOS " + car.NOS + ", ESP " + car.ESP + ", counter-steering " + car.counterSteering + ", SH " + car.SH
            + ", TCS " + car.TCS + ", ABS " + car.ABS + ", steering sensitivity " + car.steeringSensitivity + ", top speed " + car.maximumSpeed
            + ", torque " + car.maximumTorque + ", brake " + car.maximumBrake);
        Show("drive mode: accelerometer " + RCC_Settings.Instance.useAccelerometerForSteering + ", steering wheel " + RCC_Settings.Instance.useSteeringWheelForSteering
            + ", controls shown " + play.ControlButtons.activeSelf + ", music " + play.BgMusic.volume);
        Countdown();

        // The car's speed is held at 123.4 for 120 frames (2 s), then dropped, to give a top speed
        // for the result bonuses.
        car.speed = 123.4f;
        PlayScene.Frames(120);
        car.speed = 60f;
        Show("drove 2 s, top speed 123");
        play.Slider_Changed_Value(0.8f);
        Show("music slider to 0.8: volume " + play.BgMusic.volume + ", saved " + PlayerPrefs.GetFloat("soundValue"));
        // Delivered as the app's pause message would be; true pauses and false resumes.
        play.gameObject.SendMessage("OnApplicationPause", true);
        PlayScene.Frames(120);
        Show("paused 2 s");
        play.gameObject.SendMessage("OnApplicationPause", false);
        PlayScene.Frames(60);
        Show("resumed 1 s");

        // NOS and its button are cleared first so the pickup's effect shows.
        car.NOS = false;
        play.NoS.gameObject.SetActive(false);
        PlayScene.Touch(PlayScene.nosPickup);
        Show("NOS pickup: button " + play.NoS.gameObject.activeSelf + ", boost " + car.NOS);
        PlayScene.Touch(PlayScene.timePickup);
        Show("time pickup");
        // 95 frames is about 1.6 s, past the time the extra-time display lasts in the pickup test.
        PlayScene.Frames(95);
        Show("1.6 s later");

        PlayScene.Touch(PlayScene.finishLine);
        Show("finish: win canvas " + play.winCanvas.gameObject.activeSelf + ", time bonus " + play.winRemainingTimeBonus.text + ", top speed bonus " + play.winCarHighSpeedBonus.text
            + ", completed bonus " + play.winLevelCompletedBonus.text + ", total " + play.winTotalBonus.text + ", car shown " + car.gameObject.activeSelf + ", engine " + car.engineRunning
            + ", PlayerGold " + PlayerPrefs.GetInt("PlayerGold") + ", LevelCount " + PlayerPrefs.GetInt("LevelCount"));

        play.RestartGame();
        // The frame after RestartGame lets the new scene's objects run Awake and Start.
        PlayScene.Frames(1);
        Show("restarted: car " + car.gameObject.name + " at " + car.gameObject.transform.position + ", win canvas " + play.winCanvas.gameObject.activeSelf + ", music " + play.BgMusic.volume);
        Countdown();
        // Plays frame by frame until the time runs out and the lost canvas shows; the loop never
        // ends if that canvas never appears.
        while (!play.lostCanvas.gameObject.activeSelf)
            PlayScene.Frames(1);
        Show("time ran out: lost canvas shown, played bonus " + play.lostGamePlayedBonus.text + ", top speed bonus " + play.lostCarHighSpeedBonus.text + ", total " + play.lostTotalBonus.text
            + ", car shown " + car.gameObject.activeSelf + ", engine " + car.engineRunning + ", PlayerGold " + PlayerPrefs.GetInt("PlayerGold"));
    }

    static void Countdown()
    {
        // shown holds the last sprite printed, so each number prints once even though it stays up
        // for many frames.
        Sprite shown = null;
        while (play.numberImage.gameObject.activeSelf)
        {
            if (play.numberImage.sprite != shown)
                Show("countdown " + (shown = play.numberImage.sprite).name);
            PlayScene.Frames(1);
        }
        Show("go: controls shown " + play.ControlButtons.activeSelf);
    }

    static void Show(string line)
    {
        // Colour comparison is exact field by field, so any colour other than pure green prints as
        // white.
        System.Console.WriteLine("> " + line + " | timer " + play.bolumSuresiText.text + " (" + (play.bolumSuresiText.color.Equals(Color.green) ? "green" : "white")
            + "), extra time " + play.extraTimeLabel.gameObject.activeSelf);
    }
}
