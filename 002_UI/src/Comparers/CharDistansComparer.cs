/*
 * Orders characters nearest first by squared 2D distance from a point set at construction; a null
 * first argument sorts ahead, and otherwise a null second one sorts behind.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Comparers
{
    class CharDistansComparer : IComparer<Character>
    {
        private Vector3 cc;
        public CharDistansComparer(Vector3 cc)
        {
            this.cc = cc;
        }
        public int Compare(Character pA, Character pB)
        {
            if (pA == null)
                return -1;
            if (pB == null)
                return 1;

            // Casting drops z, and squared lengths rank the same as true distances without taking
            // a square root.
            float distanceA = ((Vector2)cc - pA.GetWorldPos()).sqrMagnitude;
            float distanceB = ((Vector2)cc - pB.GetWorldPos()).sqrMagnitude;

            if (distanceA > distanceB)
                return 1;
            if (distanceA < distanceB)
                return -1;

            return 0;
        }
    }
}
