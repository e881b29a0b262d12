using UnityEngine;

public partial class DestroyAfter : MonoBehaviour {

    // Seconds from Start until the object is destroyed; public, so a scene can set it.
    public float destroyAfter;
}
