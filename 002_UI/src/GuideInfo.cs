/*
 * Shows a guide icon built from either achievement metadata or guide metadata, and on a button
 * press opens a guide for it. The achievement Init stores the achievement Type, and the guide Init
 * stores the Guide metadata. OnGuideBtn reads both of these stored values. For four achievement
 * types it opens the pirate list and loads a matching guide event. If guide metadata was set, it
 * then also loads that guide's own stage event.
 */
using UnityEngine;
using UnityEngine.UI;
using Debug = UnityEngine.Debug;

public class GuideInfo : MonoBehaviour
{
	[SerializeField] Image IconImg;

	// 대표 업적
	public Schema.Enums.Achievement.Type Type;
	public Enums.Ingame.Guide gType;
	
#region method
	public void Init(Metadata.Achievement achieve)
	{
		// The sprite is loaded from the common bundle only once and cached on the metadata object,
		// so later Init calls for the same achievement reuse it.
		if( achieve.IconAsset == null )
		{
			achieve.IconAsset = ResourceManagerNew.Instance.Load<Sprite>( "2d_common.unity3d", achieve.Icon );
		}
		IconImg.sprite = achieve.IconAsset;
		Type = achieve.Type;
	}
#endregion
	Metadata.Guide GuideMeta;

	public void Init(Metadata.Guide meta)
	{
		gType = meta.Type;
		if (meta.IconAsset == null)
		{
			// The icon is loaded only when none is cached, and the assignment below reads
			// IconAsset right after this call.
			ResourceManagerNew.Instance.Load(meta);
		}

		IconImg.sprite = meta.IconAsset;

		GuideMeta = meta;
	}
#region callback

	public void OnGuideBtn()
	{
		// Each handled type shows the pirate list panel and loads its own guide event, and any
		// other Type skips the switch.
		switch( Type )
		{
			case Schema.Enums.Achievement.Type.Compose_Composetime:
				UIManager.Instance.Show<UI.PiratesManage.PiratesManagePanel>().Init(typeof( UI.PiratesManage.PirateListState ), null);
				StageEventManager.Instance.LoadEvent("Guide_Compose");
                break;
			case Schema.Enums.Achievement.Type.Drunken_Pirate_Dropcoin:
				UIManager.Instance.Show<UI.PiratesManage.PiratesManagePanel>().Init(typeof( UI.PiratesManage.PirateListState ), null);
				StageEventManager.Instance.LoadEvent("Guide_Drunken");
				break;
			case Schema.Enums.Achievement.Type.EquipItem_DiffOption:
				UIManager.Instance.Show<UI.PiratesManage.PiratesManagePanel>().Init(typeof( UI.PiratesManage.PirateListState ), null);
				StageEventManager.Instance.LoadEvent("Guide_Equip");
				break;
			case Schema.Enums.Achievement.Type.Evolution_Count:
				UIManager.Instance.Show<UI.PiratesManage.PiratesManagePanel>().Init(typeof( UI.PiratesManage.PirateListState ), null);
				StageEventManager.Instance.LoadEvent("Guide_Evolution");
				break;
		}
		// This runs after the switch, so a guide set by the guide Init loads its event in addition
		// to any event from the switch.
		if(GuideMeta != null)
		StageEventManager.Instance.LoadEvent(GuideMeta.stageEvent);
	}
#endregion 
}
