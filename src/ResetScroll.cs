/*
 * Scrolls the view back to the top each time this object is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public  class ResetScroll : MonoBehaviour {
    
    public ScrollRect mScrollRect;
   
    private void OnEnable()
    {
        mScrollRect.verticalNormalizedPosition = 1;
    }
}
