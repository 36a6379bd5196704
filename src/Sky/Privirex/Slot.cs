/*
 * Drives a vertical slot-machine reel built from this object's children inside an NGUI clipping
 * panel. Children that scroll past one end are recycled to the other, and the code tracks which
 * logical (real) index each child shows. StartRoll lays the children out again and starts a
 * coroutine that moves them all up by realspeed each frame. After stopWithIndex sets a target, the
 * coroutine plans a constant deceleration meant to bring the target to endPos as the speed falls
 * toward stopSpeed. When that time runs out, it nudges the target to within posOffset, snaps it
 * into place, fires onSlotEnd and can play a TweenPosition. In edit mode, Update re-lays out the
 * children every frame.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Sky.Privirex{
    [ExecuteInEditMode]
    public class Slot : MonoBehaviour
    {
	    public Action<GameObject,int,int> onInitlizement = null;
	    public Action onSlotEnd = null;
	    public float maxSpeed;
	    public float stopSpeed;
	    public float posOffset;
	    /// <summary>
	    /// Null until braking has been planned for a target; once it is set, it marks that braking
	    /// has begun.
	    /// </summary>
	    float? acceleration = null;
	    public float realspeed;
	    /// <summary>
	    /// Seconds of braking left. Null means no braking yet, and the reel keeps moving at
	    /// realspeed.
	    /// </summary>
	    public float? stopTime = null;
	    public float cellSize;
	    public int minIndex;
	    public int maxIndex;

	    Transform[] childs = null;
	    /// <summary>
	    /// realIndexs[i] is the logical index that child i shows; it shifts by the child count each
	    /// time that child wraps.
	    /// </summary>
	    int[] realIndexs = null;
	    /// <summary>
	    /// Total strip height, cellSize times the child count; a child wraps once it is more than
	    /// half of this from the centre.
	    /// </summary>
	    float external = 0;
	    UIPanel mPanel;

	    Vector2 center;

	    /// <summary>
	    /// Children outside the panel's vertical range, padded by half a cell on each side, are
	    /// deactivated.
	    /// </summary>
	    float minPos;
	    float maxPos;
	    bool PingPongEnd = false;
	    float startTime;
	    TweenPosition tp;

	    /// <summary>
	    /// Resting position for the target item, taken from child 0 after layout, which puts it at
	    /// y 0.
	    /// </summary>
	    public Vector3 endPos;

	    public int? targetRealIndex = null;

	    void Awake(){
		    InitData();
		    ResetChildPos();
	    }

        void OnDisable()
        {
            StopAllCoroutines();
        }

        public void StartRoll(){
		    targetRealIndex = null;
		    acceleration = null;
		    realspeed = maxSpeed;
		    startTime = Time.time;
		    stopTime = null;
		    ResetChildPos();
		    StartCoroutine(MoveSlotItem());
	    }

	    /// <summary>
	    /// This only records the target. A coroutine started by StartRoll must be running to act on
	    /// it.
	    /// </summary>
	    public void stopWithIndex(int index , bool withPingPong){
		    targetRealIndex = index;
		    PingPongEnd = withPingPong;
	    }

	    void PingPongTween(){
		    if(tp == null){
			    tp = transform.GetComponent<TweenPosition>();
		    }
		    tp.ResetToBeginning();
		    tp.PlayForward();
	    }

	    void InitData(){
		    CacheChild ();
		    // Clamps minIndex so it never exceeds maxIndex.
		    minIndex = minIndex > maxIndex ? maxIndex : minIndex;
		    mPanel = transform.GetComponentInParent<UIPanel>();
		    Vector3[] corners = mPanel.worldCorners;
		    for (int i = 0, len = corners.Length; i < len; i++) {
			    corners[i] = this.transform.InverseTransformPoint(corners[i]);
		    }
		    center = (corners[2] + corners[0]) / 2;
		    minPos = corners [0].y - cellSize / 2;
		    maxPos = corners [2].y + cellSize / 2;
		    external = cellSize * childs.Length;

	    }

	    void CacheChild(){
		    // In edit mode the children are read again on every call so edits show up; in play
		    // mode the first non-empty cache is kept.
		    if (null == childs || childs.Length == 0 || !Application.isPlaying) {
			    childs = new Transform[transform.childCount];
			    realIndexs = new int[transform.childCount];
			    for (int i = 0, len = transform.childCount; i < len; i++) {
				    childs [i] = transform.GetChild (i);
			    }
		    }
	    }

	    [ContextMenu("ResetChildPos")]
	    void ResetChildPos(){
		    CacheChild ();
		    for (int i = 0, len = childs.Length; i < len; i++) {
			    Transform tempChild = childs [i];
			    Vector2 pos = tempChild.localPosition;
			    // Child i is placed at y = -i*cellSize, so with cellSize 100 the children sit at
			    // 0, -100, -200 going down.
			    pos.y = -i * cellSize;
			    tempChild.localPosition = pos;
			    realIndexs[i] = i;
			    if (Application.isPlaying) {
				    UpdateItem (tempChild.gameObject, i, realIndexs[i]);
			    }
			    tempChild.gameObject.SetActive (true);
            }
		    endPos = childs [0].localPosition;
	    }

	    [ExecuteInEditMode]
	    void Update(){
		    if (!Application.isPlaying) {
			    ResetChildPos ();

		    }
	    }

	    IEnumerator MoveSlotItem(){
		    var waitForEnd = new WaitForEndOfFrame ();
		    while (true){
			    // Each step runs once per frame, after rendering.
			    yield return waitForEnd;
                if (stopTime == null || stopTime.Value > 0)
                {
                    for (int i = 0, len = childs.Length; i < len; i++)
                    {
                        Transform trans = childs[i];
                        Translate(trans, new Vector3(0, Time.deltaTime * realspeed, 0));
                        WrapContent(i);
                    }
                }

			    // This branch runs once, on the first frame after a target is set. It takes the
			    // target's offset from endPos and subtracts the distance covered since StartRoll
			    // to get the distance left. Example: realspeed 1000, stopSpeed 0 and remainDis 500
			    // give stopTime 1 s and acceleration -1000, so speed drops from 1000 to 0 while
			    // covering 500.
			    if (targetRealIndex != null && acceleration == null) {
				    var deltatime = Time.time - startTime;
				    float moved = deltatime * realspeed;
				    var endPos = (Vector3)(GetPosWithRealIndex (targetRealIndex.Value));
				    float remainDis = (endPos - this.endPos).y - moved;
				    //先用匀变速直线运动公式计算出速度变到 stopSpeed 所需的时间：
				    stopTime = 2 * remainDis / (realspeed + stopSpeed);

				    //用匀减速直线运动公式计算出加速度
				    acceleration = 2 * (remainDis - realspeed * stopTime) / (stopTime * stopTime);
			    }
			    else if (acceleration != null && targetRealIndex != null && stopTime != null && stopTime>0) {
				    // Applies the planned acceleration and counts the braking time down, frame by
				    // frame.
				    realspeed += acceleration.Value * Time.deltaTime;
				    stopTime -= Time.deltaTime;
			    }
			    if (acceleration != null && stopTime <= 0) {
				    // Finds the child showing the target index, or -1 if none does yet. In that
				    // case the reel keeps moving and braking until a child wraps into that index.
				    int index = Array.FindIndex (realIndexs, c => c == targetRealIndex.Value);
				    if (index >= 0) {
					    Transform trans = childs [index];
					    Vector3 pos = trans.localPosition;
					    // Close enough: every child is shifted by the same offset, so the target
					    // lands exactly on endPos and the spacing is kept.
					    if (Vector3.Distance (pos, endPos) <= posOffset) {
						    Vector3 offset = endPos - pos;
						    for (int i = 0, len = childs.Length; i < len; i++) {
							    childs [i].localPosition += offset;
							    WrapContent (i);
						    }

						    if (null != onSlotEnd) {
							    onSlotEnd ();
						    }
						    if (PingPongEnd) {
							    PingPongTween ();
						    }
						    yield break;
					    } else {
						    // Otherwise the reel creeps toward endPos at the current speed
						    // magnitude, in the direction of the gap.
						    var targetDir = Vector3.Normalize (endPos - pos);
						    for (int i = 0, len = childs.Length; i < len; i++) {
							    Translate (childs [i], new Vector3 (0, Time.deltaTime * targetDir.y * Mathf.Abs (realspeed), 0));
							    WrapContent (i);
						    }
					    }
				    } else {
                           for (int i = 0, len = childs.Length; i < len; i++) {
				                Transform trans = childs[i];
				                Translate(trans, new Vector3(0, Time.deltaTime * realspeed, 0));
				                WrapContent(i);
			                }
                            realspeed += acceleration.Value * Time.deltaTime;
                            stopTime -= Time.deltaTime;
                    }
			    }
		    }
	    }


	    /// <summary>
	    /// A child more than half the strip above the centre drops by the strip height and its real
	    /// index grows by the child count, and the reverse applies below. Example: 5 children and
	    /// cellSize 100 give external 500, so a child at y 260 moves to -240 and real index 2
	    /// becomes 7.
	    /// </summary>
	    void WrapContent(int Index){
		    Transform ChildTrans = childs [Index];
		    Vector3 pos = ChildTrans.transform.localPosition;
		    var dis = pos.y - center.y;
		    if (dis > external / 2) {
			    pos.y -= external;
			    ChildTrans.localPosition = pos;
			    realIndexs [Index] += realIndexs.Length;
			    UpdateItem (ChildTrans.gameObject, Index, realIndexs [Index]);
		    } else if (dis < -external / 2) {
			    pos.y += external;
			    ChildTrans.localPosition = pos;
			    realIndexs [Index] -= realIndexs.Length;
			    UpdateItem (ChildTrans.gameObject, Index, realIndexs [Index]);
		    }
		    ChildTrans.gameObject.SetActive (pos.y >= minPos && pos.y <= maxPos);
	    }

	    void Translate(Transform trans,Vector3 transVal){
		    Vector3 localpos = trans.localPosition;
		    localpos += transVal;
		    trans.localPosition = localpos;
	    }

	    Vector2 GetPosWithRealIndex(int realIndex){
		    Vector2 pos = Vector2.zero;
		    // Real index r is r cells above y 0; real index 3 with cellSize 100 gives 300.
		    pos.y = realIndex * cellSize;
		    return pos;
	    }

        int GetRealIndex(int index)
        {
            return realIndexs[index];
        }

	    void UpdateItem(GameObject obj,int index , int realIndex){
		    // The callback fires only for real indices in minIndex..maxIndex inclusive. When both
		    // bounds are 0, every index is reported.
		    if ((realIndex >= minIndex && realIndex <= maxIndex) || (minIndex == maxIndex && minIndex == 0)) {
			    if (null != onInitlizement) {
				    onInitlizement (obj, index, realIndex);
			    }
		    }
	    }

    }
}
