/*
 * Inspector trigger that starts a battle scene. It looks up a region enemy or an extension by Id,
 * fills the static in-game scene option with the matching mode and initializer, then loads the
 * in-game scene.
 */
using UnityEngine;
using Metadata;

public class _DebugLoadMap : MonoBehaviour {

    /// <summary>
    /// Selects which metadata table Id refers to.
    /// </summary>
    public enum EnemyType
    {
        Region = 0,
        Extension = 1,
    }

    public bool active;
    public EnemyType Enemy;
    public int Id;

	// Update is called once per frame
	void Update () {
        if (!active)
        {
            return;
        }
        // The flag is cleared before the lookup, so a missing Id ends the trigger instead of
        // retrying each frame.
        active = false;
        switch (Enemy)
        {
            case EnemyType.Region:
                Metadata.RegionEnemy regionEnemy = TableDataManager.GetMetadata<Metadata.RegionEnemy>(Id);
                if (regionEnemy == null)
                {
                    return;
                }
                // A fresh Option replaces any earlier one, so only the region fields, mode and
                // initializer set here carry into the scene load.
                Scene.InGameScene.SceneOption = new Scene.InGameScene.Option();
                Scene.InGameScene.SceneOption.RegionBattleNormal = new Scene.InGameScene.Option.RegionBattleOption();
                Scene.InGameScene.SceneOption.RegionBattleNormal.CurrentRegionEnemy = regionEnemy;
                Scene.InGameScene.SceneOption.Mode = Enums.Ingame.GameMode.RegionBattleNormal;
                Scene.InGameScene.SceneOption.IniterType = typeof(Scene.InGameScene.RegionEnemyIniter);
                SceneManager.Instance.LoadScene<Scene.InGameScene>();
                break;
            case EnemyType.Extension:
                Metadata.Extension extension = TableDataManager.GetMetadata<Metadata.Extension>(Id);
                if (extension == null)
                {
                    return;
                }
                // Same sequence as the region case, with extension data, mode and initializer.
                Scene.InGameScene.SceneOption = new Scene.InGameScene.Option();
                Scene.InGameScene.SceneOption.RegionBattleExtension = new Scene.InGameScene.Option.RegionBattleExtensionOption();
                Scene.InGameScene.SceneOption.RegionBattleExtension.CurrentExtension = extension;
                Scene.InGameScene.SceneOption.Mode = Enums.Ingame.GameMode.RegionBattleExtension;
                Scene.InGameScene.SceneOption.IniterType = typeof(Scene.InGameScene.RegionExtensionIniter);
                SceneManager.Instance.LoadScene<Scene.InGameScene>();
                break;
        }
	}
}
