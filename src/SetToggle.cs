/*
 * Cross-fades between up to seventeen canvas-group pages and a shared text label. SetPanel maps a
 * page number to one of the groups, then starts one coroutine fading the incoming page in and
 * another fading the outgoing page out, each over 0.2 seconds. Group fades share the fades
 * dictionary. Each run registers a fresh token, and a run whose token has been replaced stops at
 * its next frame, so the newest fade on a group wins. Fade-ins enable the group's object first,
 * and only a fade-out that runs to completion disables it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SetToggle : MonoBehaviour {

    public CanvasGroup cg1;
    public CanvasGroup cg2;
    public CanvasGroup cg3;
    public CanvasGroup cg4;
    public CanvasGroup cg5;
    public CanvasGroup cg6;
    public CanvasGroup cg7;
    public CanvasGroup cg8;
    public CanvasGroup cg9;
    public CanvasGroup cg10;
    public CanvasGroup cg11;
    public CanvasGroup cg12;
    public CanvasGroup cg13;
    public CanvasGroup cg14;
    public CanvasGroup cg15;
    public CanvasGroup cg16;
    public CanvasGroup cg17;

    /// <summary>
    /// Faded with cg1 for page 0 only, through its colour alpha rather than by activation.
    /// </summary>
    public Text text;

    // The latest fade started on each group.
    private Dictionary<CanvasGroup, object> fades = new Dictionary<CanvasGroup, object>();

    /// <summary>
    /// pageIn fades in and pageOut fades out. Values 0 to 16 map to cg1 to cg17; any other value
    /// starts no fade on that side. Page 0 also fades the text.
    /// </summary>
    public void SetPanel(int pageIn,int pageOut) {

        // Logs both page numbers on every call, including values that match no case.
        Debug.Log(pageIn.ToString()+" "+pageOut.ToString());

        // The fade-in starts first. When pageIn equals pageOut, the fade-out overwrites its token
        // within this same call, so the fade-in stops after one step and the group ends disabled.
        switch (pageIn) {

            case 0:
                StartCoroutine(SpriteFade(cg1, 1, 0.2f, true));
                StartCoroutine(SpriteFade(text, 1, 0.2f));
                break;

            case 1:
                StartCoroutine(SpriteFade(cg2, 1, 0.2f, true));
                break;

            case 2:
                StartCoroutine(SpriteFade(cg3, 1, 0.2f,true));
                break;

            case 3:
                StartCoroutine(SpriteFade(cg4, 1, 0.2f, true));
                break;

            case 4:
                StartCoroutine(SpriteFade(cg5, 1, 0.2f, true));
                break;

            case 5:
                StartCoroutine(SpriteFade(cg6, 1, 0.2f, true));
                break;

            case 6:
                StartCoroutine(SpriteFade(cg7, 1, 0.2f, true));
                break;

            case 7:
                StartCoroutine(SpriteFade(cg8, 1, 0.2f, true));
                break;

            case 8:
                StartCoroutine(SpriteFade(cg9, 1, 0.2f, true));
                break;

            case 9:
                StartCoroutine(SpriteFade(cg10, 1, 0.2f, true));
                break;
            case 10:
                StartCoroutine(SpriteFade(cg11, 1, 0.2f, true));
                break;
            case 11:
                StartCoroutine(SpriteFade(cg12, 1, 0.2f, true));
                break;
            case 12:
                StartCoroutine(SpriteFade(cg13, 1, 0.2f, true));
                break;
            case 13:
                StartCoroutine(SpriteFade(cg14, 1, 0.2f, true));
                break;
            case 14:
                StartCoroutine(SpriteFade(cg15, 1, 0.2f, true));
                break;
            case 15:
                StartCoroutine(SpriteFade(cg16, 1, 0.2f, true));
                break;
            case 16:
                StartCoroutine(SpriteFade(cg17, 1, 0.2f, true));
                break;

        }

        switch (pageOut) {
            
            // The text is only made transparent here, never deactivated.
            case 0:
                StartCoroutine(SpriteFade(cg1, 0, 0.2f,false));
                StartCoroutine(SpriteFade(text, 0, 0.2f));
                break;

            case 1:
                StartCoroutine(SpriteFade(cg2, 0, 0.2f, false));
                break;

            case 2:
                StartCoroutine(SpriteFade(cg3, 0, 0.2f,false));
                break;

            case 3:
                StartCoroutine(SpriteFade(cg4, 0, 0.2f, false));
                break;

            case 4:
                StartCoroutine(SpriteFade(cg5, 0, 0.2f,false));
                break;

            case 5:
                StartCoroutine(SpriteFade(cg6, 0, 0.2f,false));
                break;
            case 6:
                StartCoroutine(SpriteFade(cg7, 0, 0.2f, false));
                break;
            case 7:
                StartCoroutine(SpriteFade(cg8, 0, 0.2f, false));
                break;
            case 8:
                StartCoroutine(SpriteFade(cg9, 0, 0.2f, false));
                break;
            case 9:
                StartCoroutine(SpriteFade(cg10, 0, 0.2f, false));
                break;
            case 10:
                StartCoroutine(SpriteFade(cg11, 0, 0.2f, false));
                break;
            case 11:
                StartCoroutine(SpriteFade(cg12, 0, 0.2f, false));
                break;
            case 12:
                StartCoroutine(SpriteFade(cg13, 0, 0.2f, false));
                break;
            case 13:
                StartCoroutine(SpriteFade(cg14, 0, 0.2f, false));
                break;
            case 14:
                StartCoroutine(SpriteFade(cg15, 0, 0.2f, false));
                break;
            case 15:
                StartCoroutine(SpriteFade(cg16, 0, 0.2f, false));
                break;
            case 16:
                StartCoroutine(SpriteFade(cg17, 0, 0.2f, false));
                break;

        }
    }

    /// <summary>
    /// Moves a group's alpha from its current value to endValue over duration seconds. A fade-in
    /// enables the object before the first step, and a fade-out disables it only after the last
    /// step, so it stays visible while fading. A newer fade on the same group stops this one.
    /// </summary>
    public IEnumerator SpriteFade(CanvasGroup group, float endValue, float duration, bool activate)
    {
        // The coroutine runs on this component, not on the group, so it keeps running while the
        // group is inactive. Because activate is true inside this branch, the call always enables
        // the object.
        if (activate)
        {
            group.gameObject.SetActive(activate);
        }
       

        // A fresh object serves as this run's token. A later run on the same group replaces it,
        // and the check after each frame compares the two by reference.
        object fade = new object();
        fades[group] = fade;
        // With a zero duration the loop is skipped and alpha stays as it is, but a fade-out still
        // disables the object.
        float elapsedTime = 0;
        // Starting from the current alpha lets a replacing fade continue smoothly. For example, a
        // fade-out stopped at 0.4 followed by a fade-in goes from 0.4 to 1 over the full 0.2
        // seconds.
        float startValue = group.alpha;

        while (elapsedTime < duration)
        {
            elapsedTime += Time.deltaTime;
            // Mathf.Lerp clamps t at 1, so the frame that pushes elapsedTime past duration lands
            // exactly on endValue. At 60 frames per second, a 0.2 second fade takes about 12
            // frames.
            group.alpha = Mathf.Lerp(startValue, endValue, elapsedTime / duration);
           
            yield return null;
            // This check runs after every yield, including the last one, so a superseded fade-out
            // returns without reaching the deactivation below.
            if (fades[group] != fade)
                yield break;
           
        }
        // Only fade-outs deactivate, and only after the final step, so the group stays visible
        // until its alpha reaches endValue.
        if (!activate)
        {
            group.gameObject.SetActive(activate);
        }

    }

    /// <summary>
    /// Unlike the group fade, this one registers no token and never enables or disables the label,
    /// so overlapping text fades each run to their own end.
    /// </summary>
    public IEnumerator SpriteFade(Text label, float endValue, float duration)
    {
       

        float elapsedTime = 0;
        float startValue = label.color.a;

        while (elapsedTime < duration)
        {
            elapsedTime += Time.deltaTime;
            float newAlpha = Mathf.Lerp(startValue, endValue, elapsedTime / duration);
            // label.color returns a copy, so the colour is reassigned whole, keeping red, green
            // and blue and replacing only alpha.
            label.color = new Color(label.color.r, label.color.g, label.color.b, newAlpha);
            yield return null;
        }

    }
}
