/*
 * Test scene: at start it sets camera bounds and zoom and shows the control panel. Whenever Check
 * is ticked, it clears the environment, sets TestEnvirment as the background and clears the flag,
 * so each tick runs once.
 */
using Effect;
using static Enums.Pirate;
using UnityEngine;

public class EnviormentScene : MonoBehaviour
{
    [SerializeField]
    private GameObject TestShip;

    [SerializeField]
    private GameObject TestEnvirment;

    [SerializeField]
    private bool Check;

    /// <summary>
    /// Rect is x, y, width, height, so the default spans x from -30 to 50 and y from -11 to 29.
    /// </summary>
    [SerializeField]
    private Rect CamLimit = new Rect(-30.0f, -11.0f, 80.0f, 40.0f);

    // Use this for initialization
    void Start()
    {
        CameraManager.Instance.SetCameraLimit(CamLimit);
        CameraManager.Instance.SetOrthoSize(15.0f);
        CameraManager.Instance.SetOrthoDestSize(10.0f);
        UIManager.Instance.Show<UI.ControllPanel>();
    }

    // Update is called once per frame
    void Update()
    {
        if (Check == true)
        {
            EnvironmentManager.Instance.Clear();

            SpriteRenderer[] objs = TestShip.transform.GetComponentsInChildren<SpriteRenderer>();

            foreach (SpriteRenderer one in objs)
            {
            }

            EnvironmentManager.Instance.SetCurBackGround(TestEnvirment);

            Check = false;
        }
    }
}
