/*
 * Runs a carousel of ten thumbnails from one UI Scrollbar. While no finger is on the screen, each
 * frame eases the scrollbar value toward the nearest of ten resting stops, shows or hides the two
 * arrow objects at the ends, and grows the thumbnail for the current stop toward double size while
 * the rest ease back to normal. The arrow click handlers only push the value part way toward a
 * point past either end. The next untouched frames of Update then finish the move by easing it
 * onto a stop. The scrollbar value is the only state the handlers and Update share; nothing else
 * is stored between frames.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;


public class SliderInput : MonoBehaviour
{
    /// <summary>
    /// Every method here reads and writes the value of this Scrollbar, a position from 0 to 1; each
    /// access goes through GetComponent&lt;Scrollbar&gt;() on its GameObject.
    /// </summary>
    public Scrollbar MyScrollBar;
    /// <summary>
    /// Update indexes this list directly from 0 to 9, so it must hold at least ten entries or the
    /// scale step throws ArgumentOutOfRangeException; entries past index 9 are never scaled. Entry
    /// k belongs to the k-th resting stop of the scrollbar.
    /// </summary>
    public List<GameObject> Levelthumbnails = new List<GameObject>();
    /// <summary>
    /// Update hides this in the last snap band (value 0.92 or more) and shows it in every other
    /// band.
    /// </summary>
    public GameObject StoreArrowForward;
    /// <summary>
    /// Update hides this in the first snap band (value below 0.05) and shows it in every other
    /// band.
    /// </summary>
    public GameObject StoreArrowBackward;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Snapping and scaling wait until no touch is active, so a dragging finger keeps full
        // control of the scrollbar; mouse input is not counted as a touch, so the easing also runs
        // during a mouse drag.
        if (Input.touchCount == 0)
        {
            // Snap stage: ten bands, each with its own stop (0, 0.11, 0.225, 0.335, 0.445, 0.555,
            // 0.67, 0.78, 0.89, 1). These are separate ifs that re-read the value, but every stop
            // lies inside its own band and Lerp moves only part way toward it, so the value never
            // leaves its band and one block acts per frame. Keep each stop inside its band when
            // editing these numbers.
            if (MyScrollBar.GetComponent<Scrollbar>().value<0.05f)
            {
                // Each frame closes a tenth of the remaining gap with no Time.deltaTime factor, so
                // settling speed depends on frame rate; 0.04 becomes 0.036, then 0.0324,
                // approaching 0 without reaching it.
                MyScrollBar.GetComponent<Scrollbar>().value = Mathf.Lerp(MyScrollBar.GetComponent<Scrollbar>().value, 0, 0.1f);
                // The first stop has nothing before it, so only the forward arrow is shown.
                StoreArrowBackward.SetActive(false);
                StoreArrowForward.SetActive(true);
            }

            // Band for the second stop, 0.11, which sits above this band's centre of 0.10; 0.14
            // eases to 0.14 + (0.11 - 0.14) * 0.1 = 0.137.
            if (MyScrollBar.GetComponent<Scrollbar>().value >= 0.05f && MyScrollBar.GetComponent<Scrollbar>().value < 0.15f)
            {
                MyScrollBar.GetComponent<Scrollbar>().value = Mathf.Lerp(MyScrollBar.GetComponent<Scrollbar>().value, 0.11f, 0.1f);
                // Every band between the two ends shows both arrows.
                StoreArrowBackward.SetActive(true);
				StoreArrowForward.SetActive(true);
            }

            // Bands differ in width (0.1, 0.15, 0.08, 0.1 ...), so stops are not all at band
            // centres; here 0.225 is the exact centre.
            if (MyScrollBar.GetComponent<Scrollbar>().value >= 0.15f && MyScrollBar.GetComponent<Scrollbar>().value < 0.3f)
            {
                MyScrollBar.GetComponent<Scrollbar>().value = Mathf.Lerp(MyScrollBar.GetComponent<Scrollbar>().value, 0.225f, 0.1f);
                StoreArrowBackward.SetActive(true);
                StoreArrowForward.SetActive(true);
            }

            // A value resting at this stop, 0.335, falls in the 0.3 to 0.4 scale band below, so
            // thumbnail 3 is the one enlarged.
            if (MyScrollBar.GetComponent<Scrollbar>().value >= 0.3f && MyScrollBar.GetComponent<Scrollbar>().value < 0.38f)
            {
                MyScrollBar.GetComponent<Scrollbar>().value = Mathf.Lerp(MyScrollBar.GetComponent<Scrollbar>().value, 0.335f, 0.1f);
                StoreArrowBackward.SetActive(true);
                StoreArrowForward.SetActive(true);
            }

            // Stop 0.445, paired with thumbnail 4.
            if (MyScrollBar.GetComponent<Scrollbar>().value >= 0.38f && MyScrollBar.GetComponent<Scrollbar>().value < 0.48f)
            {
                MyScrollBar.GetComponent<Scrollbar>().value = Mathf.Lerp(MyScrollBar.GetComponent<Scrollbar>().value, 0.445f, 0.1f);
				StoreArrowBackward.SetActive(true);
				StoreArrowForward.SetActive(true);
            }

            // Stop 0.555, paired with thumbnail 5; this band is 0.15 wide.
            if (MyScrollBar.GetComponent<Scrollbar>().value >= 0.48f && MyScrollBar.GetComponent<Scrollbar>().value < 0.63f)
            {
                MyScrollBar.GetComponent<Scrollbar>().value = Mathf.Lerp(MyScrollBar.GetComponent<Scrollbar>().value, 0.555f, 0.1f);
				StoreArrowBackward.SetActive(true);
				StoreArrowForward.SetActive(true);
            }

            // Narrowest band, 0.06 wide, stop 0.67; a value of 0.62 belongs to the previous band
            // and heads to 0.555 instead.
            if (MyScrollBar.GetComponent<Scrollbar>().value >= 0.63f && MyScrollBar.GetComponent<Scrollbar>().value < 0.69f)
            {
                MyScrollBar.GetComponent<Scrollbar>().value = Mathf.Lerp(MyScrollBar.GetComponent<Scrollbar>().value, 0.67f, 0.1f);
				StoreArrowBackward.SetActive(true);
				StoreArrowForward.SetActive(true);
            }

            // Stop 0.78, paired with thumbnail 7.
            if (MyScrollBar.GetComponent<Scrollbar>().value >= 0.69f && MyScrollBar.GetComponent<Scrollbar>().value < 0.84f)
            {
                MyScrollBar.GetComponent<Scrollbar>().value = Mathf.Lerp(MyScrollBar.GetComponent<Scrollbar>().value, 0.78f, 0.1f);
				StoreArrowBackward.SetActive(true);
				StoreArrowForward.SetActive(true);
            }

            // Stop 0.89, paired with thumbnail 8.
            if (MyScrollBar.GetComponent<Scrollbar>().value >= 0.84f && MyScrollBar.GetComponent<Scrollbar>().value < 0.92f)
            {
                MyScrollBar.GetComponent<Scrollbar>().value = Mathf.Lerp(MyScrollBar.GetComponent<Scrollbar>().value, 0.89f, 0.1f);
				StoreArrowBackward.SetActive(true);
				StoreArrowForward.SetActive(true);
            }

            // The last band has no upper bound and its stop is the end value 1, so only the
            // backward arrow stays visible.
            if (MyScrollBar.GetComponent<Scrollbar>().value >= 0.92f)
            {
                // From 0.95 the value goes to 0.955, then 0.9595, closing a tenth of the gap to 1
                // each frame.
                MyScrollBar.GetComponent<Scrollbar>().value = Mathf.Lerp(MyScrollBar.GetComponent<Scrollbar>().value, 1, 0.1f);
                StoreArrowForward.SetActive(false);
                StoreArrowBackward.SetActive(true);
            }
            
            // Scale stage: runs on the value already eased this frame and uses plain tenths (0 to
            // 0.1 ... 0.9 to 1) in an else-if chain, so at most one branch picks an index, the
            // value times ten rounded down. Each snap stop lands in a different tenth, so stop k
            // enlarges thumbnail k. The two band sets differ: at 0.09 the value heads to 0.11, but
            // thumbnail 0 keeps growing until the value crosses 0.1.
            if (MyScrollBar.GetComponent<Scrollbar>().value<0.1f)
            {
                // The chosen thumbnail moves a tenth of the way to scale 2 each frame (1, 1.1,
                // 1.19 ...) while the others ease toward 1, so the previous one shrinks gradually
                // rather than at once.
                Levelthumbnails[0].transform.localScale = Vector3.Lerp(Levelthumbnails[0].transform.localScale, new Vector3(2,2,2), 0.1f);
                // Each branch writes all ten thumbnails, not just the old and new ones, so a
                // thumbnail left large after a fast scroll still returns to 1.
                Levelthumbnails[1].transform.localScale = Vector3.Lerp(Levelthumbnails[1].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[2].transform.localScale = Vector3.Lerp(Levelthumbnails[2].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[3].transform.localScale = Vector3.Lerp(Levelthumbnails[3].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[4].transform.localScale = Vector3.Lerp(Levelthumbnails[4].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[5].transform.localScale = Vector3.Lerp(Levelthumbnails[5].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[6].transform.localScale = Vector3.Lerp(Levelthumbnails[6].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[7].transform.localScale = Vector3.Lerp(Levelthumbnails[7].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[8].transform.localScale = Vector3.Lerp(Levelthumbnails[8].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[9].transform.localScale = Vector3.Lerp(Levelthumbnails[9].transform.localScale, new Vector3(1, 1, 1), 0.1f);

            }
            else if (MyScrollBar.GetComponent<Scrollbar>().value >= 0.1f && MyScrollBar.GetComponent<Scrollbar>().value<0.2f)
            {
                Levelthumbnails[0].transform.localScale = Vector3.Lerp(Levelthumbnails[0].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                // Index 1 grows here; both the stop 0.11 and the value set by OnclickOnNeedSlot
                // fall in this tenth.
                Levelthumbnails[1].transform.localScale = Vector3.Lerp(Levelthumbnails[1].transform.localScale, new Vector3(2, 2, 2), 0.1f);
                Levelthumbnails[2].transform.localScale = Vector3.Lerp(Levelthumbnails[2].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[3].transform.localScale = Vector3.Lerp(Levelthumbnails[3].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[4].transform.localScale = Vector3.Lerp(Levelthumbnails[4].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[5].transform.localScale = Vector3.Lerp(Levelthumbnails[5].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[6].transform.localScale = Vector3.Lerp(Levelthumbnails[6].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[7].transform.localScale = Vector3.Lerp(Levelthumbnails[7].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[8].transform.localScale = Vector3.Lerp(Levelthumbnails[8].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[9].transform.localScale = Vector3.Lerp(Levelthumbnails[9].transform.localScale, new Vector3(1, 1, 1), 0.1f);

            }
            else if (MyScrollBar.GetComponent<Scrollbar>().value >= 0.2f && MyScrollBar.GetComponent<Scrollbar>().value < 0.3f)
            {
                Levelthumbnails[0].transform.localScale = Vector3.Lerp(Levelthumbnails[0].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[1].transform.localScale = Vector3.Lerp(Levelthumbnails[1].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                // Index 2 grows, for the stop 0.225.
                Levelthumbnails[2].transform.localScale = Vector3.Lerp(Levelthumbnails[2].transform.localScale, new Vector3(2, 2, 2), 0.1f);
                Levelthumbnails[3].transform.localScale = Vector3.Lerp(Levelthumbnails[3].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[4].transform.localScale = Vector3.Lerp(Levelthumbnails[4].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[5].transform.localScale = Vector3.Lerp(Levelthumbnails[5].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[6].transform.localScale = Vector3.Lerp(Levelthumbnails[6].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[7].transform.localScale = Vector3.Lerp(Levelthumbnails[7].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[8].transform.localScale = Vector3.Lerp(Levelthumbnails[8].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[9].transform.localScale = Vector3.Lerp(Levelthumbnails[9].transform.localScale, new Vector3(1, 1, 1), 0.1f);

            }
            else if (MyScrollBar.GetComponent<Scrollbar>().value >= 0.3f && MyScrollBar.GetComponent<Scrollbar>().value < 0.4f)
            {
                Levelthumbnails[0].transform.localScale = Vector3.Lerp(Levelthumbnails[0].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[1].transform.localScale = Vector3.Lerp(Levelthumbnails[1].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[2].transform.localScale = Vector3.Lerp(Levelthumbnails[2].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                // Index 3 grows, for the stop 0.335.
                Levelthumbnails[3].transform.localScale = Vector3.Lerp(Levelthumbnails[3].transform.localScale, new Vector3(2, 2, 2), 0.1f);
                Levelthumbnails[4].transform.localScale = Vector3.Lerp(Levelthumbnails[4].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[5].transform.localScale = Vector3.Lerp(Levelthumbnails[5].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[6].transform.localScale = Vector3.Lerp(Levelthumbnails[6].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[7].transform.localScale = Vector3.Lerp(Levelthumbnails[7].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[8].transform.localScale = Vector3.Lerp(Levelthumbnails[8].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[9].transform.localScale = Vector3.Lerp(Levelthumbnails[9].transform.localScale, new Vector3(1, 1, 1), 0.1f);

            }
            else if (MyScrollBar.GetComponent<Scrollbar>().value >= 0.4f && MyScrollBar.GetComponent<Scrollbar>().value < 0.5f)
            {
                Levelthumbnails[0].transform.localScale = Vector3.Lerp(Levelthumbnails[0].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[1].transform.localScale = Vector3.Lerp(Levelthumbnails[1].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[2].transform.localScale = Vector3.Lerp(Levelthumbnails[2].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[3].transform.localScale = Vector3.Lerp(Levelthumbnails[3].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                // Index 4 grows, for the stop 0.445.
                Levelthumbnails[4].transform.localScale = Vector3.Lerp(Levelthumbnails[4].transform.localScale, new Vector3(2, 2, 2), 0.1f);
                Levelthumbnails[5].transform.localScale = Vector3.Lerp(Levelthumbnails[5].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[6].transform.localScale = Vector3.Lerp(Levelthumbnails[6].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[7].transform.localScale = Vector3.Lerp(Levelthumbnails[7].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[8].transform.localScale = Vector3.Lerp(Levelthumbnails[8].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[9].transform.localScale = Vector3.Lerp(Levelthumbnails[9].transform.localScale, new Vector3(1, 1, 1), 0.1f);

            }
            else if (MyScrollBar.GetComponent<Scrollbar>().value >= 0.5f && MyScrollBar.GetComponent<Scrollbar>().value < 0.6f)
            {
                Levelthumbnails[0].transform.localScale = Vector3.Lerp(Levelthumbnails[0].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[1].transform.localScale = Vector3.Lerp(Levelthumbnails[1].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[2].transform.localScale = Vector3.Lerp(Levelthumbnails[2].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[3].transform.localScale = Vector3.Lerp(Levelthumbnails[3].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[4].transform.localScale = Vector3.Lerp(Levelthumbnails[4].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                // Index 5 grows, for the stop 0.555.
                Levelthumbnails[5].transform.localScale = Vector3.Lerp(Levelthumbnails[5].transform.localScale, new Vector3(2, 2, 2), 0.1f);
                Levelthumbnails[6].transform.localScale = Vector3.Lerp(Levelthumbnails[6].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[7].transform.localScale = Vector3.Lerp(Levelthumbnails[7].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[8].transform.localScale = Vector3.Lerp(Levelthumbnails[8].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[9].transform.localScale = Vector3.Lerp(Levelthumbnails[9].transform.localScale, new Vector3(1, 1, 1), 0.1f);

            }
            else if (MyScrollBar.GetComponent<Scrollbar>().value >= 0.6f && MyScrollBar.GetComponent<Scrollbar>().value < 0.7f)
            {
                Levelthumbnails[0].transform.localScale = Vector3.Lerp(Levelthumbnails[0].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[1].transform.localScale = Vector3.Lerp(Levelthumbnails[1].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[2].transform.localScale = Vector3.Lerp(Levelthumbnails[2].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[3].transform.localScale = Vector3.Lerp(Levelthumbnails[3].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[4].transform.localScale = Vector3.Lerp(Levelthumbnails[4].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[5].transform.localScale = Vector3.Lerp(Levelthumbnails[5].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                // Index 6 grows, for the stop 0.67.
                Levelthumbnails[6].transform.localScale = Vector3.Lerp(Levelthumbnails[6].transform.localScale, new Vector3(2, 2, 2), 0.1f);
                Levelthumbnails[7].transform.localScale = Vector3.Lerp(Levelthumbnails[7].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[8].transform.localScale = Vector3.Lerp(Levelthumbnails[8].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[9].transform.localScale = Vector3.Lerp(Levelthumbnails[9].transform.localScale, new Vector3(1, 1, 1), 0.1f);

            }
            else if (MyScrollBar.GetComponent<Scrollbar>().value >= 0.7f && MyScrollBar.GetComponent<Scrollbar>().value < 0.8f)
            {
                Levelthumbnails[0].transform.localScale = Vector3.Lerp(Levelthumbnails[0].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[1].transform.localScale = Vector3.Lerp(Levelthumbnails[1].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[2].transform.localScale = Vector3.Lerp(Levelthumbnails[2].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[3].transform.localScale = Vector3.Lerp(Levelthumbnails[3].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[4].transform.localScale = Vector3.Lerp(Levelthumbnails[4].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[5].transform.localScale = Vector3.Lerp(Levelthumbnails[5].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[6].transform.localScale = Vector3.Lerp(Levelthumbnails[6].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                // Index 7 grows, for the stop 0.78.
                Levelthumbnails[7].transform.localScale = Vector3.Lerp(Levelthumbnails[7].transform.localScale, new Vector3(2, 2, 2), 0.1f);
                Levelthumbnails[8].transform.localScale = Vector3.Lerp(Levelthumbnails[8].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[9].transform.localScale = Vector3.Lerp(Levelthumbnails[9].transform.localScale, new Vector3(1, 1, 1), 0.1f);

            }
            else if (MyScrollBar.GetComponent<Scrollbar>().value >= 0.8f && MyScrollBar.GetComponent<Scrollbar>().value < 0.9f)
            {
                Levelthumbnails[0].transform.localScale = Vector3.Lerp(Levelthumbnails[0].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[1].transform.localScale = Vector3.Lerp(Levelthumbnails[1].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[2].transform.localScale = Vector3.Lerp(Levelthumbnails[2].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[3].transform.localScale = Vector3.Lerp(Levelthumbnails[3].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[4].transform.localScale = Vector3.Lerp(Levelthumbnails[4].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[5].transform.localScale = Vector3.Lerp(Levelthumbnails[5].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[6].transform.localScale = Vector3.Lerp(Levelthumbnails[6].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[7].transform.localScale = Vector3.Lerp(Levelthumbnails[7].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                // Index 8 grows, for the stop 0.89.
                Levelthumbnails[8].transform.localScale = Vector3.Lerp(Levelthumbnails[8].transform.localScale, new Vector3(2, 2, 2), 0.1f);
                Levelthumbnails[9].transform.localScale = Vector3.Lerp(Levelthumbnails[9].transform.localScale, new Vector3(1, 1, 1), 0.1f);

            }
            else if (MyScrollBar.GetComponent<Scrollbar>().value >= 0.9f && MyScrollBar.GetComponent<Scrollbar>().value <= 1f)
            {
                Levelthumbnails[0].transform.localScale = Vector3.Lerp(Levelthumbnails[0].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[1].transform.localScale = Vector3.Lerp(Levelthumbnails[1].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[2].transform.localScale = Vector3.Lerp(Levelthumbnails[2].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[3].transform.localScale = Vector3.Lerp(Levelthumbnails[3].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[4].transform.localScale = Vector3.Lerp(Levelthumbnails[4].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[5].transform.localScale = Vector3.Lerp(Levelthumbnails[5].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[6].transform.localScale = Vector3.Lerp(Levelthumbnails[6].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[7].transform.localScale = Vector3.Lerp(Levelthumbnails[7].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                Levelthumbnails[8].transform.localScale = Vector3.Lerp(Levelthumbnails[8].transform.localScale, new Vector3(1, 1, 1), 0.1f);
                // The last tenth includes 1 through its <= test, so the end stop enlarges index 9.
                Levelthumbnails[9].transform.localScale = Vector3.Lerp(Levelthumbnails[9].transform.localScale, new Vector3(2, 2, 2), 0.1f);

            }
        }

    }
    /// <summary>
    /// One click moves the value a tenth of the way toward 1.44, beyond the end, so the step is
    /// large enough to cross into the next snap band; Update then eases it onto that band's stop.
    /// From 0.225: 0.225 + (1.44 - 0.225) * 0.1 = 0.3465, inside 0.3 to 0.38, so it settles at
    /// 0.335. Starting from each stop, the step reaches the next band, so changing 1.44 or any stop
    /// needs this checked again.
    /// </summary>
    public void OnClickOnStoreArrowForward()
    {
        MyScrollBar.GetComponent<Scrollbar>().value = Mathf.Lerp(MyScrollBar.GetComponent<Scrollbar>().value, 1.44f, 0.1f);
    }
    public void OnClickOnStoreArrowBackward()
    {
        // Mirror of the forward click: a tenth of the way toward -0.58. From 0.335: 0.335 - 0.0915
        // = 0.2435, inside 0.15 to 0.3, settling at 0.225. From 0.11 it reaches 0.041, below 0.05,
        // so it settles at 0 and the backward arrow is hidden.
        MyScrollBar.GetComponent<Scrollbar>().value = Mathf.Lerp(MyScrollBar.GetComponent<Scrollbar>().value, -0.58f, 0.1f);

    }
    public void OnclickOnNeedSlot()
    {
        // Jumps straight to the second stop with no easing; Update finds it already on the stop
        // and enlarges thumbnail 1 over the following frames.
        MyScrollBar.GetComponent<Scrollbar>().value = 0.11f;
    }
}
