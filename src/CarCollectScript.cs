/*
 * Turns trigger contact into a pickup: when a collider tagged with any entry of CollideWithTags
 * enters, Collect raises OnCollected with this GameObject and then destroys it. Start also caps
 * the frame rate at 60.
 */
using UnityEngine;
using UnityEngine.Events;

public class CarCollectScript : MonoBehaviour {
    [SerializeField]
    string[] CollideWithTags;

    public CallbackFunction OnCollected;
    public CallbackFunction OnRestored;
    public CallbackFunction OnDestroyed;


    void Awake() {
    }




    void OnTriggerEnter(Collider collider) {
        if (CollideWithTags != null && CollideWithTags.Length > 0) {

            foreach (var tag in CollideWithTags) {

                if (collider.gameObject.CompareTag(tag)) {
                    Collect();

                }

            }

        }

    }





    public void Collect() {
        // Listeners run before Destroy, and Unity removes the object at the end of the frame, so
        // they still receive a live GameObject.
        OnCollected.Invoke(this.gameObject);
        CollectItemAction();

    }

    public void CollectItemAction() {
        Destroy(this.gameObject);
        Debug.Log("Yandım");
    }

    void Start() {
        Application.targetFrameRate = 60;
    }

    void Update() {

    }

    [System.Serializable]
    public class CallbackFunction : UnityEvent<GameObject> { }


}
