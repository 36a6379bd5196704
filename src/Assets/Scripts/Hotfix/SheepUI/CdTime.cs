/*
 * canClickButton answers true for any team, and startCD, Start and Update have empty bodies, so no
 * cooldown state is kept.
 */
using UnityEngine;

namespace Sky.Privirex {
    public class CdTime : MonoBehaviour
    {

        void Start()
        {
        }

        // Update is called once per frame
        void Update()
        {
        }


        public bool canClickButton(string team)
        {
            return true;
        }

        public void startCD(string team)
        {
        }
    }
}
