/*
 * Groups battle-related enums for damage and damage-effect kinds, class-resistance handling, NPC
 * talk modes, relation contexts and teams, plus a helper that decides whether two teams are
 * hostile.
 */
namespace Enums
{
    public class Pirate
    {
        public enum ClassResistanceApplyType
        {
            Non,
            Compatible,
            Ignore,
        }

        public enum DamageEffType
        {
            Hit,
            Normal,
            Low,
            High,
            Skill,
            StatusEffect,
            Inc,
            MapObject,
        }

        public enum DamageType
        {
            Hit,
            RangeHit,
            MapObject,
            Skill,
            StatusEffect,
        }

        public enum NPCTalkType
        {
            Loop,
            ALL,
            Touch,
        }

        public enum RelationCharType
        {
            Port,
            Dockyard,
            BattleStart,
            Hit,
        }

        /// <summary>
        /// Player, My and Team1 are the battle code's names for the player's side, Ally.
        /// </summary>
        public enum Team
        {
            Ally,
            Enemy,
            All,
            Neutral,
            /// <summary>
            /// These aliases share Ally's underlying value, so comparing against them behaves
            /// exactly like comparing against Ally.
            /// </summary>
            Player = Ally,
            My = Ally,
            Team1 = Ally,
        }

        /// <summary>
        /// Ally and Enemy are hostile to each other but not to themselves; every other pairing,
        /// including any that involves All or Neutral, falls through to true. For example,
        /// IsEnemy(Ally, Neutral) and IsEnemy(Neutral, Neutral) both return true.
        /// </summary>
        public static bool IsEnemy( Team team , Team targetTeam )
        {
            if (team == Team.Ally)
            {
                if(targetTeam == Team.Ally)
                {
                    return false;
                }
                else if(targetTeam == Team.Enemy)
                {
                    return true;
                }
            }
            else if( team ==Team.Enemy)
            {
                if(targetTeam == Team.Ally)
                {
                    return true;
                }
                else if(targetTeam == Team.Enemy)
                {
                    return false;
                }
            }

            return true;
        }
    }
}
