using System.IO;

namespace Game.Tests
{
    // The rules a battle rests on, through Character: a status effect's type limit, and class advantage in damage.
    [Collection("StandIn")]
    public class StatusEffectTests
    {
        static void Boot()
        {
            Runtime.Boot(Path.Combine(Path.GetTempPath(), "StatusEffectTests"), StandIn.AssetBundlesDir(), 1f / 30f);
            TableDataManager.Load();
        }

        // A pirate of a shipped card, as Character.Init leaves its stats, without the display.
        static Character Pirate(int cardId, Enums.Pirate.Team team)
        {
            var pirate = new GameObject("Pirate" + cardId).AddComponent<Character>();
            var gauge = new GameObject("guage").AddComponent<Guage>();
            gauge.GuageTransform = gauge.transform;
            pirate.guage = gauge;

            pirate.Data = Data.Card.GenerateDataWithSchemaData(cardId, 1, 0);
            pirate.metadata = pirate.Data.metadata;
            pirate.schemaData = pirate.Data.schemadata;
            pirate.MaxHp = pirate.CurHp = 1000f;
            pirate.Attack = 40f;
            pirate.SetCurTeam(team);
            return pirate;
        }

        // A status effect table row of that class.
        static Metadata.StatusEffect Row(int id, Type type)
        {
            var row = new Metadata.StatusEffect();
            Set(row, "Id", id);
            Set(row, "Type", type);
            Set(row, "Duration", 10f);
            Set(row, "Values", new[] { 100, 0, 0, 0, 0, 0, 0, 0, 0, 0 });
            return row;
        }

        static void Set(object row, string field, object value)
        {
            row.GetType().GetField(field).SetValue(row, value);
        }

        [Fact]
        public void TypeLimitRefusesASecondEffectUnlessItOverrides()
        {
            Boot();
            Character pirate = Pirate(101, Enums.Pirate.Team.Ally);

            // Tornado: [StatusEffectTypeLimit(1, false)]. Another row of the same kind is refused.
            var tornado = pirate.AddStatusEffect(Row(9101, typeof(StatusEffect.Tornado)), pirate);
            Assert.IsType<StatusEffect.Tornado>(tornado);
            Assert.Null(pirate.AddStatusEffect(Row(9102, typeof(StatusEffect.Tornado)), pirate));
            Assert.Single(pirate.StatusEffectList, e => e is StatusEffect.Tornado);
            Assert.True(pirate.IsState(typeof(StatusEffect.Tornado)));

            // Added by type, BackJump (limit 1) is refused the same way.
            var backJump = pirate.AddStatusEffect(typeof(StatusEffect.BackJump), 0f, new[] { 0, 30, 10 });
            Assert.NotNull(backJump);
            Assert.Null(pirate.AddStatusEffect(typeof(StatusEffect.BackJump), 0f, new[] { 0, 30, 10 }));
            // Once it is gone (the character's FixedUpdate applies the removal), another one is taken.
            backJump.Destroy();
            typeof(Character).GetMethod("CheckRemoveStatusEffect", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(pirate, null);
            Assert.False(pirate.IsState(typeof(StatusEffect.BackJump)));
            Assert.NotNull(pirate.AddStatusEffect(typeof(StatusEffect.BackJump), 0f, new[] { 0, 30, 10 }));

            // Stun has no limit: a second one is added.
            Assert.NotNull(pirate.AddStatusEffect(Row(9201, typeof(StatusEffect.Stun)), pirate));
            Assert.NotNull(pirate.AddStatusEffect(Row(9202, typeof(StatusEffect.Stun)), pirate));

            // Polymorph: [StatusEffectTypeLimit(1, true)]. The second replaces the first.
            var first = pirate.AddStatusEffect(Row(9301, typeof(StatusEffect.Polymorph)), pirate);
            var second = pirate.AddStatusEffect(Row(9302, typeof(StatusEffect.Polymorph)), pirate);
            Assert.IsType<StatusEffect.Polymorph>(first);
            Assert.IsType<StatusEffect.Polymorph>(second);
            Assert.NotSame(first, second);
            Assert.True(first.Destroyed);
            Assert.Contains(first, pirate.RemovedStatusEffects);
            Assert.False(second.Destroyed);
        }

        [Fact]
        public void FeverAddsItsPercentOfEachBaseStat()
        {
            Boot();
            Character gunner = Pirate(102, Enums.Pirate.Team.Ally);
            gunner.Data.Size = 1.5f;

            // 20% of the attack and 50% of the size: 0.75, not 1.5 * 1.5 * 0.5
            var fever = gunner.AddStatusEffect(typeof(StatusEffect.Fever), 10f, new[] { 20, 0, 0, 0, 0, 0, 0, 0, 50, 0 });
            Assert.Equal(gunner.Data.Attack * 0.2f, fever.Attack, 3);
            Assert.Equal(gunner.Data.Size * 0.5f, fever.Size, 3);
        }

        [Fact]
        public void ClassAdvantageChangesMeleeDamage()
        {
            Boot();
            Character lancer = Pirate(103, Enums.Pirate.Team.Ally);
            Character swordsman = Pirate(101, Enums.Pirate.Team.Enemy);
            Character otherSwordsman = Pirate(101, Enums.Pirate.Team.Ally);

            // Lance beats Sword: 40 * ClassAdvantage.
            swordsman.Hit(lancer).Process();
            Assert.Equal(1000f - (int)(40f * Config.Pirates.ClassAdvantage), swordsman.CurHp);

            // Sword loses to Lance: 40 * ClassDisadvantage.
            lancer.Hit(swordsman).Process();
            Assert.Equal(1000f - (int)(40f * Config.Pirates.ClassDisadvantage), lancer.CurHp);

            // Same class: the full 40.
            swordsman.CurHp = 1000f;
            swordsman.Hit(otherSwordsman).Process();
            Assert.Equal(960f, swordsman.CurHp);
        }
    }
}
