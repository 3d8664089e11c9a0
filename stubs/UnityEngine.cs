// A plain stand-in for the Unity engine, which is not rebuilt here: only the few engine types that
// the game's views use, so that the project's own code can build and run without Unity.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class HideInInspectorAttribute : Attribute
    {
    }

    public class MonoBehaviour
    {
        public MonoBehaviour()
        {
            transform = new Transform();
            transform.behaviour = this;
        }

        public Transform transform { get; private set; }
    }

    /// <summary>
    /// A plain scene node. A bare new Transform() belongs to no behaviour, as a container does.
    /// </summary>
    public class Transform
    {
        public Transform()
        {
            children = new List<Transform>();
        }

        public MonoBehaviour behaviour { get; internal set; }

        public Transform parent { get; private set; }

        public List<Transform> children { get; private set; }

        /// <summary>
        /// Moves this node under parent; null takes it out of its parent.
        /// </summary>
        public void SetParent(Transform parent)
        {
            if (this.parent != null)
            {
                this.parent.children.Remove(this);
            }

            this.parent = parent;
            if (parent != null)
            {
                parent.children.Add(this);
            }
        }
    }
}
