/*
 * Declares an empty virtual handler for each Port message type, covering combining, evolution,
 * awakening, equipment, upgrades and training, and binds them all in the constructor. A subclass
 * overrides only the handlers it reacts to; the others remain no-ops.
 */
using Engine.Framework;
using Message.Module.Port;

namespace Schema.Module
{
    /// <summary>
    /// The Port messages the client reads; a subclass overrides the handlers it needs.
    /// </summary>
    public abstract class Port : Engine.Framework.Module
    {
        protected Port()
        {
            // Each Bind pairs one message type from Message.Module.Port with the handler of the
            // same name. A new message needs both a Bind here and a handler below.
            Bind<Combine>(OnCombine);
            Bind<CombineEx>(OnCombineEx);
            Bind<EvolutionEx>(OnEvolutionEx);
            Bind<Awake>(OnAwake);
            Bind<RollbackAwake>(OnRollbackAwake);
            Bind<EquipEvolution>(OnEquipEvolution);
            Bind<EquipWeapon>(OnEquipWeapon);
            Bind<EquipArmor>(OnEquipArmor);
            Bind<EquipAccessory>(OnEquipAccessory);
            Bind<ToggleFavorite>(OnToggleFavorite);
            Bind<UseExpItem>(OnUseExpItem);
            Bind<UpgradeCannon>(OnUpgradeCannon);
            Bind<UpgradeTrap>(OnUpgradeTrap);
            Bind<AddTrainingSlot>(OnAddTrainingSlot);
            Bind<UpgradeTrainingSlot>(OnUpgradeTrainingSlot);
            Bind<TrainingPirate>(OnTrainingPirate);
            // TrainingPirate and CompleteTrainingPirate are separate message types, so each
            // arrives at its own handler.
            Bind<CompleteTrainingPirate>(OnCompleteTrainingPirate);
        }

        /// <summary>
        /// The default bodies are empty, so any handler a subclass leaves alone does nothing with
        /// its message.
        /// </summary>
        protected virtual void OnCombine(Notifier notifier, Combine msg) { }
        protected virtual void OnCombineEx(Notifier notifier, CombineEx msg) { }
        protected virtual void OnEvolutionEx(Notifier notifier, EvolutionEx msg) { }
        protected virtual void OnAwake(Notifier notifier, Awake msg) { }
        protected virtual void OnRollbackAwake(Notifier notifier, RollbackAwake msg) { }
        protected virtual void OnEquipEvolution(Notifier notifier, EquipEvolution msg) { }
        protected virtual void OnEquipWeapon(Notifier notifier, EquipWeapon msg) { }
        protected virtual void OnEquipArmor(Notifier notifier, EquipArmor msg) { }
        protected virtual void OnEquipAccessory(Notifier notifier, EquipAccessory msg) { }
        protected virtual void OnToggleFavorite(Notifier notifier, ToggleFavorite msg) { }
        protected virtual void OnUseExpItem(Notifier notifier, UseExpItem msg) { }
        protected virtual void OnUpgradeCannon(Notifier notifier, UpgradeCannon msg) { }
        protected virtual void OnUpgradeTrap(Notifier notifier, UpgradeTrap msg) { }
        /// <summary>
        /// The handlers are listed in the same order as their Bind calls above.
        /// </summary>
        protected virtual void OnAddTrainingSlot(Notifier notifier, AddTrainingSlot msg) { }
        protected virtual void OnUpgradeTrainingSlot(Notifier notifier, UpgradeTrainingSlot msg) { }
        protected virtual void OnTrainingPirate(Notifier notifier, TrainingPirate msg) { }
        protected virtual void OnCompleteTrainingPirate(Notifier notifier, CompleteTrainingPirate msg) { }
    }
}
