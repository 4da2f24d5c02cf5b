/*
 * Serializable replay record holding an id, both ships, the random seed, the level and rank
 * bonuses and the ordered list of player actions. ReplayManager fills it while recording, writes
 * it to file or converts it for the server, and reads it back for playback.
 */
using System;
using System.Collections.Generic;
#pragma warning disable 0162

namespace SerialData
{
    [Serializable]
    public class ReplayData : SerialData
    {

        [UnityEngine.SerializeField]
        public int Id;

        [UnityEngine.SerializeField]
        public Ship myShip;

        [UnityEngine.SerializeField]
        public Ship enemyShip;

        /// <summary>
        /// Seed passed to Util.Random.SetSeed when this record is played back.
        /// </summary>
        [UnityEngine.SerializeField]
        public int randSeed = 0;

        [UnityEngine.SerializeField]
        public int lvPlus = 0;

        [UnityEngine.SerializeField]
        public int rankPlus = 0;

        [UnityEngine.SerializeField]
        public List<ReplayAction> Actions;


        /// <summary>
        /// One command. time is the replay clock when the command was saved, and values1 to values5
        /// are its arguments, which become Value0 to Value4 on the server.
        /// </summary>
        [Serializable]
        public class ReplayAction
        {
            [UnityEngine.SerializeField]
            public float time;
            [UnityEngine.SerializeField]
            public Replay.ActionType type;

            [UnityEngine.SerializeField]
            public int values1;

            [UnityEngine.SerializeField]
            public int values2;

            [UnityEngine.SerializeField]
            public int values3;

            [UnityEngine.SerializeField]
            public int values4;

            [UnityEngine.SerializeField]
            public int values5;
        }

    }



}
