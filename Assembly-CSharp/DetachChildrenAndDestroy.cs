/*
 * On Start, gives its children to its own parent, or to the scene root if it has none, then
 * destroys itself.
 */
using System.Collections.Generic;
using UnityEngine;

public class DetachChildrenAndDestroy : MonoBehaviour {

    private void Start()
    {
        if (this.transform.parent == null)
        {
            this.transform.DetachChildren();
        }
        else
        {
            // The children are copied to a list first because reparenting them changes the child
            // list while it is being walked.
            List<Transform> children = new List<Transform>();
            foreach (Transform child in this.transform)
                children.Add(child);
            foreach (Transform child in children)
                child.parent = this.transform.parent;
        }
        Object.Destroy(this.gameObject);
    }
}
