// Stand-in for the car controller asset (the RCC_ classes): only what the scripts call. The car
// keeps its settings in fields and does no physics; the host sets its speed as it drives.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
    public bool canControl;
    public float speed;
    public bool engineRunning = true;
    public bool NOS, ESP, counterSteering, SH, TCS, ABS, steeringSensitivity;
    public float maximumSpeed, maximumTorque, maximumBrake;

    public void KillEngine()
    {
        engineRunning = false;
    }
}

public static class RCC_Customization
{
    public static void SetNOS(RCC_CarControllerV3 car, bool state) { car.NOS = state; }
    public static void SetESP(RCC_CarControllerV3 car, bool state) { car.ESP = state; }
    public static void SetCounterSteering(RCC_CarControllerV3 car, bool state) { car.counterSteering = state; }
    public static void SetSH(RCC_CarControllerV3 car, bool state) { car.SH = state; }
    public static void SetTCS(RCC_CarControllerV3 car, bool state) { car.TCS = state; }
    public static void SetABS(RCC_CarControllerV3 car, bool state) { car.ABS = state; }
    public static void SetSteeringSensitivity(RCC_CarControllerV3 car, bool state) { car.steeringSensitivity = state; }
    public static void SetMaximumSpeed(RCC_CarControllerV3 car, float value) { car.maximumSpeed = value; }
    public static void SetMaximumTorque(RCC_CarControllerV3 car, float value) { car.maximumTorque = value; }
    public static void SetMaximumBrake(RCC_CarControllerV3 car, float value) { car.maximumBrake = value; }
}

public class RCC_Settings
{
    public enum BehaviorType { Custom, SemiArcade }

    static RCC_Settings instance = new RCC_Settings();
    public static RCC_Settings Instance { get { return instance; } }

    public BehaviorType behaviorType;
    public bool useAccelerometerForSteering;
    public bool useSteeringWheelForSteering;
}

public class RCC_Camera : MonoBehaviour
{
    public GameObject playerCar;

    public void SetPlayerCar(GameObject player)
    {
        playerCar = player;
    }
}

public class RCC_FixedCamera : MonoBehaviour
{
}
