using System.Net.Sockets;
using UnityEngine;
using com.melretra.yangyang.protobuf;
/// <summary>
/// Deactivates its own GameObject on Awake, so Start and Update do not run until it is reactivated.
/// </summary>
public class unEnableAfterAwake : MonoBehaviour
{
    void Awake()
    {
        this.gameObject.SetActive(false);
    }
    // Use this for initialization
    void Start()
    {


    }
    // Update is called once per frame
    void Update()
    {

    }

}
