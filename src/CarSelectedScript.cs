/*
 * Static fields share the chosen car index between scripts; each instance holds the spawned car.
 */
using UnityEngine;

public class CarSelectedScript : MonoBehaviour
{
    public static int Carindex;
    public static float sliderSoundValue;
    public RCC_CarControllerV3 car;
}
