// Small working replacement for PlayMaker's FSM: its named float variables.
using System.Collections.Generic;
using UnityEngine;

public class PlayMakerFSM : MonoBehaviour {
	public FsmVariables FsmVariables = new FsmVariables();
}

public class FsmVariables : Dictionary<string, FsmFloat> {
	public FsmFloat GetFsmFloat(string name) => TryGetValue(name, out FsmFloat value) ? value : this[name] = new FsmFloat();
}

public class FsmFloat { public float Value; }
