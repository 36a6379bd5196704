using UnityEngine;

namespace Sky.Privirex
{
    public class PropItem : MonoBehaviour
    {
        public int Item;
        // Use this for initialization
        void Awake()
        {
            // The GameObject name must be an integer; otherwise int.Parse throws in Awake.
            Item = int.Parse(gameObject.name);
        }

        // Update is called once per frame
        void Update()
        {
        }
    }

}
