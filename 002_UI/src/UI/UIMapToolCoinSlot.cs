namespace UI
{
    /// <summary>
    /// A pirate's slot in the map tool's crew list, named so the list can be walked by name; a tap
    /// puts its pirate on the ship, to be placed, while the crew is under the ship's limit.
    /// </summary>
    public class UIMapToolCoinSlot : UICoinSlot
    {
        public void SetName(string name)
        {
            gameObject.name = name;
        }

        public void OnClick()
        {
            if (Data == null || UserDataManager.Instance.BoardingCharacterDatas.Count >= UserDataManager.Instance.CurrentShipMatchDatas.Data.Metadata.PiratesLimit)
                return;

            Scene.MapToolScene.Instance.PrepareObject(Data.metadata.Id, MapToolPrepareObj.MapToolObj.Character, Data.schemadata.UID);
            Scene.MapToolScene.Instance.PrepareObjectCenterPos();
            UIManager.Instance.Hide<MapToolCharacterListPanel>();
        }
    }
}
