using UnityEngine;
using UnityEngine.SceneManagement;

namespace Scene
{
	/// <summary>
	/// Derives from TitleScene, and its server handlers here have empty bodies.
	/// </summary>
	public class ServerSelect : TitleScene
	{
		static bool selected = false;

		[SerializeField]
		GameObject prefab;

		GameObject panel;
		// Use this for initialization
		void Start()
		{
		}

		// Update is called once per frame
		void Update()
		{
		}

		public static void OnLiveServer(string id)
		{
		}


		public static void OnDevServer(string id)
		{
		}

		public static void OnLocalServer(string id)
		{
		}
	}
}
