namespace UI
{
    // The harbour menu's openers of the map tool and the world map.
    public partial class InPortPanel
    {
        /// <summary>
        /// The ship editor, in client mode, coming back to the harbour (as the defeat screen's
        /// dockyard button opens it).
        /// </summary>
        public void OnClickMapTool()
        {
            Scene.MapToolScene.Option option = new Scene.MapToolScene.Option();
            Scene.MapToolScene.RunType = Scene.MapToolScene.ApllicationRunType.ClientMode;
            Scene.MapToolScene.PrevScene = SceneManager.Instance.CurrentScene.GetType();
            Scene.MapToolScene.SceneOption = option;
            SceneManager.Instance.LoadScene<Scene.MapToolScene>(option);
        }

        /// <summary>
        /// The world map (as the victory screen's ok opens it).
        /// </summary>
        public void OnClickWorldMap()
        {
            Scene.WorldmapScene.SceneOption = new Scene.WorldmapScene.Option();
            SceneManager.Instance.LoadScene<Scene.WorldmapScene>();
        }
    }
}
