using System.Collections.Generic;
using UnityEngine;

public class DetachChildrenAndDestroy : MonoBehaviour {

    private void Start()
    {
        // With no parent the children become roots; otherwise they move up to this object's
        // parent.
        if ((Object)this.transform.parent == (Object)null)
        {
            this.transform.DetachChildren();
        }
        else
        {
            // Copy the children first, because reparenting them while iterating the transform
            // changes that collection.
            List<Transform> list = new List<Transform>();
            foreach (Transform transform in this.transform)
                list.Add(transform);
            using (List<Transform>.Enumerator enumerator = list.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    Transform current = enumerator.Current;
                    current.parent = this.transform.parent;
                }
            }
        }
        Object.Destroy((Object)this.gameObject);
    }
}
