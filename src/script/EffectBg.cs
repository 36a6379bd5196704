/*
 * From Start onward, places a copy of EffectBg_Round at this object's parent's origin every half
 * second, with ShowRound scheduling itself through Invoke.
 */
using UnityEngine;

public class EffectBg : MonoBehaviour {

    public GameObject EffectBg_Round;

	// Use this for initialization
	void Start () {
        ShowRound();
	}

    void ShowRound() {
        GameObject EffectBg_Round_Clone = GameObject.Instantiate(EffectBg_Round);
        // The clone becomes a sibling of this object, so the local position is relative to the
        // shared parent.
        EffectBg_Round_Clone.transform.parent = transform.parent;
        EffectBg_Round_Clone.transform.localPosition = Vector3.zero;
        Invoke("ShowRound", 0.5f);
    }

    void Update () {
    }
	
}
