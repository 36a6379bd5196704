/*
 * Tween-finish handler that frees the FlyLblStack slot at currentIndex, destroying its label
 * object and lowering the shown count.
 */
using UnityEngine;

namespace Sky.Privirex
{
    public class FlyLblNewCtrl : MonoBehaviour
    {
        public int currentIndex=0;
        void Start()
        {

        }

        void Update()
        {

        }
        public void OnFinished()
        {
            FlyLblStack.curShowNum--;
            Destroy(FlyLblStack.flyObj[currentIndex]);
            FlyLblStack.flyObj[currentIndex] = null;
        }
    }
}
