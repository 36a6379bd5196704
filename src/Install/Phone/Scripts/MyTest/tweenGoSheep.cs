using UnityEngine;

namespace Sky.Privirex
{
    /// <summary>
    /// Holds sheep icon references assigned in the inspector. Start and Update do nothing.
    /// </summary>
    public class tweenGoSheep : MonoBehaviour
    {
        public GameObject[] GoSheepIcon;
        private int sheepType;
    	// Use this for initialization
    	void Start ()
    	{
    	}
    	
    	// Update is called once per frame
    	void Update ()
    	{
    	
    	}
    }
}
