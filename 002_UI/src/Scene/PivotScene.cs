/*
 * Holds static scene type, option and instance fields on an otherwise empty scene class.
 */
using System;
using UnityEngine;

namespace Scene
{
    public class PivotScene : global::Scene.Base
    {
        public static System.Type SceneType;
        public static Base.Option SceneOption;

        public static PivotScene Instance = null;

        protected void Update()
        {
        }
    }
}
