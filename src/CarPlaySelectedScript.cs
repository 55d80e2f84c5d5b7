/*
 * Runs one driving level from countdown to result. Awake reads the static LoadSceneButton.LevelID
 * to pick obstacles, traffic count, time limit, skybox, RCC behaviour and spawn pose. Start then
 * spawns the selected car at that pose, tunes it and applies the steering mode, so Awake must run
 * first. Update records the car's top speed and plays a 3-2-1 countdown that unlocks the controls.
 * It then counts the level time down and calls LostGame at zero. WinGame and LostGame stop the
 * car, turn time and speed into coins added to the saved PlayerGold, and may show an interstitial
 * ad, while SureArttirma grants extra seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class CarPlaySelectedScript : MonoBehaviour
{
    /// <summary>
    /// Pre-start countdown: Update lowers the float by frame time and rounds it into the int, which
    /// picks the sprite. Starting from 4, the int reads 4 for half a second with no sprite change,
    /// then 3, 2 and 1 for one second each. Controls unlock once it rounds to 0, about 3.5 s in.
    /// </summary>
    int timeRemainer = 4;
    float timeRemainerFloat = 4f;
    public int currentCarIndex;
    public RCC_CarControllerV3 currentCarPlay;
    public RCC_FixedCamera fixCam;
    /// <summary>
    /// Coins earned only in level -100: SureArttirma adds 100 per time pickup, and LostGame pays
    /// this amount in place of the top-speed bonus.
    /// </summary>
    private int totalBonusLevelKazanilanDolar = 0;
    public Material skybox1;
    public Material skybox2;
    public Material skybox3;
    public Material skybox4;
    public Material skybox5;
    public Material skybox6;
    public GameObject collectNOSObject;


    string levelName;

    GameObject newVehicle;

    private AdsScript adsScript;
    public Text extraTimeLabel;

    public Terrain myTerrain;
    public Texture2D[] texx; // Your textures

    public GameObject tumEngeller;

    public TSTrafficSpawner trafficSpawner;

    /// <summary>
    /// Set by WinGame and LostGame; once true, Update stops tracking speed and both countdowns.
    /// </summary>
    bool gameOverPlay;
    public Text winCarHighSpeedBonus;
    public Text winTotalBonus;
    public Text winRemainingTimeBonus;
    public Text winLevelCompletedBonus;
    public Text lostCarHighSpeedBonus;
    public Text lostTotalBonus;
    public Text lostGamePlayedBonus;
    private int totalBonuses = 0;
    /// <summary>
    /// Highest rounded car speed seen this run, paid out one coin per unit as the speed bonus.
    /// </summary>
    private int carHighestSpeed = 0;
    private int levelCompletedBonus = 0;
    private int remainingTimeBonus = 0;
    private int highSpeedBonus = 0;
    private int gamePlayedBonus = 0;

    public Text bolumSuresiText;
    /// <summary>
    /// Level time as chosen in Awake, copied in Start before any pickup; LostGame subtracts the
    /// remaining time from it.
    /// </summary>
    private int bolumSuresiSabit;
    /// <summary>
    /// Remaining level time in whole seconds: set per level in Awake, rewritten every frame from
    /// timerBolumSuresiFloat once the timer runs, and multiplied by 150 on a win.
    /// </summary>
    public int bolumSuresi;
    private float timerBolumSuresiFloat;
    /// <summary>
    /// Run phase: 0 during the start countdown, 1 while the level timer runs, 2 after time has run
    /// out.
    /// </summary>
    private int oyunBasladi = 0;

    public Image numberImage;
    public Sprite number3;
    public Sprite number2;
    public Sprite number1;
    public Sprite number0;

    public GameObject ControlButtons;

    public Canvas winCanvas;
    public Canvas lostCanvas;

    public AudioSource BgMusic;

    public Slider musicSlider;

    public Button NoS;
    public Sprite direksiyon1;
    public GameObject direksiyon;

    /// <summary>
    /// Base handling values shared by all cars; CheckCarProperty adds per-car offsets to them.
    /// </summary>
    private int normalSpeed;
    private int normalTork;
    private int normalBrake;

    /// <summary>
    /// Spawn pose chosen by Awake for the level group. A LevelID that matches no branch, such as 0,
    /// leaves it at the origin with no rotation.
    /// </summary>
    private Vector3 initialPosition;
    private Quaternion initialRotation;

    void Awake()
    {
        Debug.Log("awake");
        // Hidden until SureArttirma shows it; deneme hides it again.
        extraTimeLabel.gameObject.SetActive(false);

        Application.targetFrameRate = 60;
        Debug.Log("levelID = " + LoadSceneButton.LevelID);

        // Terrain açýldýðýnda textureleri deðiþtirme
        SetTerrainSplatMap(myTerrain, texx);

        // LevelID picks one of five groups (1-3, 4-6, 7-9, 10-12 and 13 upward), each sharing
        // obstacles and a spawn pose, plus the separate level -100. Within a group each level adds
        // traffic and removes 5 seconds: level 5 gets 3 cars, 80 s and skybox5.
        if (LoadSceneButton.LevelID < 4 && LoadSceneButton.LevelID > 0)
        {

            // Every numbered level uses Custom RCC behaviour; only -100 switches to SemiArcade.
            RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Custom;


            if (LoadSceneButton.LevelID == 1)
            {
                // Only levels 1-3 set the NOS pickup and turn obstacles off. Level 1 has neither,
                // level 2 adds the pickup, and level 3 has both. Later groups enable obstacles and
                // leave the pickup as the scene has it.
                tumEngeller.SetActive(false);
                collectNOSObject.SetActive(false);
                trafficSpawner.amount = 1;
                trafficSpawner.totalAmountOfCars = 1;
                bolumSuresi = 55;
                RenderSettings.skybox = skybox1;
            }

            else if (LoadSceneButton.LevelID == 2)
            {
                tumEngeller.SetActive(false);
                collectNOSObject.SetActive(true);
                trafficSpawner.amount = 3;
                trafficSpawner.totalAmountOfCars = 3;
                bolumSuresi = 50;
                RenderSettings.skybox = skybox2;
            }

            else if (LoadSceneButton.LevelID == 3)
            {
                tumEngeller.SetActive(true);
                collectNOSObject.SetActive(true);
                trafficSpawner.amount = 3;
                trafficSpawner.totalAmountOfCars = 3;
                bolumSuresi = 45;
                RenderSettings.skybox = skybox3;
            }

            // All three levels of this group start from the same pose; each later group sets its
            // own.
            initialPosition = new Vector3(55f, 2f, 33.3f);
            initialRotation = Quaternion.Euler(0f, -6.7f, 0f);

        // Kýrlangýçlar
        } else if(LoadSceneButton.LevelID >3 && LoadSceneButton.LevelID < 7)
        {
            tumEngeller.SetActive(true);
            RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Custom;
            if (LoadSceneButton.LevelID == 4)
            {
                trafficSpawner.amount = 1;
                trafficSpawner.totalAmountOfCars = 1;
                bolumSuresi = 85;
                RenderSettings.skybox = skybox4;
            }

            else if (LoadSceneButton.LevelID == 5)
            {
                trafficSpawner.amount = 3;
                trafficSpawner.totalAmountOfCars = 3;
                bolumSuresi = 80;
                RenderSettings.skybox = skybox5;
            }

            else if (LoadSceneButton.LevelID == 6)
            {
                trafficSpawner.amount = 6;
                trafficSpawner.totalAmountOfCars = 6;
                bolumSuresi = 75;
                RenderSettings.skybox = skybox6;
            }

            initialPosition = new Vector3(446.5f, 2f, 76.25f);
            initialRotation = Quaternion.Euler(0f, 6.57f, 0f);

        } else if (LoadSceneButton.LevelID > 6 && LoadSceneButton.LevelID < 10)
        {
            tumEngeller.SetActive(true);
            RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Custom;
            if (LoadSceneButton.LevelID == 7)
            {
                trafficSpawner.amount = 3;
                trafficSpawner.totalAmountOfCars = 3;
                bolumSuresi = 70;
                RenderSettings.skybox = skybox1;
            }

            else if (LoadSceneButton.LevelID == 8)
            {
                trafficSpawner.amount = 5;
                trafficSpawner.totalAmountOfCars = 5;
                bolumSuresi = 65;
                RenderSettings.skybox = skybox2;
            }

            else if (LoadSceneButton.LevelID == 9)
            {
                trafficSpawner.amount = 7;
                trafficSpawner.totalAmountOfCars = 7;
                bolumSuresi = 60;
                RenderSettings.skybox = skybox3;
            }

            initialPosition = new Vector3(209.1f, 2f, 198.2f);
            initialRotation = Quaternion.Euler(0f, 6.16f, 0f);

        } else if (LoadSceneButton.LevelID > 9 && LoadSceneButton.LevelID < 13)
        {
            tumEngeller.SetActive(true);
            RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Custom;
            if (LoadSceneButton.LevelID == 10)
            {
                trafficSpawner.amount = 3;
                trafficSpawner.totalAmountOfCars = 3;
                bolumSuresi = 105;
                RenderSettings.skybox = skybox4;
            }

            else if (LoadSceneButton.LevelID == 11)
            {
                trafficSpawner.amount = 5;
                trafficSpawner.totalAmountOfCars = 5;
                bolumSuresi = 100;
                RenderSettings.skybox = skybox5;
            }

            else if (LoadSceneButton.LevelID == 12)
            {
                trafficSpawner.amount = 7;
                trafficSpawner.totalAmountOfCars = 7;
                bolumSuresi = 95;
                RenderSettings.skybox = skybox6;
            }

            initialPosition = new Vector3(53.1f, 2f, 54.5f);
            initialRotation = Quaternion.Euler(0f, 90.76f, 0f);

        } else if (LoadSceneButton.LevelID >= 13)
        {
            tumEngeller.SetActive(true);
            RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Custom;
            // This group leaves RenderSettings.skybox unchanged.
            if (LoadSceneButton.LevelID == 13)
            {
                trafficSpawner.amount = 3;
                trafficSpawner.totalAmountOfCars = 3;
                bolumSuresi = 95;
            }

            else if (LoadSceneButton.LevelID == 14)
            {
                trafficSpawner.amount = 6;
                trafficSpawner.totalAmountOfCars = 6;
                bolumSuresi = 90;
            }

            else if(LoadSceneButton.LevelID >= 15)
            {
                // Every level from 15 upward reuses this setup.
                trafficSpawner.amount = 8;
                trafficSpawner.totalAmountOfCars = 8;
                bolumSuresi = 85;
            }

            initialPosition = new Vector3(42.2f, 2f, 892.07f);
            initialRotation = Quaternion.Euler(0f, 180.1f, 0f);

        } else if (LoadSceneButton.LevelID == -100)
        {
            // Level -100 changes only the pose, RCC behaviour and skybox; obstacles, traffic and
            // bolumSuresi keep their scene values.
            initialPosition = new Vector3(96f, 2f, 121.73f);
            initialRotation = Quaternion.Euler(0f, 147.1f, 0f);
            RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.SemiArcade;
            RenderSettings.skybox = skybox2;
        }
        

    }


    /// <summary>
    /// Swaps each terrain layer texture for the entry at the same index in textures, copying the
    /// layer's tile size and offset so only the images change. textures needs at least as many
    /// entries as the terrain has layers, and any extra entries are ignored.
    /// </summary>
    void SetTerrainSplatMap(Terrain terrain, Texture2D[] textures)
    {
        TerrainData terrainData = terrain.terrainData;

        // Mevcut splatPrototype'larý deðiþtirme
        SplatPrototype[] splatPrototypes = new SplatPrototype[terrainData.splatPrototypes.Length];
        for (int i = 0; i < terrainData.splatPrototypes.Length; i++)
        {
            splatPrototypes[i] = new SplatPrototype();

            splatPrototypes[i].texture = textures[i];


            // Texture'ýn tile size'ýný mevcut terrain texture'ýn tile size'ý ile ayný yapma.
            splatPrototypes[i].tileSize = new Vector2(terrainData.splatPrototypes[i].tileSize.x, terrainData.splatPrototypes[i].tileSize.y);
            splatPrototypes[i].tileOffset = new Vector2(terrainData.splatPrototypes[i].tileOffset.x, terrainData.splatPrototypes[i].tileOffset.y);

        }

        // Sahne üzerindeki terrain texture'larýný yeni texture'larýmýzla deðiþtirme
        terrainData.splatPrototypes = splatPrototypes;

    }




    // Start is called before the first frame update
    void Start()
    {
        // Looked up once here; WinGame and LostGame use it to show ads.
        adsScript = FindObjectOfType<AdsScript>();

        Debug.Log("Girdi Start");
        // Both copies are taken after Awake has set the level time. The float drives the countdown
        // in Update, and the int is the baseline for LostGame's played-time bonus.
        bolumSuresiSabit = bolumSuresi;
        timerBolumSuresiFloat = bolumSuresi;
        currentCarIndex = CarSelectedScript.Carindex;
        levelName = LoadSceneButton.levelName;
        Debug.Log(levelName);

        // Ses deðerini tekrar atama
        CarSelectedScript.sliderSoundValue = PlayerPrefs.GetFloat("soundValue");
        // Restores the saved volume to the music and the slider. GetFloat returns 0 when nothing
        // was saved, so a first run is silent until the slider moves.
        BgMusic.volume = CarSelectedScript.sliderSoundValue;
        musicSlider.normalizedValue = CarSelectedScript.sliderSoundValue;



        // Level Geçildikten sonra kazanýlan para miktarý
        if (LevelController.currentLevelCount < 10)
        {
            // The completion reward depends on the unlocked level count, not on the level being
            // played. Under 10 gives 1000, 10 to 19 gives 2000 and 20 to 30 gives 3000; above 30
            // nothing is set, so it stays 0.
            levelCompletedBonus = 1000;

        } else if(LevelController.currentLevelCount < 20)
        {
            levelCompletedBonus = 2000;

        } else if(LevelController.currentLevelCount <= 30)
        {
            levelCompletedBonus = 3000;
        }

        // The same currentCarIndex picks the prefab from this Resources folder and the tuning in
        // CheckCarProperty, so the prefab order here decides which car gets which tuning.
        var vehiclePrefabs = Resources.LoadAll<GameObject>("CarSelectedPrefebs");

        Debug.Log("Orta Start");
        
            // Spawns at the pose chosen in Awake.
            newVehicle = Instantiate(vehiclePrefabs[currentCarIndex], initialPosition, initialRotation);

        currentCarPlay = newVehicle.GetComponent<RCC_CarControllerV3>();
        currentCarPlay.canControl = true;
        // Points the camera and any CarSelectedScript at the new car; each lookup is skipped when
        // that object is absent.
        if (FindObjectOfType<RCC_Camera>())
            FindObjectOfType<RCC_Camera>().SetPlayerCar(newVehicle);

        if (FindObjectOfType<CarSelectedScript>())
            FindObjectOfType<CarSelectedScript>().car = currentCarPlay;

        // NOS is enabled for every car at spawn; CollectNOS makes the same two calls.
        NoS.gameObject.SetActive(true);
        RCC_Customization.SetNOS(currentCarPlay, true);

        // Runs after the spawn because it tunes currentCarPlay; SelectSurusMod then sets the
        // global steering input.
        CheckCarProperty();
        SelectSurusMod();

        // Controls stay hidden until the countdown in Update reaches 0.
        ControlButtons.SetActive(false);





        Debug.Log("Bitti Start");


        // Clears the trial flag once a level has started.
        if (Model.isTrialMode == 1)
        {
            Model.isTrialMode = 0;
        }


    }

    void OnApplicationFocus(bool focusStatus)
    {

    }

    /// <summary>
    /// Freezes the game clock while the app is paused, and since both countdowns use Time.deltaTime
    /// they stop too. Resuming always sets the scale back to 1.
    /// </summary>
    void OnApplicationPause(bool pause)
    {
        if (pause)
        {
            Time.timeScale = 0;
        }
        else
        {
            Time.timeScale = 1;
        }

    }

    public void WinGame()
    {
        // The play count is saved under the key as spelled here; LostGame writes the same key.
        Model.oynamaSayisi++;
        PlayerPrefs.SetInt("oyanamaSayisi", Model.oynamaSayisi);

        newVehicle.SetActive(false);

        // Kaybettikten sonra restart yaparken reklamý gösterdiði için 1 arttýrýyoruz. Tekrar reklam geldiðinde 2. bölümde geliyor olabilir
        Model.reklamCount++;


        winCanvas.gameObject.SetActive(true);
        currentCarPlay.KillEngine();
        // gameOverPlay stops Update, so after a win the timer can no longer reach LostGame.
        Model.gameOver = true;
        gameOverPlay = true;


        // Kalan sürenin 150 ile çarpýmý bonus para verecek.
        remainingTimeBonus = bolumSuresi * 150;

        // Arabanýn yüksek hýzýna göre ödül
        highSpeedBonus = carHighestSpeed;

        // Toplam Bonus = level geçildi bonusu + yüksek hýz bonusu + timer bonusu
        totalBonuses = highSpeedBonus + remainingTimeBonus + levelCompletedBonus;

        // Text Baþýna $ iþareti koy
        winCarHighSpeedBonus.text = "$" + highSpeedBonus.ToString();
        // Example: 12 s left, a top speed of 143 and fewer than 10 unlocked levels give 12*150 +
        // 143 + 1000 = $2943.
        winTotalBonus.text = "$" + totalBonuses.ToString();
        winRemainingTimeBonus.text = "$" + remainingTimeBonus.ToString();
        winLevelCompletedBonus.text = "$" + levelCompletedBonus.ToString();

        // PlayerPrefs a playercoini yazma
        int PlayerGold = PlayerPrefs.GetInt("PlayerGold");
        // Coins accumulate across runs; GetInt returns 0 before the first save.
        PlayerGold += totalBonuses;
        PlayerPrefs.SetInt("PlayerGold", PlayerGold);

        // Tekrar sýfýrlama
        totalBonuses = 0;
        // levelCompletedBonus is set only in Start, so after this reset it stays 0 until the scene
        // reloads.
        remainingTimeBonus = 0;
        highSpeedBonus = 0;
        levelCompletedBonus = 0;





        Debug.Log("Level ID: " + LoadSceneButton.LevelID);

        // Level Seçim Ekranýnda açýk olan level count PLayerPrefs e Kaydedilmesinin yapýldýðý kod örneði
        if (LoadSceneButton.LevelID > LevelController.currentLevelCount)
        {
            // Only raises the unlocked count. Winning level 8 with 7 unlocked saves 8, while
            // replaying an older level or level -100 changes nothing.
            LevelController.currentLevelCount = LoadSceneButton.LevelID;
            PlayerPrefs.SetInt("LevelCount", LevelController.currentLevelCount);


        }



        if (Model.showReklam == 0)
        {
            // reklamCount has already been incremented, so remainders 2 and 0 show an ad and 1
            // skips it. Counts 1, 2, 3 give no ad, ad, ad: two of every three finished runs, and
            // only while showReklam is 0.
            if (Model.reklamCount % 3 == 2 || Model.reklamCount % 3 == 0)
            {
                adsScript.ShowInterstitial();

            }
        }


    }

    /// <summary>
    /// Turns the NOS button and boost back on for the current car.
    /// </summary>
    public void CollectNOS()
    {
        NoS.gameObject.SetActive(true);
        RCC_Customization.SetNOS(currentCarPlay, true);
    }

    public void LostGame()
    {
        Model.oynamaSayisi++;
        PlayerPrefs.SetInt("oyanamaSayisi", Model.oynamaSayisi);

        newVehicle.SetActive(false);

        // Kaybettikten sonra restart yaparken reklamý gösterdiði için 1 arttýrýyoruz. Tekrar reklam geldiðinde 2. bölümde geliyor olabilir
        Model.reklamCount++;

        lostCanvas.gameObject.SetActive(true);
        currentCarPlay.KillEngine();
        Model.gameOver = true;
        gameOverPlay = true;

        Debug.Log("Lost Game Game Over: " + Model.gameOver);

        // Pays three coins per second of the original limit used. Seconds added by SureArttirma
        // don't count, so with 55 s and two pickups, running out still gives (55 - 0) * 3 = 165.
        gamePlayedBonus = (bolumSuresiSabit - bolumSuresi) * 3;
        highSpeedBonus = carHighestSpeed;

        // In level -100 the pickup coins replace the top-speed bonus, in both the total and the
        // speed label below.
        if(LoadSceneButton.LevelID == -100)
        {
            totalBonuses = gamePlayedBonus + totalBonusLevelKazanilanDolar;
        } else
        {
            totalBonuses =  gamePlayedBonus + highSpeedBonus;
        }


        // Text Baþýna $ iþareti koy
        lostGamePlayedBonus.text = "$" + gamePlayedBonus.ToString();

        if (LoadSceneButton.LevelID == -100)
        {
            lostCarHighSpeedBonus.text = "$" + totalBonusLevelKazanilanDolar.ToString();
        } else
        {
            lostCarHighSpeedBonus.text = "$" + highSpeedBonus.ToString();
        }
        lostTotalBonus.text = "$" + totalBonuses.ToString();

        // PlayerPrefs a playercoini yazma
        int PlayerGold = PlayerPrefs.GetInt("PlayerGold");
       

        PlayerGold += totalBonuses;
        PlayerPrefs.SetInt("PlayerGold", PlayerGold);

        totalBonuses = 0;
        highSpeedBonus = 0;
        gamePlayedBonus = 0;




        if (Model.showReklam == 0)
        {

            // Same two-in-three ad rule as WinGame.
            if (Model.reklamCount % 3 == 2 || Model.reklamCount % 3 == 0)
            {
                adsScript.ShowInterstitial();

            }

        }
        



    }

    public void RestartGame()
    {
        // Reloads the level by the name read in Start. Per-run fields start fresh, while static
        // Model and LoadSceneButton values and PlayerPrefs carry over, so the same level setup is
        // chosen again.
        SceneManager.LoadScene(levelName);
    }


    public void SureArttirma()
    {

        // Ignored once time has reached 0 or below.
        if (bolumSuresi > 0)
        {

            Debug.Log("SureArttıtmraGirdi!!!!!");

            // Both the int and the float get the 5 seconds, because Update rebuilds the int from
            // the float each frame and would drop an int-only change.
            bolumSuresi = bolumSuresi + 5;
            timerBolumSuresiFloat = timerBolumSuresiFloat + 5f;
            bolumSuresiText.text = bolumSuresi.ToString();

            if(LoadSceneButton.LevelID == -100)
            {
                // Each pickup in level -100 is also worth 100 coins, paid out by LostGame.
                totalBonusLevelKazanilanDolar = totalBonusLevelKazanilanDolar + 100;
            }


            extraTimeLabel.gameObject.SetActive(true);
            bolumSuresiText.color = Color.green;
            // deneme is called by name after 1.5 s to undo the green highlight, so renaming it
            // breaks this call. With two pickups 1 s apart, the first reset clears the label 0.5 s
            // after the second pickup.
            Invoke("deneme", 1.5f);
        }



    }

    public void deneme()
    {
        bolumSuresiText.color = Color.white;
        extraTimeLabel.gameObject.SetActive(false);

    }

    IEnumerator waittwosecond()
    {
        yield return new WaitForSeconds(2f);

    }


    /// <summary>
    /// Applies the volume and saves it under the key Start reads back.
    /// </summary>
    public void Slider_Changed_Value(float value)
    {
        BgMusic.volume = value;

        PlayerPrefs.SetFloat("soundValue", value);

    }

    public void SelectSurusMod()
    {
        //0 = Butonlar
        // 1 = Direksiyon
        // 2 = Sensör
        int spinnerSurusModu = PlayerPrefs.GetInt("SurusModu");

        // GetInt returns 0 when nothing is saved, so buttons are the default; values other than
        // 0-2 leave both RCC flags as they were.
        if (spinnerSurusModu == 0)
        {
            RCC_Settings.Instance.useAccelerometerForSteering = false;
            RCC_Settings.Instance.useSteeringWheelForSteering = false;
        } else if (spinnerSurusModu == 1)
        {
            RCC_Settings.Instance.useAccelerometerForSteering = false;
            RCC_Settings.Instance.useSteeringWheelForSteering = true;
        } else if(spinnerSurusModu == 2)
        {
            RCC_Settings.Instance.useAccelerometerForSteering = true;
            RCC_Settings.Instance.useSteeringWheelForSteering = false;
        }

    }

    /// <summary>
    /// Tunes the spawned car by index from a shared base of 160 speed, 1500 torque and 1250 brake;
    /// index 3, for example, gets 240, 2100 and 1850. Indices 0 to 5 get all assists on, and any
    /// other index gets nothing from the index blocks. In level -100 the final block runs after the
    /// car's own and overrides it for every car, with most assists off and limits of 210, 2000 and
    /// 2000.
    /// </summary>
    private void CheckCarProperty()
    {

        normalSpeed = 160;
        normalTork = 1500;
        normalBrake = 1250;


        // Car 1 For Culvert
        if (currentCarIndex == 0)
        {

            RCC_Customization.SetESP(currentCarPlay, true); // 2.5-> 47km/h ~ 30 Mph
            RCC_Customization.SetCounterSteering(currentCarPlay, true); // 4.25 44 km/h 
            RCC_Customization.SetSH(currentCarPlay, true); //3.1 44 km/h
            RCC_Customization.SetTCS(currentCarPlay, true); // 2.9 44 km/h
            RCC_Customization.SetABS(currentCarPlay, true); //3.2 -> 45km/h
            RCC_Customization.SetSteeringSensitivity(currentCarPlay, true); // 2.8 ->42km/h
            RCC_Customization.SetMaximumSpeed(currentCarPlay, normalSpeed);
            RCC_Customization.SetMaximumTorque(currentCarPlay, normalTork + 200); // 1450 hýzlý geliyor diðerleriyle kýyaslanamaz uçuyor. o yüzden tork 200 dolar eklendi
            RCC_Customization.SetMaximumBrake(currentCarPlay, normalBrake);
        }

        // Car 2 For Auris
        if (currentCarIndex == 1)
        {
            
             RCC_Customization.SetESP(currentCarPlay, true); // 1.85 -> 48km/h
             RCC_Customization.SetCounterSteering(currentCarPlay, true); // 3.6 -> 45km/h
             RCC_Customization.SetSH(currentCarPlay, true); // 2.4 ->45km/h
             RCC_Customization.SetTCS(currentCarPlay, true); //2.45 -> 45.4km/h
             RCC_Customization.SetABS(currentCarPlay, true); // 2.45-> 46 km/h
             RCC_Customization.SetSteeringSensitivity(currentCarPlay, true);// 2.45 ->44.9--- 2.8 ->46km/h
             RCC_Customization.SetMaximumSpeed(currentCarPlay, normalSpeed + 20);// Normal için normal 
             RCC_Customization.SetMaximumTorque(currentCarPlay, normalTork + 200);
             RCC_Customization.SetMaximumBrake(currentCarPlay, normalBrake + 200);
        }


        // Car 3 For Corolla
        if (currentCarIndex == 2)
        {

            RCC_Customization.SetESP(currentCarPlay, true); // 3.1 ->47.4km/h
            RCC_Customization.SetCounterSteering(currentCarPlay, true); // 45.5 30mph
            RCC_Customization.SetSH(currentCarPlay, true); // 3.7 -> 48km/h 29 mph
            RCC_Customization.SetTCS(currentCarPlay, true); // 3.1 ~28mph
            RCC_Customization.SetABS(currentCarPlay, true); // 3.1 -> 48.2km/h
            RCC_Customization.SetSteeringSensitivity(currentCarPlay, true); // 3.35-> 46.2 //3 33 mph
            RCC_Customization.SetMaximumSpeed(currentCarPlay, normalSpeed + 40);
            RCC_Customization.SetMaximumTorque(currentCarPlay, normalTork + 600);
            RCC_Customization.SetMaximumBrake(currentCarPlay, normalBrake + 400);

        }

        // Car 4 For Focus
        if(currentCarIndex == 3)
        {

            RCC_Customization.SetESP(currentCarPlay, true); // 4.35-> 48.4 km/h
            RCC_Customization.SetCounterSteering(currentCarPlay, true); // 4.25-> 31.4 mph
            RCC_Customization.SetSH(currentCarPlay, true); // 4.6 -> 49km/h
            RCC_Customization.SetTCS(currentCarPlay, true); // 4.9-> 48 km/h
            RCC_Customization.SetABS(currentCarPlay, true); // 4.58 -> 48,4 km/h
            RCC_Customization.SetSteeringSensitivity(currentCarPlay, true); // 4.15 -> 47.9km/h
            RCC_Customization.SetMaximumSpeed(currentCarPlay, normalSpeed + 80);
            RCC_Customization.SetMaximumTorque(currentCarPlay, normalTork + 600);
            RCC_Customization.SetMaximumBrake(currentCarPlay, normalBrake + 600);
        }

        // Car 5 For Rc4
        if (currentCarIndex == 4)
        {

            RCC_Customization.SetESP(currentCarPlay, true); // 4.85-> 49km/h
            RCC_Customization.SetCounterSteering(currentCarPlay, true); //4.95->31.8 mph
            RCC_Customization.SetSH(currentCarPlay, true); // 4.8-> 49 km/h
            RCC_Customization.SetTCS(currentCarPlay, true); //4.8-> 48 km/h
            RCC_Customization.SetABS(currentCarPlay, true); // 4.85 -> 49km/h
            RCC_Customization.SetSteeringSensitivity(currentCarPlay, true); // 4.85-> 48.5 km/h
            RCC_Customization.SetMaximumSpeed(currentCarPlay, normalSpeed + 100); 
            RCC_Customization.SetMaximumTorque(currentCarPlay, normalTork + 800);
            RCC_Customization.SetMaximumBrake(currentCarPlay, normalBrake + 800);
        }

        // Car 6 For TT1
        if (currentCarIndex == 5)
        {

            RCC_Customization.SetESP(currentCarPlay, true); // 4.85 ->31.3 mph 50km/h
            RCC_Customization.SetCounterSteering(currentCarPlay, true); // 4.95->31.8 mph
            RCC_Customization.SetSH(currentCarPlay, true);// 4.95->48.6 - 31.6 mph
            RCC_Customization.SetTCS(currentCarPlay, true); // 4.95-> 48.8
            RCC_Customization.SetABS(currentCarPlay, true); //4,95 - 50 km/h
            RCC_Customization.SetSteeringSensitivity(currentCarPlay, true); // 4.95 -> 49.8 kmh
            RCC_Customization.SetMaximumSpeed(currentCarPlay, normalSpeed + 100);
            RCC_Customization.SetMaximumTorque(currentCarPlay, normalTork + 1000);
            RCC_Customization.SetMaximumBrake(currentCarPlay, normalBrake + 1000);
        }


        // NoSe 
        if (LoadSceneButton.LevelID == -100)
        {
            NoS.gameObject.SetActive(true);
            RCC_Customization.SetNOS(currentCarPlay, true);

            // NOS Car için ayarlar

            RCC_Customization.SetESP(currentCarPlay, true); // 4.95-> 49.8
            RCC_Customization.SetCounterSteering(currentCarPlay, false); // 4.95-> patinajý engelliyor. sert kurvelerde geçemiyor
            RCC_Customization.SetSH(currentCarPlay, false); // 4.95 -> patinajý engelliyor. sert kurvelerde geçemiyor
            RCC_Customization.SetTCS(currentCarPlay, false); // 4.95-> kurvelerde rahat savruluyor
            RCC_Customization.SetABS(currentCarPlay, false); // Yavaþ Yavaþ 140 - 150 km/h gidiyordu. kurvelerde ekstra yavaþladýk
            RCC_Customization.SetSteeringSensitivity(currentCarPlay, true); // 4.85-> 48.5 kmh
            RCC_Customization.SetMaximumSpeed(currentCarPlay, normalSpeed + 50); // normal 210 yaptým. hatta kurvelerden de düzgün geçiyor
            RCC_Customization.SetMaximumTorque(currentCarPlay, normalTork + 500);
            RCC_Customization.SetMaximumBrake(currentCarPlay, normalBrake + 750);


        }

    }

    void PrepareGame()
    {


    }

    // Update is called once per frame
    void Update()
    {

        // Everything below stops once WinGame or LostGame sets gameOverPlay.
        if (!gameOverPlay)
        {

            // EN yüksek hýzý bulma
            if (carHighestSpeed < Mathf.RoundToInt(currentCarPlay.speed))
            {
                // Rounded because carHighestSpeed holds whole units and is paid out one coin per
                // unit.
                carHighestSpeed = Mathf.RoundToInt(currentCarPlay.speed);
            }

            // Zaman Sayacý 

            // 1 Se saye geriye sayma
            if (oyunBasladi == 0)
            {

                // The sprite changes only at 3, 2 and 1; while the int still reads 4, the image
                // keeps its scene sprite.
                if (timeRemainer == 3)
                {
                    numberImage.sprite = number3;
                }
                else if (timeRemainer == 2)
                {
                    numberImage.sprite = number2;
                }
                else if (timeRemainer == 1)
                {
                    numberImage.sprite = number1;
                }
                else if (timeRemainer <= 0)
                {
                    // Uses <= 0 so a long frame that pushes the int past 0 still starts the run.
                    numberImage.gameObject.SetActive(false);
                    oyunBasladi = 1;
                    ControlButtons.SetActive(true);
                }

                // The decrement comes after the checks, so each sprite change shows one frame
                // after rounding reaches that value.
                timeRemainerFloat -= Time.deltaTime;
                timeRemainer = Mathf.RoundToInt(timeRemainerFloat);

            }


            // A separate if rather than an else, so the level timer starts on the same frame the
            // countdown ends.
            if (oyunBasladi == 1)
            {

                // Bölümü geçmek için kalan süre. Eðer Süre 0 olursa kaybedilme durumu var
                timerBolumSuresiFloat -= Time.deltaTime;
                // Rounds to the nearest second: a 55 s limit shows 55 until 54.5 s remain. The run
                // is lost once under 0.5 s remain, about half a second before the float reaches 0.
                bolumSuresi = Mathf.RoundToInt(timerBolumSuresiFloat);

                bolumSuresiText.text = bolumSuresi.ToString();

                if (bolumSuresi <= 0)
                {
                    // Phase 2 keeps this block from running again; LostGame also sets
                    // gameOverPlay.
                    oyunBasladi = 2;
                    LostGame();
                }



            }




        } 
    }
}
