/*
 * Shows the UI root in Awake, then runs the sheep type test on every frame. The test takes the
 * list component from the object named gopoint1 and creates a sheep. It applies five cards built
 * from i = 4 down to 0, fails if the sheep's type differs from a card's type, and otherwise
 * reports a pass.
 */
using UnityEngine;


namespace Sky.Privirex
{
    public class ListTest : MonoBehaviour
    {

        public GameObject uiroot;

        void Awake()
        {
            // Awake runs before the first Update, so the UI is active before the test first runs.
            uiroot.SetActive(true);
        }

	    // Use this for initialization
	    public void Start () {

        }

        // Update is called once per frame
        void Update()
        {
            // Called on every frame, so the whole test, including creating a new sheep, repeats
            // each frame.
            setSheepInfo_TypeEqual();

        }

        /*
         * test case setSheepInfo_TypeEqual
         * 设置羊culist的info判断 
         * 设置两次不同羊后判断第二次设置羊类型与设置类型一致 
         * pass success
         * false fail
         */

        public void setSheepInfo_TypeEqual()
        {
            Debuger.LogWarning("setSheepInfo_TypeEqual");
            GameObject controller = GameObject.Find("gopoint1");
            list mylist = controller.GetComponent<list>();

            sheep fsheep = mylist.newSheep();
            int i = 5;
            while (i > 0)
            {
                i--;
                // The cards built are (4,5), (3,4), (2,3), (1,2) and (0,1), in that order.
                sheepCard mysheepCard = new sheepCard(i, i + 1);
                // The returned sheep replaces fsheep, so each card is applied to the result of the
                // one before.
                fsheep = mylist.setSheepInfo(fsheep, mysheepCard);
                if (mysheepCard.Type == fsheep.sheepTyp)
                {
                }
                else
                {
                    IntegrationTest.Fail("set sheep type error,sheeps type:" + fsheep.sheepTyp);
                }
            }
            IntegrationTest.Pass();
        }
    }
}  
