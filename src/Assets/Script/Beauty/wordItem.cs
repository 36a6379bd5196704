/*
 * MonoBehaviour exposing an inspector array of GameObjects; Start and Update are empty.
 */
using UnityEngine;

namespace Sky.Privirex
{
    public class wordItem : MonoBehaviour
    {
        public GameObject[] typeObjs = null;

        void Start()
        {

        }

        void Update()
        {

        }
    }
}
