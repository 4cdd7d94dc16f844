/*
 * Lets UI items be dragged with the pointer and reacts when a dragged item collides with a
 * matching target. Each reaction is chosen by the item's tag (sometimes its name) and the other
 * object's tag. When a drag starts, the item is enlarged, and some tags also show a child object,
 * start a sound or move the item to the hierarchy root. When the drag ends, the item is shrunk and
 * put back at its start pose. A matching collision usually swaps or reveals an image on the
 * target, hides the item, updates shared GameManager fields such as itemsCounter or
 * currentItemName, and raises a UnityEvent. Collisions set isStayingInCollider; OnDrag reads it,
 * and OnEndDrag and OnCollisionExit2D clear it.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The EventSystem calls these handlers in order: OnBeginDrag once, OnDrag on each pointer move,
/// then OnEndDrag. The OnCollision*2D messages come from 2D physics, so both the item and its
/// targets need Collider2D components for the collision branches to run.
/// </summary>
public class ApplicatorListener : MonoBehaviour,IBeginDragHandler,IDragHandler ,IEndDragHandler{

    /// <summary>
    /// Inspector-wired UnityEvents that this code raises at set moments. onStayingCollider is
    /// raised at drag start for many tags. onExitCollider is raised at drag end for some tags.
    /// onEnterCollider is raised on a matching collision, and again on every OnDrag call while
    /// isStayingInCollider is true.
    /// </summary>
    public Button.ButtonClickedEvent onEnterCollider, onExitCollider, onStayingCollider;

    /// <summary>
    /// Cached in Start and used by OnDrag and OnEndDrag, so Start must have run before the first
    /// drag arrives.
    /// </summary>
    RectTransform rectTransform;
    Image image;
    ParticleSystem particle;
    /// <summary>
    /// mainPositionFlag is set by a "dirthanger" drag start and cleared by a "foam" drag start;
    /// while it is set, OnEndDrag leaves the item where it was dropped. isStayingInCollider is set
    /// by some collisions and read by OnDrag; it is cleared on collision exit and on a restoring
    /// drag end.
    /// </summary>
    bool mainPositionFlag, isStayingInCollider;
    /// <summary>
    /// Hierarchy parent saved in OnBeginDrag before the item is moved under the root, and put back
    /// in OnEndDrag for the same tags.
    /// </summary>
    Transform parent;
    /// <summary>
    /// Anchored position saved at drag start, measured against the original parent.
    /// </summary>
    Vector2 anchorPos;
    RectTransform rectTrans;
    /// <summary>
    /// Local position and world Euler angles recorded in Start. Every restoring OnEndDrag snaps the
    /// item back to these values.
    /// </summary>
    Vector3 startPosition,startRotation;
   
    /// <summary>
    /// Records the starting pose before any drag can move the item.
    /// </summary>
    void Start () {
        rectTransform = this.gameObject.GetComponent<RectTransform>();
        startPosition = rectTransform.localPosition;
        startRotation = rectTransform.transform.eulerAngles;
        // Every listener sets the shared counter to 0 when it starts, so the count for a scene
        // begins at zero no matter how many listeners it has. This also means any increments made
        // before the last listener's Start are wiped.
        GameManager.instance.itemsCounter = 0;
        image = gameObject.GetComponent<Image>();
	}

    private void OnCurrentParticle()
    {
    }

    /// <summary>
    /// Works through a series of separate tag checks; only the block that matches this object's
    /// single tag has an effect. The drag-start scale set here is usually larger than the one
    /// OnEndDrag sets, so the held item looks lifted. For example, "cup" goes to 1.5 while held and
    /// to 1.1 once dropped.
    /// </summary>
    public void OnBeginDrag(PointerEventData eventData)
    {
        // Cups are enlarged, detached from their slot and announced through onStayingCollider;
        // "bottle" below follows the same steps.
        if (this.gameObject.tag == "cup")
        {
            gameObject.GetComponent<RectTransform>().localScale = new Vector3(1.5f, 1.5f, 1.5f);
            anchorPos = GetComponent<RectTransform>().anchoredPosition;
            parent = this.transform.parent;
            // SetParent adds the item as the last child of the root, which puts it after its old
            // siblings. Being last means it is drawn on top of them, and it is no longer limited
            // by its old parent's layout while dragged.
            this.transform.SetParent(this.transform.root);
            if (onStayingCollider != null)
            {
                onStayingCollider.Invoke();
            }
        }

        if (this.gameObject.tag == "bottle")
        {
            gameObject.GetComponent<RectTransform>().localScale = new Vector3(1.5f, 1.5f, 1.5f);
            anchorPos = GetComponent<RectTransform>().anchoredPosition;
            parent = this.transform.parent;
            this.transform.SetParent(this.transform.root);
            if (onStayingCollider != null)
            {
                onStayingCollider.Invoke();
            }
        }

        // Windows are only rescaled and announced; they stay under their parent, and OnEndDrag
        // does not restore anchorPos or parent for them.
        if (this.gameObject.tag == "window")
        {
            gameObject.GetComponent<RectTransform>().localScale = new Vector3(1.3f, 1.3f, 1.3f);

            if (onStayingCollider != null)
            {
                onStayingCollider.Invoke();
            }
        }

        // Child 0 of the shower is switched on while it is held, and OnEndDrag switches it off
        // again. Here the held scale is 0.55 and the dropped scale is 0.45.
        if (this.gameObject.tag == "shower")
        {
            gameObject.GetComponent<RectTransform>().localScale = new Vector3(0.55f, 0.55f, 0.55f);
            gameObject.transform.GetChild(0).gameObject.SetActive(true);

            anchorPos = GetComponent<RectTransform>().anchoredPosition;
            parent = this.transform.parent;
            this.transform.SetParent(this.transform.root);
            if (onStayingCollider != null)
            {
                onStayingCollider.Invoke();
            }
        }

        // Duster: same pattern as the shower, with a held scale of 0.9 and a dropped scale of 0.8.
        if (this.gameObject.tag == "duster")
        {
            gameObject.GetComponent<RectTransform>().localScale = new Vector3(0.9f, 0.9f, 0.9f);
            gameObject.transform.GetChild(0).gameObject.SetActive(true);

            anchorPos = GetComponent<RectTransform>().anchoredPosition;
            parent = this.transform.parent;
            this.transform.SetParent(this.transform.root);
            if (onStayingCollider != null)
            {
                onStayingCollider.Invoke();
            }
        }

        if (this.gameObject.tag == "towel")
        {
            gameObject.GetComponent<RectTransform>().localScale = new Vector3(0.7f, 0.7f, 0.7f);

            anchorPos = GetComponent<RectTransform>().anchoredPosition;
            parent = this.transform.parent;
            this.transform.SetParent(this.transform.root);
            if (onStayingCollider != null)
            {
                onStayingCollider.Invoke();
            }
        }

        // The streamer starts the dryer sound and shows child 0, but raises no onStayingCollider.
        // OnEndDrag stops the sound and raises onExitCollider.
        if (this.gameObject.tag == "streamer")
        {
            SoundManager.instance.playDryerVoice(true);
            gameObject.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
            gameObject.transform.GetChild(0).gameObject.SetActive(true);

            anchorPos = GetComponent<RectTransform>().anchoredPosition;
            parent = this.transform.parent;
            this.transform.SetParent(this.transform.root);
        }

        // Freezer items are detached like cups; OnEndDrag puts them back without raising an event.
        if (this.gameObject.tag == "freezeritem")
        {
            gameObject.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);

            anchorPos = GetComponent<RectTransform>().anchoredPosition;
            parent = this.transform.parent;
            this.transform.SetParent(this.transform.root);
            if (onStayingCollider != null)
            {
                onStayingCollider.Invoke();
            }
        }

        // From here through "joinedtvwires", "guitarpart" and the other scale-only tags, the held
        // scale is the only change. These items keep their parent, and OnEndDrag only sets a
        // smaller scale.
        if (this.gameObject.tag == "chairpart")
        {
            gameObject.GetComponent<RectTransform>().localScale = new Vector3(1.3f, 1.3f, 1.3f);
        }

        if (this.gameObject.tag == "axe")
        {
            gameObject.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
        }

        if (this.gameObject.tag == "hammer")
        {
            gameObject.GetComponent<RectTransform>().localScale = new Vector3(0.6f, 0.6f, 0.6f);
        }

        if (this.gameObject.tag == "legplace")
        {
            gameObject.GetComponent<RectTransform>().localScale = new Vector3(0.9f, 0.9f, 0.9f);
        }

        if (this.gameObject.tag == "Chairnail")
        {
            gameObject.GetComponent<RectTransform>().localScale = new Vector3(1.3f, 1.3f, 1.3f);
        }

        if (this.gameObject.tag == "picture")
        {
            gameObject.GetComponent<RectTransform>().localScale = new Vector3(0.9f, 0.9f, 0.9f);
        }

        if (this.gameObject.tag == "waterbottle")
        {
            gameObject.GetComponent<RectTransform>().localScale = new Vector3(0.8f, 0.8f, 0.8f);
        }

        // The blower plays the dryer sound and shows child 0, but keeps its parent. OnEndDrag
        // reverses the sound and child and raises onExitCollider.
        if (this.gameObject.tag == "bloor")
        {
            SoundManager.instance.playDryerVoice(true);
            gameObject.transform.GetChild(0).gameObject.SetActive(true);
            gameObject.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);

            if (onStayingCollider != null)
            {
                onStayingCollider.Invoke();
            }
        }

        // Each wire colour starts the current sound and shows child 0. OnEndDrag stops the sound
        // and hides the child; a matching collision hides the wire entirely.
        if (this.gameObject.tag == "greenwire")
        {
            SoundManager.instance.playCurrentVoice(true);
            gameObject.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
            gameObject.transform.GetChild(0).gameObject.SetActive(true);
        }

        if (this.gameObject.tag == "purplewire")
        {
            SoundManager.instance.playCurrentVoice(true);
            gameObject.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
            gameObject.transform.GetChild(0).gameObject.SetActive(true);
        }

        if (this.gameObject.tag == "yellowwire")
        {
            SoundManager.instance.playCurrentVoice(true);
            gameObject.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
            gameObject.transform.GetChild(0).gameObject.SetActive(true);
        }

        if (this.gameObject.tag == "joinedtvwires")
        {
            gameObject.GetComponent<RectTransform>().localScale = new Vector3(1.1f, 1.1f, 1.1f);
        }

        if (this.gameObject.tag == "guitarpart")
        {
            gameObject.GetComponent<RectTransform>().localScale = new Vector3(0.6f, 0.6f, 0.6f);
        }

        if (this.gameObject.tag == "tube")
        {
            gameObject.GetComponent<RectTransform>().localScale = new Vector3(1.1f, 1.1f, 1.1f);
        }

        if (this.gameObject.tag == "wooddrag1")
        {
            gameObject.GetComponent<RectTransform>().localScale = new Vector3(1.1f, 1.1f, 1.1f);
        }

        if (this.gameObject.tag == "wooddrag2")
        {
            gameObject.GetComponent<RectTransform>().localScale = new Vector3(1.1f, 1.1f, 1.1f);
        }

        // For the tool tags from here through "sweeperbrush", drag start only raises
        // onStayingCollider. Their per-move effect comes from OnDrag once a collision has set
        // isStayingInCollider.
        if (this.gameObject.tag == "drillmachine")
        {
            if (onStayingCollider != null)
            {
                onStayingCollider.Invoke();
            }
        }

        if(this.gameObject.tag=="trowel")
        {
            if(onStayingCollider!=null)
            {
                onStayingCollider.Invoke();
            }
        }

        if (this.gameObject.tag == "greenbrush")
        {
            if (onStayingCollider != null)
            {
                onStayingCollider.Invoke();
            }
        }

        if (this.gameObject.tag == "yellowbrush")
        {
            if (onStayingCollider != null)
            {
                onStayingCollider.Invoke();
            }
        }

        // The sofa is detached to the root without rescaling; OnEndDrag reattaches it.
        if (this.gameObject.tag == "sofa")
        {
            anchorPos = GetComponent<RectTransform>().anchoredPosition;
            parent = this.transform.parent;
            this.transform.SetParent(this.transform.root);
        }

        if(this.gameObject.tag=="sofawood")
        {
            if(onStayingCollider!=null)
            {
                onStayingCollider.Invoke();
            }
        }

        if (this.gameObject.tag == "paintbrush")
        {
            if (onStayingCollider != null)
            {
                onStayingCollider.Invoke();
            }
        }

        if (this.gameObject.tag == "sweeperbrush")
        {
            if (onStayingCollider != null)
            {
                onStayingCollider.Invoke();
            }
        }


        // This flag makes OnEndDrag skip its whole restore branch. The hanger therefore stays
        // where it is released, keeps its scale, and keeps isStayingInCollider until a collision
        // exit clears it.
        if (this.gameObject.tag == "dirthanger")
        {
            mainPositionFlag = true;

            if (onStayingCollider != null)
            {
                onStayingCollider.Invoke();
            }
        }

        // A foam drag clears the flag, so a foam item always goes through the normal restore in
        // OnEndDrag.
        if (this.gameObject.tag == "foam")
        {
            mainPositionFlag = false;
            if (onStayingCollider != null)
            {
                onStayingCollider.Invoke();
            }
        }

        // From here through the pipe tags, only the held scale is set. Crack and pipe pieces are
        // held at 1 and 1.2 and dropped back to 0.8.
        if (this.gameObject.tag == "bathroomtoweldrag")
        {
            gameObject.GetComponent<RectTransform>().localScale = new Vector3(0.85f, 0.85f, 0.85f);
        }

        if (this.gameObject.tag == "crack1")
        {
            gameObject.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
        }

        if (this.gameObject.tag == "crack2")
        {
            gameObject.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
        }

        if (this.gameObject.tag == "crack3")
        {
            gameObject.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
        }

        if (this.gameObject.tag == "crack4")
        {
            gameObject.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
        }

        if (this.gameObject.tag == "pipe1")
        {
            gameObject.GetComponent<RectTransform>().localScale = new Vector3(1.2f, 1.2f, 1.2f);
        }
        if (this.gameObject.tag == "pipe2")
        {
            gameObject.GetComponent<RectTransform>().localScale = new Vector3(1.2f, 1.2f, 1.2f);
        }
        if (this.gameObject.tag == "pipe3")
        {
            gameObject.GetComponent<RectTransform>().localScale = new Vector3(1.2f, 1.2f, 1.2f);
        }

        if (this.gameObject.tag == "nailtool")
        {
            if (onStayingCollider != null)
            {
                onStayingCollider.Invoke();
            }
        }

        // The dirt cleaner shows child 0 while held, and OnEndDrag hides it again.
        if (this.gameObject.tag == "dirtcleaner")
        {
            gameObject.transform.GetChild(0).gameObject.SetActive(true);
            if (onStayingCollider != null)
            {
                onStayingCollider.Invoke();
            }
        }
    }

    /// <summary>
    /// Undoes what OnBeginDrag did, tag by tag, then always puts the item back at its Start pose.
    /// The one exception is mainPositionFlag: while it is set, nothing at all happens here.
    /// </summary>
    public void OnEndDrag(PointerEventData eventData)
    {
        if(mainPositionFlag)
        {
            if(this.gameObject.tag=="dirthanger")
            {

            }
        }

        else
        {
            // Restores the cup's smaller resting scale and reattaches it to its saved parent
            // before raising onExitCollider.
            if (this.gameObject.tag == "cup")
            {
                gameObject.GetComponent<RectTransform>().localScale = new Vector3(1.1f, 1.1f, 1.1f);
                GetComponent<RectTransform>().anchoredPosition = anchorPos;
                // SetParent(parent) keeps the world position, so anchorPos applied beforehand does
                // not by itself return the item to its slot. The localPosition reset at the end of
                // this branch does the actual placement.
                this.transform.SetParent(parent);

                if (onExitCollider != null)
                {
                    onExitCollider.Invoke();
                }
            }

            if (this.gameObject.tag == "bottle")
            {
                gameObject.GetComponent<RectTransform>().localScale = new Vector3(1.1f, 1.1f, 1.1f);
                GetComponent<RectTransform>().anchoredPosition = anchorPos;
                this.transform.SetParent(parent);

                if (onExitCollider != null)
                {
                    onExitCollider.Invoke();
                }
            }

            // Windows were never detached, so only the scale is reset and onExitCollider raised.
            if (this.gameObject.tag == "window")
            {
                gameObject.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);

                if (onExitCollider != null)
                {
                    onExitCollider.Invoke();
                }
            }

            // The duster hides child 0 and returns to its parent at scale 0.8; it raises no event
            // here.
            if (this.gameObject.tag == "duster")
            {
                gameObject.GetComponent<RectTransform>().localScale = new Vector3(0.8f, 0.8f, 0.8f);
                gameObject.transform.GetChild(0).gameObject.SetActive(false);

                GetComponent<RectTransform>().anchoredPosition = anchorPos;
                this.transform.SetParent(parent);
            }


            // Turns off the dryer sound started in OnBeginDrag before restoring the scale, parent
            // and child state.
            if (this.gameObject.tag == "streamer")
            {
                SoundManager.instance.playDryerVoice(false);
                gameObject.GetComponent<RectTransform>().localScale = new Vector3(0.9f, 0.9f, 0.9f);
                gameObject.transform.GetChild(0).gameObject.SetActive(false);

                GetComponent<RectTransform>().anchoredPosition = anchorPos;
                this.transform.SetParent(parent);

                if (onExitCollider != null)
                {
                    onExitCollider.Invoke();
                }
            }

            if (this.gameObject.tag == "freezeritem")
            {
                gameObject.GetComponent<RectTransform>().localScale = new Vector3(0.9f, 0.9f, 0.9f);

                GetComponent<RectTransform>().anchoredPosition = anchorPos;
                this.transform.SetParent(parent);
            }

            // Returns the shower to 0.45, hides its child and reattaches it, mirroring its
            // drag-start block.
            if (this.gameObject.tag == "shower")
            {
                gameObject.GetComponent<RectTransform>().localScale = new Vector3(0.45f, 0.45f, 0.45f);
                gameObject.transform.GetChild(0).gameObject.SetActive(false);

                GetComponent<RectTransform>().anchoredPosition = anchorPos;
                this.transform.SetParent(parent);
            }

            if (this.gameObject.tag == "towel")
            {
                gameObject.GetComponent<RectTransform>().localScale = new Vector3(0.6f, 0.6f, 0.6f);

                GetComponent<RectTransform>().anchoredPosition = anchorPos;
                this.transform.SetParent(parent);
            }

            // Resting scales for the scale-only tags. The "nail" tag checked here is separate from
            // the "Chairnail" tag that OnBeginDrag checks.
            if (this.gameObject.tag == "chairpart")
            {
                gameObject.GetComponent<RectTransform>().localScale = new Vector3(0.8f, 0.8f, 0.8f);
            }

            if (this.gameObject.tag == "axe")
            {
                gameObject.GetComponent<RectTransform>().localScale = new Vector3(0.8f, 0.8f, 0.8f);
            }

            if (this.gameObject.tag == "hammer")
            {
                gameObject.GetComponent<RectTransform>().localScale = new Vector3(0.6f, 0.6f, 0.6f);
            }

            if (this.gameObject.tag == "legplace")
            {
                gameObject.GetComponent<RectTransform>().localScale = new Vector3(0.9f, 0.9f, 0.9f);
            }

            if (this.gameObject.tag == "nail")
            {
                gameObject.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
            }

            if (this.gameObject.tag=="picture")
            {
                gameObject.GetComponent<RectTransform>().localScale = new Vector3(0.75f, 0.75f, 0.75f);
            }

            if (this.gameObject.tag == "waterbottle")
            {
                gameObject.GetComponent<RectTransform>().localScale = new Vector3(0.7f, 0.7f, 0.7f);
            }

            // The blower stops the dryer sound and hides child 0, but keeps its parent.
            if (this.gameObject.tag == "bloor")
            {
                SoundManager.instance.playDryerVoice(false);
                gameObject.transform.GetChild(0).gameObject.SetActive(false);
                gameObject.GetComponent<RectTransform>().localScale = new Vector3(0.9f, 0.9f, 0.9f);

                if (onExitCollider != null)
                {
                    onExitCollider.Invoke();
                }
            }

            // Each wire colour stops the current sound started at drag start and hides its child.
            if (this.gameObject.tag == "greenwire")
            {
                SoundManager.instance.playCurrentVoice(false);
                gameObject.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
                gameObject.transform.GetChild(0).gameObject.SetActive(false);
            }

            if (this.gameObject.tag == "yellowwire")
            {
                SoundManager.instance.playCurrentVoice(false);
                gameObject.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
                gameObject.transform.GetChild(0).gameObject.SetActive(false);
            }

            if (this.gameObject.tag == "purplewire")
            {
                SoundManager.instance.playCurrentVoice(false);
                gameObject.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
                gameObject.transform.GetChild(0).gameObject.SetActive(false);
            }

            if (this.gameObject.tag == "joinedtvwires")
            {
                gameObject.GetComponent<RectTransform>().localScale = new Vector3(0.8f, 0.8f, 0.8f);
            }

            if (this.gameObject.tag == "guitarpart")
            {
                gameObject.GetComponent<RectTransform>().localScale = new Vector3(0.4f, 0.4f, 0.4f);
            }

            if (this.gameObject.tag == "tube")
            {
                gameObject.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
            }

            if (this.gameObject.tag == "wooddrag1")
            {
                gameObject.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
            }

            if (this.gameObject.tag == "wooddrag2")
            {
                gameObject.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
            }

            // The tools from here through "foam" only announce the drop. Their staying flag is
            // cleared below with everything else.
            if (this.gameObject.tag == "drillmachine")
            {
                if (onExitCollider != null)
                {
                    onExitCollider.Invoke();
                }
            }

            if (this.gameObject.tag == "trowel")
            {
                if (onExitCollider != null)
                {
                    onExitCollider.Invoke();
                }
            }

            if (this.gameObject.tag == "greenbrush")
            {
                if (onExitCollider != null)
                {
                    onExitCollider.Invoke();
                }
            }

            if (this.gameObject.tag == "yellowbrush")
            {
                if (onExitCollider != null)
                {
                    onExitCollider.Invoke();
                }
            }

            // Puts the sofa back under its saved parent, with no scale change.
            if (this.gameObject.tag == "sofa")
            {
                GetComponent<RectTransform>().anchoredPosition = anchorPos;
                this.transform.SetParent(parent);
            }

            if (this.gameObject.tag == "paintbrush")
            {
                if (onExitCollider != null)
                {
                    onExitCollider.Invoke();
                }
            }

            if (this.gameObject.tag == "sweeperbrush")
            {
                if (onExitCollider != null)
                {
                    onExitCollider.Invoke();
                }
            }

            if (this.gameObject.tag == "foam")
            {
                if (onExitCollider != null)
                {
                    onExitCollider.Invoke();
                }
            }

            if(this.gameObject.tag=="bathroomtoweldrag")
            {
               gameObject.GetComponent<RectTransform>().localScale = new Vector3(0.7f, 0.7f, 0.7f);
            }

            // Crack and pipe pieces drop back to 0.8 from their held scales of 1 and 1.2.
            if (this.gameObject.tag == "crack1")
            {
                gameObject.GetComponent<RectTransform>().localScale = new Vector3(0.8f, 0.8f, 0.8f);
            }
            if (this.gameObject.tag == "crack2")
            {
                gameObject.GetComponent<RectTransform>().localScale = new Vector3(0.8f, 0.8f, 0.8f);
            }
            if (this.gameObject.tag == "crack3")
            {
                gameObject.GetComponent<RectTransform>().localScale = new Vector3(0.8f, 0.8f, 0.8f);
            }
            if (this.gameObject.tag == "crack4")
            {
                gameObject.GetComponent<RectTransform>().localScale = new Vector3(0.8f, 0.8f, 0.8f);
            }

            if (this.gameObject.tag == "pipe1")
            {
                gameObject.GetComponent<RectTransform>().localScale = new Vector3(0.8f, 0.8f, 0.8f);
            }
            if (this.gameObject.tag == "pipe2")
            {
                gameObject.GetComponent<RectTransform>().localScale = new Vector3(0.8f, 0.8f, 0.8f);
            }
            if (this.gameObject.tag == "pipe3")
            {
                gameObject.GetComponent<RectTransform>().localScale = new Vector3(0.8f, 0.8f, 0.8f);
            }

            if (this.gameObject.tag == "nailtool")
            {
                if (onExitCollider != null)
                {
                    onExitCollider.Invoke();
                }
            }

            // Hides the dirt cleaner's child shown at drag start; no event is raised.
            if (this.gameObject.tag == "dirtcleaner")
            {
                gameObject.transform.GetChild(0).gameObject.SetActive(false);
            }

            // Clearing the flag stops OnDrag from raising onEnterCollider on the next drag until a
            // new collision sets it again.
            isStayingInCollider = false;

            // Applied last, after any reparenting, so the item ends at the local position and
            // rotation recorded in Start. Reparented items therefore land back at their original
            // place under their original parent.
            rectTransform.localPosition = startPosition;
            rectTransform.transform.eulerAngles = startRotation;
        }        
        
    }

    /// <summary>
    /// Moves the item with the pointer. While a collision has marked it as staying on a target, it
    /// also raises onEnterCollider on every move for the tool tags listed below. Listeners
    /// therefore run repeatedly, once per drag event, rather than once per contact.
    /// </summary>
    public void OnDrag(PointerEventData eventData)
    {
        // This flag is set by target-specific branches in OnCollisionEnter2D and cleared by
        // OnCollisionExit2D or OnEndDrag. Other tags never reach the repeated event.
        if(isStayingInCollider)
        {
            if (this.gameObject.tag == "duster")
            {
                if (onEnterCollider != null)
                {
                    onEnterCollider.Invoke();
                }
            }


            if (this.gameObject.tag == "streamer")
            {
                if (onEnterCollider != null)
                {
                    onEnterCollider.Invoke();
                }
            }

            if (this.gameObject.tag == "bloor")
            {
                if (onEnterCollider != null)
                {
                    onEnterCollider.Invoke();
                }
            }

            if (this.gameObject.tag == "tube")
            {
                if (onEnterCollider != null)
                {
                    onEnterCollider.Invoke();
                }
            }

            if (this.gameObject.tag == "trowel")
            {
                if (onEnterCollider != null)
                {
                    onEnterCollider.Invoke();
                }
            }

            if (this.gameObject.tag == "greenbrush")
            {
                if (onEnterCollider != null)
                {
                    onEnterCollider.Invoke();
                }
            }

            if (this.gameObject.tag == "yellowbrush")
            {
                if (onEnterCollider != null)
                {
                    onEnterCollider.Invoke();
                }
            }

            if (this.gameObject.tag == "paintbrush")
            {
                if (onEnterCollider != null)
                {
                    onEnterCollider.Invoke();
                }
            }

            if (this.gameObject.tag == "sweeperbrush")
            {
                if (onEnterCollider != null)
                {
                    onEnterCollider.Invoke();
                }
            }

            if (this.gameObject.tag == "foam")
            {
                if (onEnterCollider != null)
                {
                    onEnterCollider.Invoke();
                }
            }

            if (this.gameObject.tag == "dirtcleaner")
            {
                if (onEnterCollider != null)
                {
                    onEnterCollider.Invoke();
                }
            }
        }
         
        // The position comes from Input.mousePosition converted through the main camera, not from
        // eventData.position.
        rectTransform.position = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        // The converted z is replaced with 0, so the item always sits on the z = 0 plane, whatever
        // depth the conversion produced.
        rectTransform.position = new Vector3(rectTransform.position.x, rectTransform.position.y, 0);
    }

    /// <summary>
    /// A long series of separate checks, each pairing this item's tag or name with the other
    /// object's tag. More than one block can run for the same collision when their conditions
    /// overlap. A typical completed placement does four things: it disables the target's Collider2D
    /// so that target cannot match again, hides this item, bumps GameManager.instance.itemsCounter
    /// for some pairings, and raises onEnterCollider.
    /// </summary>
    private void OnCollisionEnter2D(Collision2D collision)
    {
        GameManager.instance.LogDebug("comes for a collision");

        // A cup dropped on any of the four cup slots is placed the same way; the four blocks
        // differ only in the slot tag.
        if (collision.gameObject.tag=="cup1" && this.gameObject.tag=="cup")
        {
            // Moves the item to the first child slot under its current parent before hiding it.
            this.gameObject.transform.SetAsFirstSibling();
            // The slot takes on the dragged cup's sprite, and its Image is then enabled. The slot
            // now shows the cup, and the dragged copy is hidden.
            collision.gameObject.GetComponent<Image>().sprite = this.gameObject.GetComponent<Image>().sprite;

            this.gameObject.SetActive(false);
            // Disabling the slot's collider keeps a second cup from filling the same slot and
            // counting twice.
            collision.gameObject.GetComponent<Collider2D>().enabled = false;
            collision.gameObject.GetComponent<Image>().enabled = true;
            // Shared progress count, zeroed in Start; each filled slot adds one.
            GameManager.instance.itemsCounter += 1;
            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }

        if (collision.gameObject.tag == "cup2" && this.gameObject.tag == "cup")
        {
            this.gameObject.transform.SetAsFirstSibling();
            collision.gameObject.GetComponent<Image>().sprite = this.gameObject.GetComponent<Image>().sprite;

            this.gameObject.SetActive(false);
            collision.gameObject.GetComponent<Collider2D>().enabled = false;
            collision.gameObject.GetComponent<Image>().enabled = true;
            GameManager.instance.itemsCounter += 1;
            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }

        if (collision.gameObject.tag == "cup3" && this.gameObject.tag == "cup")
        {
            this.gameObject.transform.SetAsFirstSibling();
            collision.gameObject.GetComponent<Image>().sprite = this.gameObject.GetComponent<Image>().sprite;

            this.gameObject.SetActive(false);
            collision.gameObject.GetComponent<Collider2D>().enabled = false;
            collision.gameObject.GetComponent<Image>().enabled = true;
            GameManager.instance.itemsCounter += 1;
            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }

        if (collision.gameObject.tag == "cup4" && this.gameObject.tag == "cup")
        {
            this.gameObject.transform.SetAsFirstSibling();
            collision.gameObject.GetComponent<Image>().sprite = this.gameObject.GetComponent<Image>().sprite;

            this.gameObject.SetActive(false);
            collision.gameObject.GetComponent<Collider2D>().enabled = false;
            collision.gameObject.GetComponent<Image>().enabled = true;
            GameManager.instance.itemsCounter += 1;
            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }

        // Bottles fill bottle1 to bottle4 the same way as cups. Here the slot Image is enabled
        // before its collider is turned off.
        if (collision.gameObject.tag == "bottle1" && this.gameObject.tag == "bottle")
        {
            this.gameObject.transform.SetAsFirstSibling();
            collision.gameObject.GetComponent<Image>().sprite = this.gameObject.GetComponent<Image>().sprite;
            this.gameObject.SetActive(false);
            collision.gameObject.GetComponent<Image>().enabled = true;
            collision.gameObject.GetComponent<Collider2D>().enabled = false;
            GameManager.instance.itemsCounter += 1;
            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }

        if (collision.gameObject.tag == "bottle2" && this.gameObject.tag == "bottle")
        {
            this.gameObject.transform.SetAsFirstSibling();
            collision.gameObject.GetComponent<Image>().sprite = this.gameObject.GetComponent<Image>().sprite;
            this.gameObject.SetActive(false);
            collision.gameObject.GetComponent<Image>().enabled = true;
            collision.gameObject.GetComponent<Collider2D>().enabled = false;
            GameManager.instance.itemsCounter += 1;
            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }

        if (collision.gameObject.tag == "bottle3" && this.gameObject.tag == "bottle")
        {
            this.gameObject.transform.SetAsFirstSibling();
            collision.gameObject.GetComponent<Image>().sprite = this.gameObject.GetComponent<Image>().sprite;
            this.gameObject.SetActive(false);
            collision.gameObject.GetComponent<Image>().enabled = true;
            collision.gameObject.GetComponent<Collider2D>().enabled = false;
            GameManager.instance.itemsCounter += 1;
            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }

        if (collision.gameObject.tag == "bottle4" && this.gameObject.tag == "bottle")
        {
            this.gameObject.transform.SetAsFirstSibling();
            collision.gameObject.GetComponent<Image>().sprite = this.gameObject.GetComponent<Image>().sprite;
            this.gameObject.SetActive(false);
            collision.gameObject.GetComponent<Image>().enabled = true;
            collision.gameObject.GetComponent<Collider2D>().enabled = false;
            GameManager.instance.itemsCounter += 1;
            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }

        // Windows match by exact object name, "Window1" or "Window2", not by tag. Besides
        // revealing the target Image, the target's first child is switched on.
        if (collision.gameObject.tag == "window1" && this.gameObject.name == "Window1")
        {
            this.gameObject.transform.SetAsFirstSibling();
            this.gameObject.SetActive(false);
            collision.gameObject.GetComponent<Image>().enabled = true;

            collision.gameObject.transform.GetChild(0).gameObject.SetActive(true);

            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }

        if (collision.gameObject.tag == "window2" && this.gameObject.name == "Window2")
        {
            this.gameObject.transform.SetAsFirstSibling();
            this.gameObject.SetActive(false);
            collision.gameObject.GetComponent<Image>().enabled = true;

            collision.gameObject.transform.GetChild(0).gameObject.SetActive(true);

            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }

        // Any collision of the shower ends up raising onEnterCollider, whatever it hit. Only the
        // drop1 to drop5 tags also record which drop was hit and disable that drop's collider.
        if (this.gameObject.tag=="shower")
        {
            if(collision.gameObject.tag=="drop1")
            {
                // currentItemName is shared through GameManager, so listeners of onEnterCollider
                // can read which drop was touched.
                GameManager.instance.currentItemName = collision.gameObject.tag;
                collision.gameObject.GetComponent<Collider2D>().enabled = false;
            }

            if(collision.gameObject.tag == "drop2")
            {
                GameManager.instance.currentItemName = collision.gameObject.tag;
                collision.gameObject.GetComponent<Collider2D>().enabled = false;
            }

            if (collision.gameObject.tag == "drop3")
            {
                GameManager.instance.currentItemName = collision.gameObject.tag;
                collision.gameObject.GetComponent<Collider2D>().enabled = false;
            }

            if (collision.gameObject.tag == "drop4")
            {
                GameManager.instance.currentItemName = collision.gameObject.tag;
                collision.gameObject.GetComponent<Collider2D>().enabled = false;
            }

            if (collision.gameObject.tag == "drop5")
            {
                GameManager.instance.currentItemName = collision.gameObject.tag;
                collision.gameObject.GetComponent<Collider2D>().enabled = false;
            }

            // This sits outside the drop checks, so it runs even when the other object is not a
            // drop.
            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }

        // Stores the first contact point for other code and counts duster hits on window1. The
        // counter is shared, so it adds up across all dusters and all drags.
        if (collision.gameObject.tag == "window1" && this.gameObject.tag == "duster")
        {
            GameManager.instance.contact = collision.contacts[0];
            GameManager.instance.bubble1Counter++;

            // Scrubbing stays active up to 35 hits. For example, a hit that raises the counter
            // from 34 to 35 sets the flag, while the next hit (36) clears it. OnDrag then stops
            // raising onEnterCollider for this window.
            if (GameManager.instance.bubble1Counter <= 35)
            {
                isStayingInCollider = true;
            }
            else
            {
                isStayingInCollider = false;
            }

        }

        // Same cap for window2, tracked by its own counter.
        if (collision.gameObject.tag == "window2" && this.gameObject.tag == "duster")
        {
            GameManager.instance.contact = collision.contacts[0];
            GameManager.instance.bubble2Counter++;

            if (GameManager.instance.bubble2Counter <= 35)
            {
                isStayingInCollider = true;
            }
            else
            {
                isStayingInCollider = false;
            }

        }

        // On these targets the duster stores the contact point and turns on scrubbing with no hit
        // limit. The flag lasts until the collision exits or the drag ends.
        if(this.gameObject.tag=="duster")
        {
            if (collision.gameObject.tag == "aquarium")
            {
                GameManager.instance.contact = collision.contacts[0];
                isStayingInCollider = true;
            }

            if(collision.gameObject.tag=="fanwing")
            {
                GameManager.instance.contact = collision.contacts[0];
                isStayingInCollider = true;
            }

            if (collision.gameObject.tag == "tvscreen")
            {
                GameManager.instance.contact = collision.contacts[0];
                isStayingInCollider = true;
            }

            if (collision.gameObject.tag == "tubcollider")
            {
                GameManager.instance.contact = collision.contacts[0];
                isStayingInCollider = true;
            }

            if (collision.gameObject.tag == "basindirt")
            {
                GameManager.instance.contact = collision.contacts[0];
                isStayingInCollider = true;
            }

            if (collision.gameObject.tag == "comodedirt")
            {
                GameManager.instance.contact = collision.contacts[0];
                isStayingInCollider = true;
            }
        }

        // The towel destroys any "bubble" it touches and raises the event once per bubble.
        if (this.gameObject.tag == "towel")
        {
            if (collision.gameObject.tag == "bubble")
            {
                Destroy(collision.gameObject);
                if (onEnterCollider != null)
                {
                    onEnterCollider.Invoke();
                }
            }
        }

        // Each streamer hit on ice lowers the ice's y scale by 0.2 and forces x and z to 1. Ice at
        // y 0.5 becomes 0.3 and then 0.1; the second hit reaches at most 0.2, so the ice is hidden
        // and the counter grows by one.
        if (collision.gameObject.tag == "ice" && this.gameObject.tag == "streamer")
        {
            collision.gameObject.GetComponent<RectTransform>().localScale = new Vector3(1f,
                collision.gameObject.GetComponent<RectTransform>().localScale.y - 0.2f,
                1f);

            if(collision.gameObject.GetComponent<RectTransform>().localScale.y <=0.2)
            {
                collision.gameObject.SetActive(false);
                GameManager.instance.itemsCounter++;
                if(GameManager.instance.itemsCounter>=3)
                {
                }
            }
            // This is set even on the hit that hides the ice, so OnDrag keeps raising
            // onEnterCollider until the contact ends.
            isStayingInCollider = true;

        }


        // A freezer item fits any of the three bowls or the melon. The target takes its sprite,
        // and SetNativeSize resizes the target's Image to that sprite's pixel size.
        if ((collision.gameObject.tag == "bowl1" || collision.gameObject.tag=="bowl2" || collision.gameObject.tag=="bowl3" || collision.gameObject.tag=="melon") && this.gameObject.tag == "freezeritem")
        {
            collision.gameObject.GetComponent<Image>().sprite = this.gameObject.GetComponent<Image>().sprite;

            this.gameObject.SetActive(false);
            collision.gameObject.GetComponent<Collider2D>().enabled = false;
            collision.gameObject.GetComponent<Image>().enabled = true;
            collision.gameObject.GetComponent<Image>().SetNativeSize();
            GameManager.instance.itemsCounter += 1;
            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }

        

        // Chair pieces match by object name Part1 to Part4 against targets tagged chairpart1 to
        // chairpart4. For Part1 the target keeps its own sprite; for Part2 to Part4 it takes the
        // dragged piece's sprite.
        if (collision.gameObject.tag == "chairpart1" && this.gameObject.name=="Part1" )
        {
            this.gameObject.SetActive(false);
            collision.gameObject.GetComponent<Collider2D>().enabled = false;
            collision.gameObject.GetComponent<Image>().enabled = true;
            collision.gameObject.GetComponent<Image>().SetNativeSize();
            GameManager.instance.itemsCounter += 1;

            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }

        if (collision.gameObject.tag == "chairpart2" && this.gameObject.name == "Part2")
        {
            collision.gameObject.GetComponent<Image>().sprite = this.gameObject.GetComponent<Image>().sprite;

            this.gameObject.SetActive(false);
            collision.gameObject.GetComponent<Collider2D>().enabled = false;
            collision.gameObject.GetComponent<Image>().enabled = true;
            collision.gameObject.GetComponent<Image>().SetNativeSize();
           GameManager.instance.itemsCounter += 1;

            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }

        if (collision.gameObject.tag == "chairpart3" && this.gameObject.name == "Part3")
        {
            collision.gameObject.GetComponent<Image>().sprite= this.gameObject.GetComponent<Image>().sprite;

            this.gameObject.SetActive(false);
            collision.gameObject.GetComponent<Collider2D>().enabled = false;
            collision.gameObject.GetComponent<Image>().enabled = true;
            collision.gameObject.GetComponent<Image>().SetNativeSize();
            GameManager.instance.itemsCounter += 1;

            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }

        if (collision.gameObject.tag == "chairpart4" && this.gameObject.name == "Part4")
        {
            collision.gameObject.GetComponent<Image>().sprite = this.gameObject.GetComponent<Image>().sprite;

            this.gameObject.SetActive(false);
            collision.gameObject.GetComponent<Collider2D>().enabled = false;
            collision.gameObject.GetComponent<Image>().enabled = true;
            collision.gameObject.GetComponent<Image>().SetNativeSize();
            GameManager.instance.itemsCounter += 1;

            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }

        // The axe and the hammer only announce contact with the broken leg; the piece itself is
        // not changed here.
        if (collision.gameObject.tag == "brokenleg" && this.gameObject.tag == "axe")
        {
            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }

        if (collision.gameObject.tag == "brokenleg" && this.gameObject.tag == "hammer")
        {
            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }

        // The event is raised before the leg piece is hidden and the joint Image shown.
        if (collision.gameObject.tag == "joiningpoint" && this.gameObject.tag == "legplace")
        {
            if(onEnterCollider!=null)
            {
                onEnterCollider.Invoke();
            }

            this.gameObject.SetActive(false);
            collision.gameObject.GetComponent<Image>().enabled = true;
        }

        // A nail dropped on its spot is hidden, and the spot's Image is shown.
        if (collision.gameObject.tag == "nailplaced" && this.gameObject.tag == "nail" )
        {
            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }

            this.gameObject.SetActive(false);
            collision.gameObject.GetComponent<Image>().enabled = true;
        }

        // The hammer turns off its own collider on its first nail hit, so further hits raise no
        // more events.
        if (collision.gameObject.tag == "nailplaced" && this.gameObject.tag == "hammer")
        {
            this.gameObject.GetComponent<Collider2D>().enabled = false;
            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }

        // Both colliders are switched off before the picture is hidden and the frame spot shown,
        // so this pairing fires only once.
        if (collision.gameObject.tag == "pictureplace" && this.gameObject.tag == "picture")
        {
            this.gameObject.GetComponent<Collider2D>().enabled = false;
            collision.gameObject.GetComponent<Collider2D>().enabled = false;
            this.gameObject.SetActive(false);
            collision.gameObject.GetComponent<Image>().enabled = true;

            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }

        // Records which place the bottle reached and disables that place, so each place reacts
        // once. The bottle keeps its own collider here and can go on to "aquariumupper".
        if(collision.gameObject.tag=="bottleplace" && this.gameObject.tag=="waterbottle")
        {
            GameManager.instance.currentItemName = collision.gameObject.tag;
            collision.gameObject.GetComponent<Collider2D>().enabled = false;

            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }

        // At the aquarium top, the bottle also disables its own collider, which ends all further
        // collisions for it.
        if (collision.gameObject.tag == "aquariumupper" && this.gameObject.tag == "waterbottle")
        {
            GameManager.instance.currentItemName = collision.gameObject.tag;
            collision.gameObject.GetComponent<Collider2D>().enabled = false;
            this.gameObject.GetComponent<Collider2D>().enabled = false;

            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }

        // The blower has three targets. Dust shrinks in steps like ice, while plants and wood are
        // released to fall.
        if(this.gameObject.tag=="bloor")
        {
            if(collision.gameObject.tag=="dust")
            {
                // Hides the dust's first child on every hit, before the dust's scale is reduced.
                collision.transform.GetChild(0).gameObject.SetActive(false);
                // Same 0.2 y-step as the ice: dust at y 0.5 is hidden on its second hit, which
                // adds one to the counter.
                collision.gameObject.GetComponent<RectTransform>().localScale = new Vector3(1f,
                collision.gameObject.GetComponent<RectTransform>().localScale.y - 0.2f,
                1f);

                if (collision.gameObject.GetComponent<RectTransform>().localScale.y <= 0.2)
                {
                    collision.gameObject.SetActive(false);
                    GameManager.instance.itemsCounter++;
               
                }
                isStayingInCollider = true;

            }

            // Plants and wood each count once. After their collider is turned off they can no
            // longer be hit.
            if (collision.gameObject.tag == "plant")
            {
                GameManager.instance.itemsCounter += 1;
                collision.transform.GetChild(0).gameObject.SetActive(false);
                collision.gameObject.GetComponent<Collider2D>().enabled = false;
                // A gravity scale of 1 and cleared constraints turn the frozen body loose, so it
                // falls under physics.
                collision.gameObject.GetComponent<Rigidbody2D>().gravityScale = 1;
                collision.gameObject.GetComponent<Rigidbody2D>().constraints=RigidbodyConstraints2D.None;

                if (onEnterCollider != null)
                {
                    onEnterCollider.Invoke();
                }
            }

            if(collision.gameObject.tag=="wood")
            {
                GameManager.instance.itemsCounter += 1;
                collision.transform.GetChild(0).gameObject.SetActive(false);
                collision.gameObject.GetComponent<Collider2D>().enabled = false;
                collision.gameObject.GetComponent<Rigidbody2D>().gravityScale = 1;
                collision.gameObject.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.None;

                if (onEnterCollider != null)
                {
                    onEnterCollider.Invoke();
                }
            }
        }

        // A wire joins only with another object carrying the same colour tag. Both ends are hidden
        // and the event is raised.
        if (collision.gameObject.tag=="greenwire" && this.gameObject.tag=="greenwire")
        {
            collision.gameObject.GetComponent<Collider2D>().enabled = false;
            this.gameObject.GetComponent<Collider2D>().enabled = false;
            this.gameObject.transform.GetChild(0).gameObject.SetActive(false);
            this.gameObject.SetActive(false);
            collision.gameObject.SetActive(false);

            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }

        if (collision.gameObject.tag == "yellowwire" && this.gameObject.tag == "yellowwire")
        {
            collision.gameObject.GetComponent<Collider2D>().enabled = false;
            this.gameObject.transform.GetChild(0).gameObject.SetActive(false);
            this.gameObject.SetActive(false);
            collision.gameObject.SetActive(false);

            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }

        if (collision.gameObject.tag == "purplewire" && this.gameObject.tag == "purplewire")
        {
            this.gameObject.transform.GetChild(0).gameObject.SetActive(false);
            this.gameObject.SetActive(false);
            collision.gameObject.SetActive(false);

            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }

        // Dropping the switch reveals its place and turns off both colliders.
        if (collision.gameObject.tag=="switchplace" && this.gameObject.tag=="switchdrag")
        {
            this.gameObject.SetActive(false);
            collision.gameObject.GetComponent<Collider2D>().enabled = false;
            collision.gameObject.GetComponent<Image>().enabled = true;
            this.gameObject.GetComponent<Collider2D>().enabled = false;

            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }

        // The joined wires cover the broken ones: the broken target shows its Image and both
        // colliders are turned off.
        if (collision.gameObject.tag=="brokentvwires" && this.gameObject.tag=="joinedtvwires")
        {
            this.gameObject.SetActive(false);
            collision.gameObject.GetComponent<Collider2D>().enabled = false;
            collision.gameObject.GetComponent<Image>().enabled = true;
            this.gameObject.GetComponent<Collider2D>().enabled = false;

            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }

        // Guitar pieces match by object name Part1 to Part5, the same names the chair blocks
        // check. The target tag decides which block runs. As with the chair, Part1 leaves the
        // target sprite unchanged.
        if (collision.gameObject.tag == "guitarpart1" && this.gameObject.name == "Part1")
        {
            this.gameObject.SetActive(false);
            collision.gameObject.GetComponent<Collider2D>().enabled = false;
            collision.gameObject.GetComponent<Image>().enabled = true;
            collision.gameObject.GetComponent<Image>().SetNativeSize();

            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }

        if (collision.gameObject.tag == "guitarpart2" && this.gameObject.name == "Part2")
        {
            collision.gameObject.GetComponent<Image>().sprite = this.gameObject.GetComponent<Image>().sprite;

            this.gameObject.SetActive(false);
            collision.gameObject.GetComponent<Collider2D>().enabled = false;
            collision.gameObject.GetComponent<Image>().enabled = true;
            collision.gameObject.GetComponent<Image>().SetNativeSize();

            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }

        if (collision.gameObject.tag == "guitarpart3" && this.gameObject.name == "Part3")
        {
            collision.gameObject.GetComponent<Image>().sprite = this.gameObject.GetComponent<Image>().sprite;

            this.gameObject.SetActive(false);
            collision.gameObject.GetComponent<Collider2D>().enabled = false;
            collision.gameObject.GetComponent<Image>().enabled = true;
            collision.gameObject.GetComponent<Image>().SetNativeSize();

            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }

        if (collision.gameObject.tag == "guitarpart4" && this.gameObject.name == "Part4")
        {
            collision.gameObject.GetComponent<Image>().sprite = this.gameObject.GetComponent<Image>().sprite;

            this.gameObject.SetActive(false);
            collision.gameObject.GetComponent<Collider2D>().enabled = false;
            collision.gameObject.GetComponent<Image>().enabled = true;
            collision.gameObject.GetComponent<Image>().SetNativeSize();

            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }

        if (collision.gameObject.tag == "guitarpart5" && this.gameObject.name == "Part5")
        {
            collision.gameObject.GetComponent<Image>().sprite = this.gameObject.GetComponent<Image>().sprite;

            this.gameObject.SetActive(false);
            collision.gameObject.GetComponent<Collider2D>().enabled = false;
            collision.gameObject.GetComponent<Image>().enabled = true;
            collision.gameObject.GetComponent<Image>().SetNativeSize();

            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }

        // The tube on either glue spot records which spot it is on and turns on per-move events in
        // OnDrag.
        if(collision.gameObject.tag=="glue1" || collision.gameObject.tag=="glue2")
        {
            if (this.gameObject.tag == "tube")
            {
                GameManager.instance.currentItemName = collision.gameObject.tag;
                isStayingInCollider = true;
            }
        }

        // Each wood piece fits only its numbered replacement spot.
        if (collision.gameObject.tag == "woodreplace1" && this.gameObject.tag == "wooddrag1")
        {
            this.gameObject.SetActive(false);
            collision.gameObject.GetComponent<Collider2D>().enabled = false;
            collision.gameObject.GetComponent<Image>().enabled = true;

            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }

        if (collision.gameObject.tag == "woodreplace2" && this.gameObject.tag == "wooddrag2")
        {
            this.gameObject.SetActive(false);
            collision.gameObject.GetComponent<Collider2D>().enabled = false;
            collision.gameObject.GetComponent<Image>().enabled = true;

            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }

        // Stores the nail's object name, not its tag, in the shared field and logs it to the
        // console.
        if (collision.gameObject.tag == "woodnail" && this.gameObject.tag == "hammer")
        {
            GameManager.instance.currentItemName = collision.gameObject.name;
            print(GameManager.instance.currentItemName);
        }

        // The drill knocks out either wall piece: it spawns particles, releases the piece to fall,
        // counts it, and destroys it half a second later.
        if (this.gameObject.tag == "drillmachine")
        {
            if(collision.gameObject.tag=="leftwall" || collision.gameObject.tag == "rightwall")
            {
                ParticleManger.instance.produceDrillParticles(collision.gameObject);
                // The wall's collider is turned off first, so a piece that is still falling cannot
                // be drilled or counted again.
                collision.gameObject.GetComponent<Collider2D>().enabled = false;
                collision.gameObject.GetComponent<Rigidbody2D>().gravityScale = 1;
                collision.gameObject.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.None;
                Destroy(collision.gameObject,0.5f);
                GameManager.instance.itemsCounter += 1;

                if (onEnterCollider != null)
                {
                    onEnterCollider.Invoke();
                }
            }
        }

        // The green brush, the trowel and the yellow brush all turn on OnDrag's per-move events
        // when they touch the wall collider.
        if(collision.gameObject.tag=="wallcollider" && this.gameObject.tag=="greenbrush")
        {
            isStayingInCollider = true;            
        }

        if (collision.gameObject.tag == "wallcollider" && this.gameObject.tag == "trowel")
        {
            isStayingInCollider = true;
        }

        if (collision.gameObject.tag == "wallcollider" && this.gameObject.tag == "yellowbrush")
        {
            isStayingInCollider = true;
        }

        // On the sofa target, the dragged sofa stores its own name and disables its own collider,
        // so it reacts once.
        if(collision.gameObject.tag=="sofacollider" && this.gameObject.tag=="sofa")
        {
            GameManager.instance.currentItemName = this.gameObject.name;
            this.gameObject.GetComponent<Collider2D>().enabled = false;
            if(onEnterCollider!=null)
            {
                onEnterCollider.Invoke();
            }
        }

        // The sofa wood turns off both its own collider and the target's collider, ending further
        // matches for either.
        if(collision.gameObject.tag=="sofacollider" && this.gameObject.tag=="sofawood")
        {
            
            collision.gameObject.GetComponent<Collider2D>().enabled = false;
            this.gameObject.GetComponent<Collider2D>().enabled = false;
            if(onEnterCollider!=null)
            {
                onEnterCollider.Invoke();
            }
        }

        // Each seat fits only a target with the same seat tag. The target shows its Image and both
        // colliders are switched off.
        if (collision.gameObject.tag == "leftsofaseat" && this.gameObject.tag == "leftsofaseat")
        {
            this.gameObject.SetActive(false);
            collision.gameObject.GetComponent<Collider2D>().enabled = false;
            this.gameObject.GetComponent<Collider2D>().enabled = false;
            collision.gameObject.GetComponent<Image>().enabled = true;
            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }

        if (collision.gameObject.tag == "rightsofaseat" && this.gameObject.tag == "rightsofaseat")
        {
            this.gameObject.SetActive(false);
            collision.gameObject.GetComponent<Collider2D>().enabled = false;
            this.gameObject.GetComponent<Collider2D>().enabled = false;
            collision.gameObject.GetComponent<Image>().enabled = true;
            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }

        if (collision.gameObject.tag == "middlesofaseat" && this.gameObject.tag == "middlesofaseat")
        {
            this.gameObject.SetActive(false);
            collision.gameObject.GetComponent<Collider2D>().enabled = false;
            this.gameObject.GetComponent<Collider2D>().enabled = false;
            collision.gameObject.GetComponent<Image>().enabled = true;
            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }

        // Any of the five button textures can fill a patch. The patch's first child is hidden and
        // the patch takes the button's sprite at native size. Because the target's collider stays
        // on, later buttons can replace it.
        if(collision.gameObject.tag=="patchtexture"&& this.gameObject.tag =="button1texture")
        {
            collision.transform.GetChild(0).gameObject.SetActive(false);
            this.gameObject.GetComponent<Collider2D>().enabled = false;
            collision.gameObject.GetComponent<Image>().sprite = this.gameObject.GetComponent<Image>().sprite;
            collision.gameObject.GetComponent<Image>().SetNativeSize();
            collision.gameObject.GetComponent<Image>().enabled = true;
            this.gameObject.SetActive(false);
            if(onEnterCollider!=null)
            {
                onEnterCollider.Invoke();
            }
        }

        if (collision.gameObject.tag == "patchtexture" && this.gameObject.tag == "button2texture")
        {
            collision.transform.GetChild(0).gameObject.SetActive(false);
            this.gameObject.GetComponent<Collider2D>().enabled = false;
            collision.gameObject.GetComponent<Image>().sprite = this.gameObject.GetComponent<Image>().sprite;
            collision.gameObject.GetComponent<Image>().SetNativeSize();
            collision.gameObject.GetComponent<Image>().enabled = true;
            this.gameObject.SetActive(false);
            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }

        if (collision.gameObject.tag == "patchtexture" && this.gameObject.tag == "button3texture")
        {
            collision.transform.GetChild(0).gameObject.SetActive(false);
            this.gameObject.GetComponent<Collider2D>().enabled = false;
            collision.gameObject.GetComponent<Image>().sprite = this.gameObject.GetComponent<Image>().sprite;
            collision.gameObject.GetComponent<Image>().SetNativeSize();
            collision.gameObject.GetComponent<Image>().enabled = true;
            this.gameObject.SetActive(false);
            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }

        if (collision.gameObject.tag == "patchtexture" && this.gameObject.tag == "button4texture")
        {
            collision.transform.GetChild(0).gameObject.SetActive(false);
            this.gameObject.GetComponent<Collider2D>().enabled = false;
            collision.gameObject.GetComponent<Image>().sprite = this.gameObject.GetComponent<Image>().sprite;
            collision.gameObject.GetComponent<Image>().SetNativeSize();
            collision.gameObject.GetComponent<Image>().enabled = true;
            this.gameObject.SetActive(false);
            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }

        if (collision.gameObject.tag == "patchtexture" && this.gameObject.tag == "button5texture")
        {
            collision.transform.GetChild(0).gameObject.SetActive(false);
            this.gameObject.GetComponent<Collider2D>().enabled = false;
            collision.gameObject.GetComponent<Image>().sprite = this.gameObject.GetComponent<Image>().sprite;
            collision.gameObject.GetComponent<Image>().SetNativeSize();
            collision.gameObject.GetComponent<Image>().enabled = true;
            this.gameObject.SetActive(false);
            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }

        // Same swap for the designed patch with the designed button texture.
        if (collision.gameObject.tag == "designedpatch" && this.gameObject.tag == "designedbuttontexture")
        {
            collision.transform.GetChild(0).gameObject.SetActive(false);
            this.gameObject.GetComponent<Collider2D>().enabled = false;
            collision.gameObject.GetComponent<Image>().sprite = this.gameObject.GetComponent<Image>().sprite;
            collision.gameObject.GetComponent<Image>().SetNativeSize();
            collision.gameObject.GetComponent<Image>().enabled = true;
            this.gameObject.SetActive(false);
            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }

        // The paint brush on either broken wall records which wall it is on and enables OnDrag's
        // repeated event.
        if (collision.gameObject.tag == "brokenleftwall" || collision.gameObject.tag == "brokenrightwall")
        {
            if(this.gameObject.tag == "paintbrush")
            {
                GameManager.instance.currentItemName= collision.gameObject.tag;
                isStayingInCollider = true;
            }            
        }

        // The sweeper brush on either water patch records the patch and enables OnDrag's repeated
        // event.
        if(collision.gameObject.tag== "waterpatch1" || collision.gameObject.tag== "waterpatch2")
        {
            if(this.gameObject.tag== "sweeperbrush")
            {
                GameManager.instance.currentItemName = collision.gameObject.tag;
                isStayingInCollider = true;
            }
        }

        // The foam on either pool dirt records the dirt and enables OnDrag's repeated event.
        if(collision.gameObject.tag=="pooldirt1" || collision.gameObject.tag== "pooldirt2")
        {
            if(this.gameObject.tag=="foam")
            {
                GameManager.instance.currentItemName = collision.gameObject.tag;
                isStayingInCollider = true;
            }
        }

        // The hanger collects one item at a time. Box, news, bottledirt and can all turn off the
        // hanger's own collider, so nothing else can be picked up until other code turns it back
        // on. A bag is collected without turning it off.
        if (this.gameObject.tag == "dirthanger")
        {
            if (collision.gameObject.tag == "box")
            {
                this.gameObject.GetComponent<Collider2D>().enabled = false;
                GameManager.instance.currentItemName = collision.gameObject.tag;
                // Reparenting under the hanger makes the item follow the hanger in OnDrag.
                // SetAsFirstSibling makes it child 0, so the GetChild(0) in the dustbin step below
                // hides this collected item.
                collision.gameObject.transform.SetParent(this.gameObject.transform);
                collision.gameObject.transform.SetAsFirstSibling();
            }

            if(collision.gameObject.tag=="news")
            {
                this.gameObject.GetComponent<Collider2D>().enabled = false;
                GameManager.instance.currentItemName = collision.gameObject.tag;
                collision.gameObject.transform.SetParent(this.gameObject.transform);
                collision.gameObject.transform.SetAsFirstSibling();
            }

            if (collision.gameObject.tag == "bottledirt")
            {
                this.gameObject.GetComponent<Collider2D>().enabled = false;
                GameManager.instance.currentItemName = collision.gameObject.tag;
                collision.gameObject.transform.SetParent(this.gameObject.transform);
                collision.gameObject.transform.SetAsFirstSibling();
            }

            if (collision.gameObject.tag == "bag")
            {
                
                GameManager.instance.currentItemName = collision.gameObject.tag;
                collision.gameObject.transform.SetParent(this.gameObject.transform);
                collision.gameObject.transform.SetAsFirstSibling();
            }

            if (collision.gameObject.tag == "can")
            {
                this.gameObject.GetComponent<Collider2D>().enabled = false;
                GameManager.instance.currentItemName = collision.gameObject.tag;
                collision.gameObject.transform.SetParent(this.gameObject.transform);
                collision.gameObject.transform.SetAsFirstSibling();
            }

            // After any of the five pickups, currentItemName equals the collided tag and the event
            // fires. For other collisions it fires only if the stored name already matches their
            // tag from earlier.
            if (onEnterCollider != null && GameManager.instance.currentItemName == collision.gameObject.tag)
            {
                onEnterCollider.Invoke();
            }
        }

        // Dropping over the dustbin records it and hides the hanger's child 0, which is the most
        // recently collected item.
        if (collision.gameObject.tag == "dustbin" && this.gameObject.tag == "dirthanger")
        {
            GameManager.instance.currentItemName = collision.gameObject.tag;

            this.gameObject.transform.GetChild(0).gameObject.SetActive(false);
            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }

        // The bathroom towel is hung once: both colliders are switched off, the towel is hidden,
        // and its place is shown.
        if(collision.gameObject.tag == "bathroomtowelplace" && this.gameObject.tag== "bathroomtoweldrag")
        {
            this.gameObject.GetComponent<Collider2D>().enabled = false;
            collision.gameObject.GetComponent<Collider2D>().enabled = false;
            this.gameObject.SetActive(false);
            collision.gameObject.GetComponent<Image>().enabled = true;

            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }

        // A drill hit on the tub crack works like a wall hit: particles, a fall, destruction after
        // 0.5 seconds, and one count.
        if (collision.gameObject.tag == "tubcrack" && this.gameObject.tag == "drillmachine")
        {
            ParticleManger.instance.produceDrillParticles(collision.gameObject);
            collision.gameObject.GetComponent<Collider2D>().enabled = false;
            collision.gameObject.GetComponent<Rigidbody2D>().gravityScale = 1;
            collision.gameObject.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.None;
            Destroy(collision.gameObject, 0.5f);
            GameManager.instance.itemsCounter += 1;

            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }

        // Crack pieces close only against the same crack tag. Both objects are hidden and the
        // counter grows by one.
        if(collision.gameObject.tag=="crack1" && this.gameObject.tag== "crack1")
        {
            collision.gameObject.SetActive(false);
            this.gameObject.SetActive(false);
            GameManager.instance.itemsCounter += 1;
            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }

        if (collision.gameObject.tag == "crack4" && this.gameObject.tag == "crack4")
        {
            collision.gameObject.SetActive(false);
            this.gameObject.SetActive(false);
            GameManager.instance.itemsCounter += 1;
            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }

        if (collision.gameObject.tag == "crack2" && this.gameObject.tag == "crack2")
        {
            collision.gameObject.SetActive(false);
            this.gameObject.SetActive(false);
            GameManager.instance.itemsCounter += 1;
            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }

        if (collision.gameObject.tag == "crack3" && this.gameObject.tag == "crack3")
        {
            collision.gameObject.SetActive(false);
            this.gameObject.SetActive(false);
            GameManager.instance.itemsCounter += 1;
            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }

        // Pipe pieces join the same way as cracks: same tag on both sides, both hidden, one count.
        if(collision.gameObject.tag=="pipe1" && this.gameObject.tag == "pipe1")
        {
            this.gameObject.SetActive(false);
            collision.gameObject.SetActive(false);
            GameManager.instance.itemsCounter += 1;
            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }

        if (collision.gameObject.tag == "pipe2" && this.gameObject.tag == "pipe2")
        {
            this.gameObject.SetActive(false);
            collision.gameObject.SetActive(false);
            GameManager.instance.itemsCounter += 1;
            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }

        if (collision.gameObject.tag == "pipe3" && this.gameObject.tag == "pipe3")
        {
            this.gameObject.SetActive(false);
            collision.gameObject.SetActive(false);
            GameManager.instance.itemsCounter += 1;
            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }

        // The nail tool only announces contact with the basin nail.
        if(collision.gameObject.tag=="basinnail" && this.gameObject.tag=="nailtool")
        {
            if(onEnterCollider!=null)
            {
                onEnterCollider.Invoke();
            }
        }

        // The clean cap is hidden and its position shown; the position's collider is turned off so
        // the cap fits once.
        if (collision.gameObject.tag == "capposition" && this.gameObject.tag == "cleanbasincap")
        {
            collision.gameObject.GetComponent<Collider2D>().enabled = false;
            this.gameObject.SetActive(false);
            collision.gameObject.GetComponent<Image>().enabled = true;

            if(onEnterCollider!=null)
            {
                onEnterCollider.Invoke();
            }
        }

        // This branch matches the target by its exact object name, "NailOriginalPoint", and the
        // dragged item by its tag.
        if(collision.gameObject.name=="NailOriginalPoint" && this.gameObject.tag=="basinnail")
        {
            collision.gameObject.GetComponent<Collider2D>().enabled = false;

            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }

        if(collision.gameObject.tag=="originaltap" && this.gameObject.tag=="tapcomes")
        {
            collision.gameObject.GetComponent<Collider2D>().enabled = false;
            this.gameObject.SetActive(false);
            // The sprite is copied after this object is deactivated; its Image component can still
            // be read while inactive.
            collision.gameObject.GetComponent<Image>().sprite = this.gameObject.GetComponent<Image>().sprite;
            collision.gameObject.GetComponent<Image>().enabled = true;

            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }

        // The gutter opener disables the dirty-water collider, so only the first contact raises
        // the event.
        if(collision.gameObject.tag=="dirtywater" && this.gameObject.tag=="gutteropener")
        {
            collision.gameObject.GetComponent<Collider2D>().enabled = false;

            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }

        // The dirt cleaner raises onEnterCollider once on contact, then on every move through
        // OnDrag while the contact lasts.
        if(collision.gameObject.tag == "coverdirt" && this.gameObject.tag=="dirtcleaner")
        {
            isStayingInCollider = true;

            if (onEnterCollider != null)
            {
                onEnterCollider.Invoke();
            }
        }


    }

    private void OnCollisionStay2D(Collision2D collision)
    {
        
    }

    /// <summary>
    /// Any collision ending clears the flag, even one with a collider that never set it, so one
    /// leaving contact can stop per-move events while another contact is still touching.
    /// </summary>
    private void OnCollisionExit2D(Collision2D collision)
    {
        isStayingInCollider = false;
    }
}
