/*
 * Each frame sets this object's local height from a curve sampled at its rect centre's world x,
 * keeping local x and z at zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetAlpha : MonoBehaviour
{
    public CanvasGroup cGroup;
    public float minAlpha=0.75f;
    public float alphaEnd=200;

    public AnimationCurve curve;

     RectTransform rectTransform;

    void Start()
    {
        // Update relies on this cached reference.
        rectTransform = GetComponent<RectTransform>();
    }

    void Update()
    {
        var pos = rectTransform.TransformPoint(rectTransform.rect.center);
        transform.localPosition = new Vector3(0, curve.Evaluate(pos.x), 0);
    }
}
