namespace UI
{
    // The harbour menu's openers of the crew screen, the training ground and the ship upgrade.
    public partial class InPortPanel
    {
        /// <summary>
        /// The crew list (as the guide's pirate entries open it).
        /// </summary>
        public void OnClickPirates()
        {
            UIManager.Instance.Show<PiratesManage.PiratesManagePanel>().Init(typeof(PiratesManage.PirateListState), null);
        }

        /// <summary>
        /// The training ground, with its slots and the money that pays for training.
        /// </summary>
        public void OnClickTraining()
        {
            UIManager.Instance.Show<PirateTrainingPanel>();
        }

        /// <summary>
        /// The ship upgrade, over the hidden menu (its close shows the menu again).
        /// </summary>
        public void OnClickShipUpgrade()
        {
            UIManager.Instance.Hide<InPortPanel>();
            UIManager.Instance.Show<ShipUpgradePopup>();
        }
    }
}
