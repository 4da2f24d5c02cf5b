using System;
using UnityEngine;

/// <summary>
/// Moves between the game's scenes. LoadScene asks the scene being left (CanExit, PreSceneExit),
/// clears the panels and loads the engine scene named after the scene class (or its SceneName);
/// once the new scene is there it gets Init and OnSceneStart, before its first Update.
/// Escape goes to the top panel, else to the scene's TouchEscape; Menu to its TouchMenu.
/// </summary>
public class SceneManager : PersistentSingleton<SceneManager>
{
    Scene.Base currentScene;
    Scene.Base leavingScene;
    Type nextScene;
    Scene.Base.Option nextSceneOption;

    /// <summary>
    /// The scene running now; one loaded straight by the engine counts too.
    /// </summary>
    public Scene.Base CurrentScene
    {
        get
        {
            if (currentScene == null)
                currentScene = FindObjectOfType<Scene.Base>();
            return currentScene;
        }
    }

    /// <summary>
    /// The first scene loaded through LoadScene.
    /// </summary>
    public Type StartedScene { get; private set; }

    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Loads an engine scene by name, without the scene hooks.
    /// </summary>
    public static void LoadScene(string sceneName)
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene(sceneName);
    }

    public void LoadScene<T>(Scene.Base.Option option = null) where T : Scene.Base
    {
        LoadScene(typeof(T), option);
    }

    public void LoadScene(Type sceneType, Scene.Base.Option option)
    {
        Scene.Base leaving = CurrentScene;
        if (leaving != null)
        {
            if (!leaving.CanExit())
                return;
            leaving.PreSceneExit(sceneType, option);
        }
        if (StartedScene == null)
            StartedScene = sceneType;

        leavingScene = leaving;
        nextScene = sceneType;
        nextSceneOption = option;
        UIManager.Instance.Clear();
        // The pooled effects lie in the scene being left and go with it; the kept manager's pools
        // let go of them.
        if (Effect.EffectManager.Instance != null)
            Effect.EffectManager.Instance.DestoryUnuseEffect();

        var att = (Scene.Base.SceneName)Attribute.GetCustomAttribute(sceneType, typeof(Scene.Base.SceneName));
        UnityEngine.SceneManagement.SceneManager.LoadScene(att != null ? att.Name : sceneType.Name);
    }

    void Update()
    {
        if (nextScene != null)
        {
            var scene = FindObjectOfType(nextScene) as Scene.Base;
            if (scene != null && scene != leavingScene)
            {
                Scene.Base.Option option = nextSceneOption;
                currentScene = scene;
                nextScene = null;
                nextSceneOption = null;
                leavingScene = null;
                scene.Init(option, null);
                scene.OnSceneStart();
            }
        }

        if (Input.GetKeyDown(KeyCode.Escape) && !UIManager.Instance.Escape() && CurrentScene != null)
            CurrentScene.TouchEscape();
        if (Input.GetKeyDown(KeyCode.Menu) && CurrentScene != null)
            CurrentScene.TouchMenu();
    }
}
