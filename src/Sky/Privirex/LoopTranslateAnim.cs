/*
 * Scrolls the child widgets of this object leftward in an endless loop. On Awake the children are
 * cached and laid out in a row, each placed right after the widget before it with offset spacing.
 * In play mode every frame moves all of them left by speed times deltaTime. Any widget whose x
 * drops below endX is moved behind its predecessor in the array, with index zero wrapping to the
 * last, so it rejoins the tail of the row.
 */
using UnityEngine;

namespace Sky.Privirex
{
    /// <summary>
    /// UI元素循环往左边平移
    /// </summary>
    [ExecuteInEditMode]
    public class LoopTranslateAnim : MonoBehaviour
    {
        public float speed;
        public float endX;
        public float offset;
        private UIWidget[] sprites;

        private void Awake()
        {
            SortPos();
        }

        private void Update()
        {
            if (Application.isPlaying)
            {
                Translate();
            }
        }

        private void Translate()
        {
            for (int i = 0, count = sprites.Length; i < count; i++)
            {
                sprites[i].transform.Translate(-Time.deltaTime * speed, 0, 0);
            }
            for (int i = 0, count = sprites.Length; i < count; i++)
            {
                if (sprites[i].transform.localPosition.x < endX)
                {
                    ResetPos(i);
                }
            }
        }

        /// <summary>
        /// 对各个广告进行排序
        /// </summary>
        [ContextMenu("resetPos")]
        private void SortPos()
        {
            if(sprites == null || sprites.Length==0)
            {
                CatcheSprites();
            }
            // Starts at 1 so the first widget keeps its position and anchors the row.
            for (int i = 1, count = sprites.Length; i < count; i++)
            {
                ResetPos(i);
            }
        }

        /// <summary>
        /// 重置index出图片的位置为前一个的后方
        /// </summary>
        private void ResetPos(int index)
        {
            if (index < 0 || index >= sprites.Length)
            {
                return;
            }
            int preIndex = (index - 1 + sprites.Length) % sprites.Length;
            UIWidget preW = sprites[preIndex];
            UIWidget w = sprites[index];
            Vector2 prePos = preW.transform.localPosition;
            Vector2 pos = w.transform.localPosition;
            // Centers are spaced by half of each width plus offset, e.g. widths 200 and 100 with
            // offset 10 put this center 160 right of the previous one.
            pos.x = prePos.x + preW.width / 2f + w.width / 2f + offset;
            w.transform.localPosition = pos;
        }

        private void CatcheSprites()
        {
            sprites = new UIWidget[this.transform.childCount];
            for (int i = 0, count = sprites.Length; i < count; i++)
            {
                sprites[i] = this.transform.GetChild(i).GetComponent<UIWidget>();
            }
        }
    }
}
