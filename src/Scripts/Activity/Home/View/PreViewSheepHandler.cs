/*
 * Shows one preview sheep that walks along its local x axis. When its trigger touches an object
 * tagged "previewSheep" it switches to an impact animation, waits, fades out over two seconds and
 * then rebuilds itself at its start position. ReSetPreView must run before the walk means
 * anything: it sets the direction, the speed sign, the atlas, the animation prefix and the
 * BoxCollider2D shape. The collider shape comes from static tables that Awake fills from JSON.
 * Update drives both the walk and the impact countdown, and the fade's finish callback calls
 * ReSetPreView again, so the cycle repeats for as long as the object is active.
 */
using UnityEngine;
/// <summary>
/// 羊种预览
/// </summary>
namespace Sky.Privirex
{
    public class PreViewSheepHandler : MonoBehaviour
    {
        /// <summary>
        /// 羊运动的方向. -1向左，1向右
        /// </summary>
        private int direction;
        /// <summary>
        /// Kept so the fade-out callback can rebuild the same sheep without being told again.
        /// </summary>
        private long fashionId;
        /// <summary>
        /// 羊运动的速度
        /// </summary>
        public float speed = 0.2f;
        /// <summary>
        /// 羊碰撞了以后，从保持碰撞状态的时间.单位(秒)
        /// </summary>
        public float impactCount = 3f;
        /// <summary>
        /// 羊预览位置
        /// </summary>
        public Vector2 startPos;
        /// <summary>
        /// 羊的动画前缀 blacksheepX_
        /// </summary>
        string animName;
        /// <summary>
        /// Set by the trigger; while true, Update stops moving the sheep and runs the impact
        /// countdown instead.
        /// </summary>
        bool impacted;
        UISprite sprite;
        UISpriteAnimation anim;
        TweenAlpha ta;
        /// <summary>
        /// Static, so all instances share these arrays, and every Awake reloads them from the same
        /// JSON before any setBoxCollider2D call reads them.
        /// </summary>
        private static Vector2[] sheepCldPos;
        private static Vector2[] sheepCldScales;

        /// <summary>
        /// 羊是否正在撞击退出
        /// </summary>
        private bool impactOuting = false;
        void Awake()
        {
            sprite = transform.GetComponent<UISprite>();
            anim = transform.GetComponent<UISpriteAnimation>();
            cacheSColliderInfo();
        }
        /// <summary>
        /// 重置羊
        /// </summary>
        /// <param name="fashionId"></param>
        /// <param name="direction"></param>
        public void ReSetPreView(long fashionId,int direction)
        {
            // Restores the countdown that Update drained during the previous impact.
            impactCount = 3f;
            this.direction = direction;
            this.fashionId = fashionId;
            // Taking the absolute value first makes the sign depend only on the new direction, so
            // repeated resets never flip it twice: 0.2 with direction -1 gives -0.2, and a later
            // reset with 1 gives 0.2.
            speed = Mathf.Abs(speed) * direction;
            transform.localPosition = startPos;
            sprite.alpha = 1f;
            PropInv inv = PropManager.Instance.PropsDic[fashionId];
            // The impacted flag, atlas, animation and collider are only refreshed when the item
            // carries a non-null sheeptype; otherwise they keep their earlier values.
            if (inv.AttriDic.ContainsKey(PropInv.AttriEnum.sheeptype) == true
                && inv.AttriDic[PropInv.AttriEnum.sheeptype]!=null)
            {
                int sheepTyp = (int)inv.AttriDic[PropInv.AttriEnum.sheeptype];
                UIAtlas atlas = GameUtil.getSheepAtlas((int)fashionId);
                // Direction 1 with type 3 gives "whitesheep3", and the walk prefix becomes
                // "whitesheep3_walk".
                string animName = (direction > 0 ? "whitesheep" : "blacksheep") + sheepTyp;
                impacted = false;
                sprite.atlas = atlas;
                this.animName = animName;
                anim.namePrefix = this.animName + "_walk";
                setBoxCollider2D(sheepTyp);
            }
        }

        void Update()
        {
            if (!impacted)
            {
                Vector2 oldPos = transform.localPosition;
                // Speed is in units per second, scaled by frame time, and Translate moves along
                // the object's own x axis.
                transform.Translate(speed * Time.deltaTime,0f,0f);
            }
            else if (impacted && impactOuting==false)
            {
                // The impactOuting check makes the fade start only once per impact, even though
                // impacted stays true until the reset.
                impactCount -= Time.deltaTime;
                if (impactCount <= 0f)
                {
                    impactOuting = true;
                    OutImpactAnim();
                }
            }
        }

        void OutImpactAnim()
        {
            if (ta == null)
            {
                // Added on first use and reused on later cycles.
                ta = gameObject.AddComponent<TweenAlpha>();
            }
            ta.duration = 2f;
            ta.from = 1f;
            ta.to = 0f;
            // Clearing first stops finish handlers from piling up across cycles.
            ta.onFinished.Clear();
            ta.onFinished.Add(new EventDelegate(() =>
                {
                    impactOuting = false;
                    // The tween is rewound before the reset, and ReSetPreView then sets alpha back
                    // to 1 and restarts the walk.
                    ta.ResetToBeginning();
                    ReSetPreView(fashionId,direction);
                }));
            ta.PlayForward();
        }
        void OnTriggerEnter2D(Collider2D coll)
        {
            if (coll.tag == "previewSheep")
            {
                // Only the animation changes here; movement stops because Update checks impacted.
                anim.namePrefix = animName + "_impact";
                impacted = true;
            }
        }
        /// <summary>
        /// 缓存Box Collider2D
        /// </summary>
        private void cacheSColliderInfo()
        {
            //缓存各种颜色的羊的boxcolliderInfo
            string jsonString = SheepJsonDate.getDate("sheepShape");
            sheepShapeList shapeList = new sheepShapeList();
            // FromJson returns a new object, which replaces the instance created on the line
            // above.
            shapeList = JsonUtility.FromJson<sheepShapeList>(jsonString);
            sheepShapeItem[] sheepShapeArr = shapeList.sheepShape;
            sheepCldPos = new Vector2[sheepShapeArr.Length];
            sheepCldScales = new Vector2[sheepShapeArr.Length];
            for (int i = 0; i < sheepShapeArr.Length; i++)
            {
                sheepCldPos[i] = new Vector2(sheepShapeArr[i].colliderPosX, sheepShapeArr[i].colliderPosY);
                sheepCldScales[i] = new Vector2(sheepShapeArr[i].colliderPosScaleX, sheepShapeArr[i].colliderPosScaleY);
            }
        }
        /// <summary>
        /// 设置Box Collider2D.
        /// </summary>
        public void setBoxCollider2D(int sheepTyp)
        {
            // Direction 1 uses the sheep type directly, and any other direction uses the type plus
            // 5. Direction -1 with type 2 therefore reads table entry 6.
            int sheepTypArray;
            if (direction == 1)
            {
                sheepTypArray = sheepTyp;
            }
            else
            {
                sheepTypArray = sheepTyp + 5;
            }
            gameObject.GetComponent<BoxCollider2D>().enabled = true;
            // Tables are zero-based while the computed number starts at 1, hence the minus one.
            gameObject.GetComponent<BoxCollider2D>().offset = sheepCldPos[sheepTypArray - 1];
            // Only the width comes from the table; the height is always 48.
            gameObject.GetComponent<BoxCollider2D>().size = new Vector2(sheepCldScales[sheepTypArray - 1].x, 48);
        }

    }
}
