using UnityEngine;

/// <summary>
/// 场上的一个buff水果，记着它对应的道具id.
/// </summary>
public class BuffFruit : MonoBehaviour
{
    public int PropId { get; set; }
}
