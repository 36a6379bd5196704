/*
 * Sets a UILabel's text and caps its width: the label grows freely until its printed width reaches
 * width, then is fixed at width plus offset and grows in height instead.
 */
using UnityEngine;

namespace Sky.Privirex{
    [ExecuteInEditMode]
    public class TextAdapter : MonoBehaviour
    {
	    public float offset;
	    public float width;

	    UILabel lbl;

	    void Awake(){
		    lbl = this.transform.GetComponent<UILabel>();
	    }

	    public void SetValue(string content){
		    // Null text becomes empty, and nothing happens if Awake found no UILabel.
		    content = content ?? "";
		    if (lbl == null) {
			    return;
		    }
		    // Free resizing is set first so the label is sized to the new text before Adapt
		    // compares widths.
		    lbl.overflowMethod = UILabel.Overflow.ResizeFreely;
		    lbl.text = content;
		    Adapt ();
	    }

	    [ContextMenu("Adapt")]
	    public void Adapt(){
		    if (lbl.printedSize.x >= width) {
			    lbl.overflowMethod = UILabel.Overflow.ResizeHeight;
			    lbl.width = (int)(width + offset);
		    }else{
			    lbl.overflowMethod = UILabel.Overflow.ResizeFreely;
		    }
	    }
    }
}
