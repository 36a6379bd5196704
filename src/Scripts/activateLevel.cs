/*
 * Serializable records for sheep shapes, each holding an id, an image name and collider scale and
 * position values, collected in an array.
 */
using UnityEngine;
using System;

[System.Serializable()]
public class sheepShapeItem {
    public int sheepId;
    public string sheepImgName;

    public float colliderPosScaleX;
    public float colliderPosScaleY;
    public float colliderPosX;
    public float colliderPosY;
}
[System.Serializable()]
public class sheepShapeList {
    public sheepShapeItem[] sheepShape;
}
