/*
 * Shows the day background and hides the night background when the object wakes.
 */
using UnityEngine;

namespace Sky.Privirex
{
    public class main_bg : MonoBehaviour
    {
        public GameObject day, night;
        void Start()
        {
        }
        void Awake()
        {
            day.SetActive(true);
            night.SetActive(false);
        }
        // Update is called once per frame
        void Update()
        {
        }
    }
}
