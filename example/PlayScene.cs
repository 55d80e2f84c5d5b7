// The engine's part, as a plain stand-in: the car prefabs and the play scene, built in code since no
// scene file is written. Art is blank.
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Every scene object the host and tests need is kept in these static fields; each Build overwrites
/// them, so a reference taken before a reload points at a destroyed object.
/// </summary>
public class PlayScene
{
    public static CarPlaySelectedScript play;
    public static CarCollectScript nosPickup;
    public static CarCollectScript timePickup;
    public static CarCollectScript finishLine;
    public static RCC_Camera carCamera;

    /// <summary>
    /// Runs before Load can run, so the car prefabs exist and SceneManager.buildScene is set before
    /// any scene loads.
    /// </summary>
    static PlayScene()
    {
        // Resources.LoadAll gives the prefabs back in this order, so car index 2 is Corolla, which
        // the spawn test expects as "Corolla(Clone)".
        foreach (string carName in new[] { "Culvert", "Auris", "Corolla", "Focus", "Rc4", "TT1" })
        {
            // Trigger lists "Player" in each pickup's CollideWithTags, the tag given here.
            GameObject prefab = new GameObject(carName) { tag = "Player" };
            prefab.AddComponent<RCC_CarControllerV3>();
            // Touch sends the spawned car's Collider to the triggers, so each prefab carries one.
            prefab.AddComponent<Collider>();
            // Resources.Add takes the prefab out of Engine.objects, so it gets no Awake or Update
            // and survives LoadScene.
            Resources.Add("CarSelectedPrefebs", prefab);
        }
        // Without this, LoadScene would invoke a null delegate and throw.
        SceneManager.buildScene = Build;
    }

    // What the menus do: the level, its scene, the car and the drive mode; then the scene loads.
    public static void Load(int level, int car, int mode)
    {
        // The statics are set before LoadScene so the new objects can read them in Awake and
        // Start, which run only at the next Engine.Frame and not during this call.
        LoadSceneButton.LevelID = level;
        LoadSceneButton.levelName = "CarPlayScene";
        CarSelectedScript.Carindex = car;
        PlayerPrefs.SetInt("SurusModu", mode);
        SceneManager.LoadScene(LoadSceneButton.levelName);
    }

    public static void Frames(int count)
    {
        // Each frame advances game time by 1/60 s times Time.timeScale, so 60 frames are one
        // second at scale 1.
        for (int i = 0; i < count; i++)
            Engine.Frame();
    }

    // The car drives into the trigger.
    public static void Touch(CarCollectScript trigger)
    {
        // A trigger that was destroyed or set inactive ignores the message, as SendMessage returns
        // early.
        trigger.gameObject.SendMessage("OnTriggerEnter", play.currentCarPlay.GetComponent<Collider>());
    }

    static void Build(string sceneName)
    {
        play = new GameObject("GameController").AddComponent<CarPlaySelectedScript>();
        play.extraTimeLabel = Add<Text>("ExtraTime");
        play.bolumSuresiText = Add<Text>("Timer");
        play.bolumSuresiText.color = Color.white;
        play.bolumSuresi = 60;
        play.numberImage = Add<Image>("Countdown");
        play.number3 = new Sprite { name = "3" };
        play.number2 = new Sprite { name = "2" };
        play.number1 = new Sprite { name = "1" };
        play.ControlButtons = new GameObject("ControlButtons");
        play.NoS = Add<Button>("NOS");
        play.winCanvas = Add<Canvas>("WinCanvas");
        play.lostCanvas = Add<Canvas>("LostCanvas");
        play.winCanvas.gameObject.SetActive(false);
        play.lostCanvas.gameObject.SetActive(false);
        play.winCarHighSpeedBonus = Add<Text>("WinHighSpeed");
        play.winRemainingTimeBonus = Add<Text>("WinTime");
        play.winLevelCompletedBonus = Add<Text>("WinCompleted");
        play.winTotalBonus = Add<Text>("WinTotal");
        play.lostGamePlayedBonus = Add<Text>("LostPlayed");
        play.lostCarHighSpeedBonus = Add<Text>("LostHighSpeed");
        play.lostTotalBonus = Add<Text>("LostTotal");
        play.BgMusic = Add<AudioSource>("Music");
        play.musicSlider = Add<Slider>("MusicSlider");

        play.myTerrain = Add<Terrain>("Terrain");
        play.myTerrain.terrainData = new TerrainData { splatPrototypes = new SplatPrototype[3] };
        // Layer i gets tile size 10+i and offset (i, 0), e.g. layer 2 is (12, 12) and (2, 0); the
        // terrain test checks that these values survive the texture swap.
        for (int i = 0; i < 3; i++)
            play.myTerrain.terrainData.splatPrototypes[i] = new SplatPrototype { texture = new Texture2D { name = "ground" + i }, tileSize = new Vector2(10 + i, 10 + i), tileOffset = new Vector2(i, 0) };
        play.texx = new Texture2D[4];
        for (int i = 0; i < 4; i++)
            play.texx[i] = new Texture2D { name = "newGround" + i };

        play.skybox1 = new Material { name = "skybox1" };
        play.skybox2 = new Material { name = "skybox2" };
        play.skybox3 = new Material { name = "skybox3" };
        play.skybox4 = new Material { name = "skybox4" };
        play.skybox5 = new Material { name = "skybox5" };
        play.skybox6 = new Material { name = "skybox6" };
        play.tumEngeller = new GameObject("Obstacles");
        play.trafficSpawner = Add<TSTrafficSpawner>("Traffic");

        Add<AdsScript>("Ads");
        carCamera = Add<RCC_Camera>("Camera");
        Add<CarSelectedScript>("CarSelected");

        // Each listener reads the static play when it fires, so it reaches whichever scene is
        // current at that time.
        nosPickup = Trigger("NOSPickup", o => play.CollectNOS());
        timePickup = Trigger("TimePickup", o => play.SureArttirma());
        finishLine = Trigger("FinishLine", o => play.WinGame());
        play.collectNOSObject = nosPickup.gameObject;
    }

    static T Add<T>(string name) where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    static CarCollectScript Trigger(string name, System.Action<GameObject> onCollected)
    {
        CarCollectScript trigger = Add<CarCollectScript>(name);
        // CollideWithTags is a non-public instance field set by reflection; if it is absent,
        // GetField returns null and SetValue throws.
        typeof(CarCollectScript).GetField("CollideWithTags", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(trigger, new[] { "Player" });
        trigger.OnCollected = new CarCollectScript.CallbackFunction();
        trigger.OnCollected.AddListener(onCollected);
        return trigger;
    }
}
