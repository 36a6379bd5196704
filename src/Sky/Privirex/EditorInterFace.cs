/*
 * Editor platform bridge in which both CallPlatformFunc overloads do nothing.
 */
using UnityEngine;

namespace Sky.Privirex
{
    public class EditorInterFace : PlatformInterFace
    {

        public override void CallPlatformFunc(string fun)
        {

        }

        public override void CallPlatformFunc(string fun, string param)
        {
        }
    }
}
