namespace Scene
{
    /// <summary>
    /// Base of the scenes that show ships (battle, map tool, world map): the last one made is
    /// Instance until it is destroyed, it makes the ship managers it lacks on Awake, and Init keeps
    /// an option of its own kind in SceneOption.
    /// </summary>
    public abstract class ShipScene<TScene, TOption> : Base
        where TScene : ShipScene<TScene, TOption>
        where TOption : Base.Option
    {
        public static TScene Instance;
        public static TOption SceneOption = null;

        protected ShipScene()
        {
            Instance = (TScene)this;
        }

        void Awake()
        {
            InGameScene.MakeManagers(transform);
        }

        void OnDestroy()
        {
            if (Instance == this)
            {
                Instance = null;
            }
        }

        public override void Init(Base.Option option, Resource resource)
        {
            if (option is TOption)
            {
                SceneOption = (TOption)option;
            }
        }
    }
}
