/*
 * Applies the inspector value renderQuene to the render queue of the material on this object's
 * Renderer, or failing that its UIWidget, once when the component starts, in edit mode as well as
 * play mode.
 */
using UnityEngine;

namespace Sky.Privirex
{
    [ExecuteInEditMode]
    public class RenderPropety : MonoBehaviour
    {
        public int renderQuene;

        Material mat;

        void Start()
        {
            UpdateMatPropety();
        }

        void CacheMaterial()
        {
            Renderer r = transform.GetComponent<Renderer>();
            if (r != null)
            {
                // The shared material is the asset itself, so the queue change reaches every
                // renderer that uses it.
                mat = r.sharedMaterial;
            }
            else
            {
                mat = transform.GetComponent<UIWidget>().material;
            }
        }

        void Update()
        {
        }


        void UpdateMatPropety()
        {
            if (mat == null)
            {
                CacheMaterial();
            }
            // This runs only from Start, so later edits to renderQuene are not applied.
            mat.renderQueue = renderQuene;
        }
    }
}
