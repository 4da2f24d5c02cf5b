/*
 * Each physics step moves the effect by speed times the step time, mirrors the x part when the
 * caster is a flipped Character, then runs the base effect update.
 */
using UnityEngine;


namespace Effect
{
    /// <summary>
    /// 의도한 방향으로 이팩트가 이동해서 가도록 설정
    /// </summary>
    /// <see cref="Effect.BaseEffect" />
    public class DirectionMove : BaseEffect
    {
        [SerializeField]
        private Vector3 speed = Vector3.zero;

        protected override void FixedUpdate()
        {
            Vector3 move = speed * Time.deltaTime;
            if (this.Caster is Character && (this.Caster as Character).IsFlip)
                move.x *= (-1);
            this.transform.position += move;
            base.FixedUpdate();
        }
    }
}
