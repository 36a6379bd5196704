using UnityEngine;
using XLua;

namespace Sky.Privirex
{
    [Hotfix]
    public class test : MonoBehaviour
    {
        public TextAsset temp;

        public UILabel label;
        // Use this for initialization
        void Start()
        {
            // Shows the raw text of the assigned asset. Both temp and label must be set in the
            // inspector.
            label.text = temp.text;
        }

        // Update is called once per frame
        void Update()
        {

        }

    }
}
