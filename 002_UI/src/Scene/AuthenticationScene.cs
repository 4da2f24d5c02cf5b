/*
 * First scene: it shows the loading panel with the app version, starts platform authentication
 * through the manager, and loads PatchScene once the manager reports the platform initialized. The
 * server buttons copy an ID, a host and a port into NetworkManager's static fields and set
 * selected.
 */
using System;
using UnityEngine;
using DG.Tweening;
using Effect;
using UnityEngine.UI;
using Enums;
using UnityEngine.SceneManagement;


namespace Scene
{
    public class AuthenticationScene : Base
    {
        [SerializeField]
        private GameObject ServerSelectPanel;
        [SerializeField]
        private GameObject ChinaBusinessAccountSelectPanel;
        [SerializeField]
        private GameObject LoadingPanel;
        [SerializeField]
        private InputField inputText;
        [SerializeField]
        public GameObject FailGoogleLogin;
        [SerializeField]
        public Text Progress;

        [SerializeField] private Text VersionText;
        private          bool         platformAuthenticated;
        private          bool         selected = false;
        private          float        time     = 0.0f;
        private          bool         changeScene;

        private void Awake()
        {

            // All panels are hidden first and only the loading panel is shown again below, so the
            // server and account panels stay hidden.
            LoadingPanel.SetActive(false);

            ServerSelectPanel.SetActive(false);
            ChinaBusinessAccountSelectPanel.SetActive(false);

            string versionStr = string.Empty;

            versionStr = string.Empty;
			  
            LoadingPanel.SetActive(true);
            // Shows the build's Application.version after a "V." prefix.
            VersionText.text = versionStr + "V." + Application.version;
        }

        // Use this for initialization
        void Start()
        {
            Progress.text = "Start Auth Scene";
            // Start runs after Awake, so the panels are already set when initialization begins.
            AuthenticationManager.Instance.Initialize(this);
        }

        public void OnSelectLive()
        {
            // The ID is read from the input field at click time; all three buttons use port 7882
            // and differ only in host.
            NetworkManager.myID = inputText.text;
            NetworkManager.networkIP = "ttp.server.example";
            NetworkManager.port      = 7882;
            selected                 = true;
        }

        public void OnSelectDev()
        {
            NetworkManager.myID = inputText.text;
            NetworkManager.networkIP = "dev.ttp.server.example";
            NetworkManager.port      = 7882;
            selected                 = true;
        }

        public void OnSelectLocal()
        {
            NetworkManager.myID = inputText.text;
            NetworkManager.networkIP = "local.ttp.server.example";
            NetworkManager.port      = 7882;
            selected                 = true;
        }

        /// <summary>
        /// Overload for callers that pass the ID directly instead of reading the input field.
        /// </summary>
        public void OnSelectDev( string id )
        {
            NetworkManager.myID      = id;
            NetworkManager.networkIP = "dev.ttp.server.example";
            NetworkManager.port      = 7882;
            selected                 = true;
        }

        // Update is called once per frame
        void Update()
        {

            // Checked every frame, so the scene change waits until the manager's flag turns true.
            if( AuthenticationManager.Instance.PlatformInitialize == true )
	        {
                SceneManager.LoadScene("PatchScene");
            }
            else
            {
                if( AuthenticationManager.MainPlatform != null )
                {
                }
            }


        }
    }
}
