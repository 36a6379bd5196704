/*
 * Keeps one player's queue of sheep cards and shows the upcoming ones in a carousel of three icon
 * slots. Cards arrive through addCard or resetCard and are stored as id/type pairs in one list
 * read by two cursors: CardNum counts cards taken through getCardwithId, and CardIconNum counts
 * cards already placed in a slot. ShowNextSheepIcon starts the cooldown layer, rotates the slots
 * one place with tweens and refills the slot that moved to the back, while CurSheepIndex marks the
 * front slot. Pressing the title spawns a sprite of the head card that follows the pointer until
 * release.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using XLua;

using com.melretra.yangyang.protobuf;

namespace Sky.Privirex
{
    [Hotfix]
    public class sheepCardCtrl : MonoBehaviour
    {
        private string path = "GameCtrl.json";
        private Dictionary<string, object> sheepCardnumJson;
        public int dir = 1;

        public float switchDuration = 0.5f;

        public goSheepIcon[] _goSheepIcon;

        //羊羊计步器
        public int sheepNum;
        //获取内容计步器
        private int CardNum = 0;
        //显示计步器
        public int CardIconNum = 0;

        private int[] sleepCard_num = new int[] { 16, 12, 6, 4, 2 };

        public CdlayerCtrl CdLayer;

        public String PlayerName;

        /*获取牌组数值*/
        private List<sheepCard> result = new List<sheepCard>();
        private Dictionary<int, List<int>> resultdic = new Dictionary<int, List<int>>();

        private System.Random random;

        public GameObject sheep_virtual;
 
        public GameObject sheep_virtual_ins;

        public bool cdPlay = true;

        /* 获取当前状态 */
        [SerializeField]
        private int curSheepIndex;
        /// <summary>
        /// Index of the front slot in _goSheepIcon; it stays between 0 and 2 because every change
        /// wraps mod 3.
        /// </summary>
        public int CurSheepIndex { get { return curSheepIndex; } private set { curSheepIndex = value; } }

        /* 获取坐标 */
        public Vector3[] cdPos;

        void Awake()
        {
            CurSheepIndex = 0;
            // Positions are cached here, before any tween has moved the slots, because
            // ShowNextSheepIcon uses cdPos 0 to 2 as the fixed front, middle and end places.
            CatcheCSPos();
            cardInit();
            // This name is passed to every slot along with each card type.
            PlayerName = gameObject.name;
        }

        // Use this for initialization
        void Start()
        {
        }

        /// <summary>
        /// 记录场景初始状态 拿到场景坐标
        /// </summary>
        private void CatcheCSPos()
        {
            cdPos = new Vector3[_goSheepIcon.Length];
            for (int i = 0, imax = cdPos.Length; i < imax; i++)
            {
                cdPos[i] = _goSheepIcon[i].transform.localPosition;
            }
        }

        public void addCard(List<sheepCard> netCard)
        {
            // Only the first batch into an empty list fills the three slots; later batches just
            // extend the queue, and the carousel reaches them through ShowNextSheepIcon.
            if (result.Count == 0)
            {
                result.AddRange(netCard);
                sheepIconInit();
            }
            else
            {
                result.AddRange(netCard);
            }
        }

        public void resetCard(List<sheepCard> netCard)
        {
            // Both cursors restart at 0, but the slots are not refilled and sheepNum keeps its
            // count.
            CardNum = 0;
            CardIconNum = 0;
            result.Clear();
            result.AddRange(netCard);
         }

        public void emptyCard()
        {
            CardNum = 0;
            CardIconNum = 0;
            result.Clear( );
       }

        public void addCard(List<int> netCard)
        {
            if (result.Count == 0)
            {
                // Plain type lists carry no id, so these cards get id -1.
                result.AddRange(sheepCard.converTypeToSheepCard(netCard));
                sheepIconInit();
            }
            else
            {
                result.AddRange(sheepCard.converTypeToSheepCard(netCard));
            }
        }

        // init
        public void sheepIconInit()
        {
            // Fills the three slots starting at the front one with cards CardIconNum,
            // CardIconNum+1 and CardIconNum+2. getCard(int) indexes the list directly, so at least
            // three cards from CardIconNum on must exist.
            for (int i = 0; i < 3; i++)
            {
                _goSheepIcon[(CurSheepIndex + i) % 3].setTypeIcon(getCard(CardIconNum), PlayerName);
                CardIconNum++;
            }
        }

        private void cardInit()
        {
            CardNum = 0;
        }


        private void LogResult()
        {
            foreach (sheepCard item in result)
            {
                Debuger.LogWarning(item);
            }
        }

        public sheepCard getCardwithId(int cardNum)
        {
            return result[cardNum];
        }

        public sheepCard getCardwithId(GETCARDTYPE type)
        {
            int index = 0;
            switch (type)
            {
                case GETCARDTYPE.GETCARD_HEAD:
                    // HEAD peeks at the card that getCardwithId() would hand out next, without
                    // moving CardNum; END is the last card queued.
                    index = CardNum;
                    break;
                case GETCARDTYPE.GETCARD_END:
                    index = result.Count - 1;
                    break;
                default :
                    return null;
            }

            // Returns null when the queue is empty or every card has been taken.
            if (index < 0 || index >= result.Count)
            {
                return null;
            }
            return result[index];
        }

        public sheepCard getCardwithId()
        {
            // Takes the card at CardNum and advances both CardNum and sheepNum; for example, with
            // 2 cards the calls return card 0, card 1, then null.
            if (CardNum < result.Count)
            {
                CardNum++;
                sheepNum++;
            }
            else
            {
                return null;
            }
            return result[CardNum - 1];
        }

        private int getCard()
        {
            if (CardNum < result.Count)
            {
                CardNum++;
                sheepNum++;
            }
            else
            {
                return -1;
            }
            return result[CardNum - 1].Type;
        }

        private int getCard(int cardNum)
        {
            return result[cardNum].Type;
        }

        public void ShowNextSheepIcon()
        {
            CdLayer.CdStart();

            /* 动画执行时间 */
            float switchDuration = this.switchDuration;

            /* 标记前中后 */
            Transform front = _goSheepIcon[(CurSheepIndex + 0) % 3].transform;
            front.Find("bg").GetComponent<UISprite>().spriteName = "battlehead2";

            Transform middle = _goSheepIcon[(CurSheepIndex + 1) % 3].transform;
            middle.Find("bg").GetComponent<UISprite>().spriteName = "battlehead1";

            Transform end = _goSheepIcon[(CurSheepIndex + 2) % 3].transform;
            end.Find("bg").GetComponent<UISprite>().spriteName = "battlehead2";

            /* 缓存变量 后用 */
            var cs_front = front.gameObject.GetComponent<UISprite>();
            var cs_middle = middle.gameObject.GetComponent<UISprite>();
            var cs_end = end.gameObject.GetComponent<UISprite>();

            var cs_front_pos = cdPos[0];
            var cs_middle_pos = cdPos[1];
            var cs_end_pos = cdPos[2];

            /* 交换Silder层级 */
            int i_temp = cs_front.depth;
            // Depths rotate among the three: front takes end's depth, end takes middle's, and
            // middle takes front's old depth.
            cs_front.depth = cs_end.depth;
            cs_end.depth = cs_middle.depth;
            cs_middle.depth = i_temp;

            /* 交换Slider状态 */
            cs_front.alpha = 0.4f;
            cs_middle.alpha = 1f;
            cs_end.alpha = 0.6f;

            /* 交换UISprite状态 test temp */
            if (cdPlay)
            {
                var tw_front = front.gameObject.GetComponent<TweenPosition>();
                var tw_middle = middle.gameObject.GetComponent<TweenPosition>();
                var tw_end = end.gameObject.GetComponent<TweenPosition>();
                // NGUI's TweenPosition.Begin drives a TweenPosition whose tweenGroup is 0, so the
                // group is reset to make it reuse these components, and delay is cleared so the
                // move starts at once.
                if (tw_front.tweenGroup != 0)
                { tw_front.tweenGroup = 0; tw_front.delay = 0; }
                if (tw_middle.tweenGroup != 0)
                { tw_middle.tweenGroup = 0; tw_middle.delay = 0; }
                if (tw_end.tweenGroup != 0)
                { tw_end.tweenGroup = 0; tw_end.delay = 0; }
                //--返回位置
                tw_middle.value = tw_middle.to;
                tw_end.value = tw_end.to;
                tw_front.value = tw_front.to;

                tw_middle.enabled = false;
                tw_end.enabled = false;
                tw_front.enabled = false;

                TweenPosition.Begin(middle.gameObject, switchDuration, cs_front_pos);//switch icon0 icon1
                TweenPosition.Begin(end.gameObject, switchDuration, cs_middle_pos);//switch icon1 icon2
                // The old front jumps one step past the end, to 2×end − middle, then slides into
                // the end place; for example, middle x 100 and end x 200 start it at x 300.
                front.localPosition = (cs_end_pos - (cs_middle_pos - cs_end_pos));//switch icon2 icon0
                TweenPosition.Begin(front.gameObject, switchDuration, cs_end_pos);//switch icon2 icon0
            }

            // Refills the slot now moving to the back with the next card not yet shown; once all
            // cards are shown, that slot keeps its old icon. For example, with 5 cards, init shows
            // cards 0 to 2 and the next two calls show 3 and 4.
            if (CardIconNum < result.Count)
            {
                _goSheepIcon[CurSheepIndex].setTypeIcon(getCard(CardIconNum), PlayerName);
                CardIconNum++;
            }
            // The former middle slot becomes the front.
            CurSheepIndex = (CurSheepIndex + 1) % 3;
        }

        public void AddLockCD(float cdTime, long taguserid)
        {
            CdLayer.addLockCd(cdTime, taguserid);
        }

        public bool isCDOver()
        {
            return CdLayer.isCdOver();
        }

        public int getThisSheepID()
        {
            // Reads SheepType from the icon in the front slot.
            return _goSheepIcon[CurSheepIndex].SheepType;
        }

        public int GetSheepCardsNum()
        {
            return result.Count;
        }

        public void addScore(int score)
        {

        }

        void Update()
        {
            if (sheep_virtual_ins != null && UICamera.currentCamera != null)
            {
                // Follows the first touch if there is one, otherwise the mouse, converting from
                // screen space to the parent's local space with z flattened to 0.
                Vector3 screenPos = Input.touchCount > 0 ? (Vector3)Input.touches[0].position : Input.mousePosition;
                Vector3 worldPos = UICamera.currentCamera.ScreenToWorldPoint(screenPos);
                Vector3 localPos = sheep_virtual_ins.transform.parent.InverseTransformPoint(worldPos);
                localPos.z = 0f;
                sheep_virtual_ins.transform.localPosition = localPos;
            }
        }

        public void SheepTitlePress()
        {
            sheep_virtual_ins = Instantiate(sheep_virtual,
                    transform);
            sheep_virtual_ins.transform.localScale = new Vector3( - 1 , 1 , 1 );

            var card = getCardwithId(GETCARDTYPE.GETCARD_HEAD);

            if ( card != null)
            {
                // The sprite name comes from the head card's type; for example, type 3 gives
                // "blacksheep3_impact0". With no head card, the prefab's sprite stays.
                sheep_virtual_ins.GetComponent<UISprite>().spriteName = string.Format("{0}{1}{2}" , "blacksheep" , card.Type, "_impact0" );
            }
        }

        public void SheepTitleRelease()
        {
            // Once the object is destroyed, the null check in Update stops the follow.
            Destroy(sheep_virtual_ins);
        }
    }

    /// <summary>
    /// Plain id and type pair for one card; id is -1 when the card is built from a list of types
    /// alone.
    /// </summary>
    [Hotfix]
    public class sheepCard
    {
        private int _id;
        private int _type;


        public sheepCard(int id, int type)
        {
            Id = id;
            Type = type;
        }

        public int Id { get { return _id; } set { _id = value; } }
        public int Type { get { return _type; } set { _type = value; } }

        public static List<sheepCard> converTypeToSheepCard(List<int> netCard)
        {
            List<sheepCard> result = new List<sheepCard>();
            for (int i = 0; i < netCard.Count; i++)
            {
                result.Add(new sheepCard(-1, netCard[i]));
            }
            return result;
        }

        public static List<sheepCard> converTypeToSheepCard(List<Sheepobject> netCard)
        {
            List<sheepCard> result = new List<sheepCard>();
            for (int i = 0; i < netCard.Count; i++)
            {
                // Copies each protobuf object's id and type in list order.
                result.Add(new sheepCard(netCard[i].id, netCard[i].type));
            }
            return result;
        }
    }
}
