/*
 * Base class for scene controllers, with virtual hooks for init, start, exit and the escape and
 * menu touches. Nested Option and Resource types carry per-scene settings and data, and SceneName
 * is an attribute holding a name.
 */
using UnityEngine;
using System;

namespace Scene
{
    public class Base : MonoBehaviour
    {
        public class SceneName : Attribute
        {
            public SceneName(string name) {
                Name = name;
            }

            public string Name;
        }

        public class Option
        {

        }

        public class Resource
        {
            public virtual void Init(Base.Option baseOption)
            {

            }
        }

        public virtual void Init(Option option, Resource resource)
        {

        }

        public virtual void OnSceneStart()
        {
            
        }

        public virtual void PreSceneExit(Type nextScene, Option nextSceneOption)
        {
            
        }

        /// <summary>
        /// Returns true by default, so any scene may exit unless a subclass overrides this.
        /// </summary>
        public virtual bool CanExit()
        {
            return true;
        }

        public virtual void TouchEscape()
        {

        }

        public virtual void TouchMenu()
        {

        }
    }
}
