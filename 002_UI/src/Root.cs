/*
 * Keeps a single Root alive across scene loads, creates the root prefab under it when no manager
 * is assigned, and sets a flag when speed hacking is detected.
 */
using UnityEngine;
using CodeStage.AntiCheat.Detectors;


public class Root : MonoBehaviour {
    
    [SerializeField]
    private GameObject RootPrefab;
    
    [SerializeField]
    private GameObject CreatedRootManager;
    
    public static Root Instance;
    
    public bool SpeedHackDetected;
    
    private void Start() {
        SpeedHackDetector.StartDetection(delegate () {
                    // Nothing here resets the flag, so it stays true after the first detection.
                    this.SpeedHackDetected = true;
                });
    }
    
    private void Awake() {
        if ((Instance == null)) {
            Instance = this;
            if ((CreatedRootManager == null)) {
                GameObject instance = Instantiate(RootPrefab);
                // As a child of the persistent Root, the created prefab also survives scene loads.
                instance.transform.parent = this.transform;
            }
            DontDestroyOnLoad(this.gameObject);
        }
        else {
            // A later duplicate removes itself, so Instance keeps the first Root.
            Destroy(this.gameObject);
        }
    }
    
    private void OnApplicationPause(bool pauseStatus) {
    }
}
