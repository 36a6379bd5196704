/*
 * Spawns one copy of the Obj prefab at this object's position and rotation when Start runs, names
 * it after the prefab and keeps it across scene loads. The spawn is skipped when GameObject.Find
 * already returns an object with that name, so a later load of the same scene does not add a
 * second copy.
 */
using UnityEngine;

namespace Sky.Privirex
{
    public class NewDontDestoryGameObj : MonoBehaviour
    {
        /// <summary>
        /// prefab副本.
        /// </summary>
        public GameObject Obj;

        private GameObject clone = null;

        private new string name = "ctrl";

        private void NewClone(System.Action endCall = null)
        {
            // The name field is overwritten here, so its initial value is never used for the
            // lookup.
            name = Obj.name;

            if (GameObject.Find(name) == null)
            {
                Debug.LogError("new "+ name);
                clone = Instantiate(Obj, transform.position, transform.rotation) as GameObject;

                //Change its name.
                clone.name = name;
                DontDestroyOnLoad(clone);
                if (endCall != null)
                {
                    endCall();
                }
                return;
            }
        }

        private void Awake()
        {
        }

        private void Start()
        {
            NewClone();
        }
    }

}
