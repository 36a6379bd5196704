/*
 * Empty abstract base; the protected constructor leaves creating instances to subclasses.
 */
using UnityEngine;
using XLua;
namespace Sky.Privirex
{
    public abstract class ICtrl
    {
        protected ICtrl() { }
    }
}
