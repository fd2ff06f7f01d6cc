/*
 * Base for components that report a loading progress through Progress.
 */
using UnityEngine;

public abstract class AbstractFakeLoadingBar : MonoBehaviour {

    public abstract float Progress { get; }

}
