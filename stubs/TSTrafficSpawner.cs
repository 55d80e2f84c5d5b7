// Stand-in for the traffic asset's spawner: it keeps the amounts the level sets; no cars are spawned.
using UnityEngine;

public class TSTrafficSpawner : MonoBehaviour
{
    public int amount;
    public int totalAmountOfCars;
}
