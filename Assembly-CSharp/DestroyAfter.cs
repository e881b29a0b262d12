/*
 * Destroys its game object a set delay after Start, fifteen seconds by default.
 */
using UnityEngine;

public partial class DestroyAfter : MonoBehaviour {

    public DestroyAfter()
    {
        this.destroyAfter = 15f;
    }

    private void Start()
    {
        Object.Destroy(this.gameObject, this.destroyAfter);
    }
}
