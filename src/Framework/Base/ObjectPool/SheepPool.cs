/*
 * Declares an ObjectPool subclass with no members of its own.
 */
using UnityEngine;
using Sky.Privirex;
public class SheepPool : ObjectPool
{

}
