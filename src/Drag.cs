/*
 * Drag-and-drop for a sprite that must be dropped into a fixed slot. On press, the object records
 * its offset from the cursor and raises its sprite to sorting order 50. Depending on its name and
 * on tool flags in GameManager, it also calls SideParts.downArrow with a pair of coordinates.
 * While dragging, it follows the cursor; once its local position falls inside a rectangle chosen
 * by name, it snaps to a fixed spot, makes the Arrow sprite transparent, removes its own Drag and
 * BoxCollider, and calls a matching SideParts method. On release without a snap, it calls
 * downArrow with other coordinates and returns to the position and sorting order cached in Start.
 * Each handler ends by raising its matching event.
 */
using UnityEngine;
using System;

/// <summary>
/// OnMouseDown, OnMouseDrag and OnMouseUp fire only on objects that have a collider, so the
/// attribute makes Unity add a BoxCollider when this component is attached. Destroying that
/// collider on a successful drop is what stops further mouse events.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
    
    private Vector3 screenPoint;
    /// <summary>
    /// World-space gap between the object's position and the cursor at press time. It is added back
    /// on every drag frame so the object keeps its grip point instead of jumping so that its centre
    /// sits under the cursor.
    /// </summary>
    private Vector3 offset;
    /// <summary>
    /// Local position captured in Start. OnMouseUp writes it back when a drop misses its target, so
    /// changing it at runtime changes where a missed drop returns to.
    /// </summary>
    public Vector3 Pos;
    /// <summary>
    /// Sorting order captured in Start and restored by OnMouseUp. This undoes the temporary order
    /// of 50 that OnMouseDown sets while the object is held.
    /// </summary>
    public int Sort;
    /// <summary>
    /// Raised at the end of OnMouseDown, after the name-specific handling, for code outside this
    /// class that subscribes.
    /// </summary>
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;
    /// <summary>
    /// Runs once before the first frame, so Pos and Sort hold the scene-authored layout before any
    /// drag can change it. It assumes a tk2dSprite on the same GameObject; without one, the
    /// SortingOrder read fails.
    /// </summary>
    void Start()
    {
        // The value is local, not world, because OnMouseUp restores it through localPosition,
        // which keeps it consistent with the parent's space.
        Pos = transform.localPosition;
        Sort = GetComponent<tk2dSprite>().SortingOrder;
    }
    /// <summary>
    /// Handles the press. Each matching name branch calls downArrow with that object's coordinate
    /// pair and lifts the sprite to order 50 so it draws above the other sprites while held. The
    /// branches are independent ifs rather than else-ifs, so a tool whose GameManager flags are set
    /// for two slots runs both branches, and the later downArrow call runs last.
    /// </summary>
    void OnMouseDown()
    {
        // Converts the cursor from screen to world space, using screenPoint.z as the depth. It
        // then subtracts that point from the object's position. Example: object at (1, 2, 0) and
        // cursor world point (0.5, 1.5, 0) give an offset of (0.5, 0.5, 0).
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        
        // Numbered parts are matched by GameObject name alone. The Hammer, Weld and Drill tools
        // are also gated by a GameManager flag, so the same tool object is matched to whichever
        // slot's flag is currently set.
        if(gameObject.transform.name == "Part1")
        {
            GameObject.Find("SideParts").GetComponent<SideParts>().downArrow(2.859833f, 0.4613473f);
            // Order 50 holds only while dragging. A part that snaps gets its final order in
            // OnMouseDrag, and a missed drop goes back to Sort in OnMouseUp.
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
        }
        // Hammer1 shares Part1's downArrow coordinates, and Hammer2 shares Part2's. Each tool slot
        // is checked against the same pair as the part it follows.
        if(gameObject.transform.name == "Hammer" && GameManager.Instance.Hammer1 == true)
        {
            GameObject.Find("SideParts").GetComponent<SideParts>().downArrow(2.859833f, 0.4613473f);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
        }
        if(gameObject.transform.name == "Part2")
        {
            GameObject.Find("SideParts").GetComponent<SideParts>().downArrow(3.306873f, 0.8216488f);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
        }
        if(gameObject.transform.name == "Hammer" && GameManager.Instance.Hammer2 == true)
        {
            GameObject.Find("SideParts").GetComponent<SideParts>().downArrow(3.306873f, 0.8216488f);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
        }
        if(gameObject.transform.name == "Part3")
        {
            GameObject.Find("SideParts").GetComponent<SideParts>().downArrow(2.891402f, 0.8814424f);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
        }
        // Weld1 pairs with Part3's coordinates. Weld2 has its own pair, with no numbered part
        // sharing it.
        if(gameObject.transform.name == "Weld" && GameManager.Instance.Weld1 == true)
        {
            GameObject.Find("SideParts").GetComponent<SideParts>().downArrow(2.891402f, 0.8814424f);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
        }
        if(gameObject.transform.name == "Weld" && GameManager.Instance.Weld2 == true)
        {
            GameObject.Find("SideParts").GetComponent<SideParts>().downArrow(0.5509131f, -0.4243046f);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
        }
        if(gameObject.transform.name == "Part6")
        {
            GameObject.Find("SideParts").GetComponent<SideParts>().downArrow(3.482078f, 0.8349875f);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
        }
        if(gameObject.transform.name == "Part7")
        {
            GameObject.Find("SideParts").GetComponent<SideParts>().downArrow(1.826133f, 1.006449f);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
        }
        if(gameObject.transform.name == "Part8")
        {
            GameObject.Find("SideParts").GetComponent<SideParts>().downArrow(0.2002177f, 1.163999f);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
        }
        if(gameObject.transform.name == "Part9")
        {
            GameObject.Find("SideParts").GetComponent<SideParts>().downArrow(-1.49f, 1.163999f);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
        }
        if(gameObject.transform.name == "Part10")
        {
            GameObject.Find("SideParts").GetComponent<SideParts>().downArrow(-3.13f, 1.163999f);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
        }
        if(gameObject.transform.name == "Part11")
        {
            GameObject.Find("SideParts").GetComponent<SideParts>().downArrow(2.93f, 1.163999f);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
        }
        if(gameObject.transform.name == "Part12")
        {
            GameObject.Find("SideParts").GetComponent<SideParts>().downArrow(3.77432f, 1.77619f);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
        }
        // The three Drill flags pair with Part12, Part13 and Part14 in turn, each reusing that
        // part's coordinates.
        if(gameObject.transform.name == "Drill" && GameManager.Instance.Drill1 == true)
        {
            GameObject.Find("SideParts").GetComponent<SideParts>().downArrow(3.77432f, 1.77619f);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
        }
         if(gameObject.transform.name == "Part13")
        {
            GameObject.Find("SideParts").GetComponent<SideParts>().downArrow(3.647927f, 0.03902896f);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
        }
        if(gameObject.transform.name == "Drill" && GameManager.Instance.Drill2 == true)
        {
            GameObject.Find("SideParts").GetComponent<SideParts>().downArrow(3.647927f, 0.03902896f);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
        }
        if(gameObject.transform.name == "Part14")
        {
            GameObject.Find("SideParts").GetComponent<SideParts>().downArrow(-3.884629f, 0.394092f);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
        }
        if(gameObject.transform.name == "Drill" && GameManager.Instance.Drill3 == true)
        {
            GameObject.Find("SideParts").GetComponent<SideParts>().downArrow(-3.884629f, 0.394092f);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
        }

        // A C# event field is null when no handler has subscribed, so this check keeps the call
        // from throwing a NullReferenceException.
        if (this.ActionDownEvent != null)
        {
            this.ActionDownEvent();
        }
    }
    /// <summary>
    /// Runs every frame while the button is held after a press on this collider. It first moves the
    /// object, then tests the new local position against the rectangle for its name. The tests come
    /// after the move, so a snap reacts to the position set in this same call.
    /// </summary>
    void OnMouseDrag()
    {
        Vector3 cursorPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        // Adding offset keeps the same relative grip as at press time. Example: with offset (0.5,
        // 0.5, 0) and a cursor world point of (2, 1, 0), the object goes to (2.5, 1.5).
        Vector3 cursorPosition = Camera.main.ScreenToWorldPoint(cursorPoint) + offset;
        // z is forced to 0 so that the depth taken from ScreenToWorldPoint never moves the object
        // in depth. The object stays on a single plane.
        gameObject.transform.position = new Vector3(cursorPosition.x, cursorPosition.y, 0);
        
        // Each block is a rectangle test built from four nested ifs, all with strict comparisons.
        // It is made on localPosition, which is in the parent's space even though the object was
        // moved in world space. Example for Part1: localPosition (3.0, 0.2) passes 3.0 > 2.4, 0.2
        // > -0.91, 3.0 < 3.95 and 0.2 < 0.94, so it snaps. A value of exactly 2.4 on x fails the
        // first test and does not.
        if (gameObject.transform.name == "Part1")
        {
            if (gameObject.transform.localPosition.x > 2.4f)
            {
                if (gameObject.transform.localPosition.y > -0.91f)
                {
                     if (gameObject.transform.localPosition.x < 3.95f)
                     {
                         if (gameObject.transform.localPosition.y < 0.94f)
                             {
                                 // Setting alpha to 0 makes the Arrow sprite invisible without
                                 // disabling or destroying it. The Arrow is looked up by name, so
                                 // a second object called Arrow could be the one found instead.
                                 GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                                 // This is the part's final draw order once placed. It overrides
                                 // the 50 from OnMouseDown, and it is not reset later, because
                                 // OnMouseUp does not run once this component is removed.
                                 gameObject.GetComponent<tk2dSprite>().SortingOrder =3;
                                 // Destroy takes effect at the end of the frame, so the rest of
                                 // this call, including ActionMoveEvent, still runs. By the time
                                 // the button is released the component and its collider are gone,
                                 // so OnMouseUp is never called, and the object keeps the snapped
                                 // position instead of returning to Pos.
                                 Destroy(gameObject.GetComponent<Drag>());
                                Destroy(gameObject.GetComponent<BoxCollider>());
                                // Snaps to a fixed local spot, which is not the same as the centre
                                // of the hit rectangle. The z value of 0 matches the plane used
                                // while dragging.
                                gameObject.transform.localPosition = new Vector3(2.872774f, -0.1925016f, 0.0f);
                                // Tells SideParts that this particular placement happened. Each
                                // part or tool branch calls its own method.
                                GameObject.Find("SideParts").GetComponent<SideParts>().Hammer1M();
                          
                             }   
                     }
                }
            }
             
        }
        // Uses the same rectangle as Part1 but a different snap point. Unlike the numbered parts,
        // tool branches do not set a final sorting order, so a snapped tool keeps the order 50 set
        // on press.
        if (gameObject.transform.name == "Hammer" && GameManager.Instance.Hammer1 == true)
        {
            if (gameObject.transform.localPosition.x > 2.4f)
            {
                if (gameObject.transform.localPosition.y > -0.91f)
                {
                     if (gameObject.transform.localPosition.x < 3.95f)
                     {
                         if (gameObject.transform.localPosition.y < 0.94f)
                             {
                                  GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                                 Destroy(gameObject.GetComponent<Drag>());
                                Destroy(gameObject.GetComponent<BoxCollider>());
                                gameObject.transform.localPosition = new Vector3(3.662128f, 0.02636853f, 0.0f);
                                 GameObject.Find("SideParts").GetComponent<SideParts>().Hammer1W();
                                 // Clearing the flag marks this tool slot as done. It also means
                                 // later presses on a Hammer object no longer match the Hammer1
                                 // branches in any of the three handlers.
                                 GameManager.Instance.Hammer1 = false;
                            }   
                        
                     }
                }
            }
             
        }
       
        // Part2's rectangle is x in (2.7, 3.97) and y in (-0.74, 0.44). Hammer2 below reuses it.
        if (gameObject.transform.name == "Part2")
        {
            if (gameObject.transform.localPosition.x > 2.7f)
            {
                if (gameObject.transform.localPosition.y > -0.74f)
                {
                     if (gameObject.transform.localPosition.x < 3.97f)
                     {
                         if (gameObject.transform.localPosition.y < 0.44f)
                             {
                                 GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                                 gameObject.GetComponent<tk2dSprite>().SortingOrder = 4;
                                 Destroy(gameObject.GetComponent<Drag>());
                                Destroy(gameObject.GetComponent<BoxCollider>());
                                gameObject.transform.localPosition = new Vector3(3.284441f, -0.1060879f, 0.0f);
                                 GameObject.Find("SideParts").GetComponent<SideParts>().Hammer2M();
                            }   
                     }
                }
            }
             
        }
        // Reuses Part2's rectangle with its own snap point, then clears Hammer2.
        if (gameObject.transform.name == "Hammer" && GameManager.Instance.Hammer2 == true)
        {
            if (gameObject.transform.localPosition.x > 2.7f)
            {
                if (gameObject.transform.localPosition.y > -0.74f)
                {
                     if (gameObject.transform.localPosition.x < 3.97f)
                     {
                         if (gameObject.transform.localPosition.y < 0.44f)
                             {
                                 GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                                 Destroy(gameObject.GetComponent<Drag>());
                                Destroy(gameObject.GetComponent<BoxCollider>());
                                gameObject.transform.localPosition = new Vector3(4.019502f, 0.6133505f, 0.0f);
                                 GameObject.Find("SideParts").GetComponent<SideParts>().Hammer2W();
                                 GameManager.Instance.Hammer2 = false;
                             }   
                     }
                }
            }
             
        }
        // Part3's rectangle is x in (2.37, 3.77) and y in (-0.86, 1.41). Weld1 below reuses it,
        // and the final order is 7.
        if (gameObject.transform.name == "Part3")
        {
            if (gameObject.transform.localPosition.x > 2.37f)
            {
                if (gameObject.transform.localPosition.y > -0.86f)
                {
                     if (gameObject.transform.localPosition.x < 3.77f)
                     {
                         if (gameObject.transform.localPosition.y < 1.41f)
                             {
                                 GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                                 gameObject.GetComponent<tk2dSprite>().SortingOrder = 7;
                                 Destroy(gameObject.GetComponent<Drag>());
                                Destroy(gameObject.GetComponent<BoxCollider>());
                                gameObject.transform.localPosition = new Vector3(2.918976f, 0.07461931f, 0.0f);
                                 GameObject.Find("SideParts").GetComponent<SideParts>().Weld1M();
                            }   
                     }
                }
            }
             
        }
        // Runs before the Weld2 check within the same call, and the two flags are tested
        // independently.
        if (gameObject.transform.name == "Weld" && GameManager.Instance.Weld1 == true)
        {
            if (gameObject.transform.localPosition.x > 2.37f)
            {
                if (gameObject.transform.localPosition.y > -0.86f)
                {
                     if (gameObject.transform.localPosition.x < 3.77f)
                     {
                         if (gameObject.transform.localPosition.y < 1.41f)
                             {
                                 GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                                 Destroy(gameObject.GetComponent<Drag>());
                                Destroy(gameObject.GetComponent<BoxCollider>());
                                gameObject.transform.localPosition = new Vector3(3.297796f, 0.1836807f, 0.0f);
                                GameObject.Find("SideParts").GetComponent<SideParts>().Weld1W();
                                GameManager.Instance.Weld1 = false;
                             }   
                     }
                }
            }
             
        }
        // This rectangle is much wider than the others on x, from -2.79 to 3.88, but narrow on y,
        // from -1.47 to -0.38. No numbered part shares it.
        if (gameObject.transform.name == "Weld" && GameManager.Instance.Weld2 == true)
        {
            if (gameObject.transform.localPosition.x > -2.79f)
            {
                if (gameObject.transform.localPosition.y > -1.47f)
                {
                     if (gameObject.transform.localPosition.x < 3.88f)
                     {
                         if (gameObject.transform.localPosition.y < -0.38f)
                             {
                                 GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                                 Destroy(gameObject.GetComponent<Drag>());
                                Destroy(gameObject.GetComponent<BoxCollider>());
                                gameObject.transform.localPosition = new Vector3(3.708429f, -1.071258f, 0.0f);
                                GameObject.Find("SideParts").GetComponent<SideParts>().Weld2W();
                                GameManager.Instance.Weld2 = false;
                             }   
                     }
                }
            }
             
        }
        
        // Part6 through Part11 all end at sorting order 10. Each one has its own rectangle and
        // snap point and calls its own SideParts method, from Tube1M up to Tube6M.
        if (gameObject.transform.name == "Part6")
        {
            if (gameObject.transform.localPosition.x > 3.26f)
            {
                if (gameObject.transform.localPosition.y > -0.43f)
                {
                     if (gameObject.transform.localPosition.x < 4.11f)
                     {
                         if (gameObject.transform.localPosition.y < 1.29f)
                             {
                                 GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                                 gameObject.GetComponent<tk2dSprite>().SortingOrder = 10;
                                 Destroy(gameObject.GetComponent<Drag>());
                                Destroy(gameObject.GetComponent<BoxCollider>());
                                gameObject.transform.localPosition = new Vector3(3.548105f, 0.4506364f, 0.0f);
                                GameObject.Find("SideParts").GetComponent<SideParts>().Tube1M();
                             }   
                     }
                }
            }
             
        }
        // Bounds are given to three decimals here, for example x from 1.034 to 2.578. The snap
        // point (1.803675, 0.5948193) lies inside this rectangle.
        if (gameObject.transform.name == "Part7")
        {
            if (gameObject.transform.localPosition.x > 1.034f)
            {
                if (gameObject.transform.localPosition.y > -0.091f)
                {
                     if (gameObject.transform.localPosition.x < 2.578f)
                     {
                         if (gameObject.transform.localPosition.y < 1.253f)
                             {
                                GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                                gameObject.GetComponent<tk2dSprite>().SortingOrder = 10;
                                    Destroy(gameObject.GetComponent<Drag>());
                                Destroy(gameObject.GetComponent<BoxCollider>());
                                gameObject.transform.localPosition = new Vector3(1.803675f, 0.5948193f, 0.0f);
                                GameObject.Find("SideParts").GetComponent<SideParts>().Tube2M();
                             }   
                     }
                }
            }
             
        }
        if (gameObject.transform.name == "Part8")
        {
            if (gameObject.transform.localPosition.x > -0.588f)
            {
                if (gameObject.transform.localPosition.y > -0.06f)
                {
                     if (gameObject.transform.localPosition.x < 0.973f)
                     {
                         if (gameObject.transform.localPosition.y < 1.202f)
                             {
                                GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                                gameObject.GetComponent<tk2dSprite>().SortingOrder = 10;
                                    Destroy(gameObject.GetComponent<Drag>());
                                Destroy(gameObject.GetComponent<BoxCollider>());
                                gameObject.transform.localPosition = new Vector3(0.1836011f, 0.5922284f, 0.0f);
                                GameObject.Find("SideParts").GetComponent<SideParts>().Tube3M();
                             }   
                     }
                }
            }
             
        }

        if (gameObject.transform.name == "Part9")
        {
            if (gameObject.transform.localPosition.x > -2.236f)
            {
                if (gameObject.transform.localPosition.y > 0.003f)
                {
                     if (gameObject.transform.localPosition.x < -0.644f)
                     {
                         if (gameObject.transform.localPosition.y < 1.22f)
                             {
                                 GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                                gameObject.GetComponent<tk2dSprite>().SortingOrder = 10;
                                    Destroy(gameObject.GetComponent<Drag>());
                                Destroy(gameObject.GetComponent<BoxCollider>());
                                gameObject.transform.localPosition = new Vector3(-1.448461f, 0.5909176f, 0.0f);
                                 GameObject.Find("SideParts").GetComponent<SideParts>().Tube4M();
                             }   
                     }
                }
            }
             
        }
        if (gameObject.transform.name == "Part10")
        {
            if (gameObject.transform.localPosition.x > -3.836f)
            {
                if (gameObject.transform.localPosition.y > -0.043f)
                {
                     if (gameObject.transform.localPosition.x < -2.34f)
                     {
                         if (gameObject.transform.localPosition.y < 1.204f)
                             {
                                GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                                gameObject.GetComponent<tk2dSprite>().SortingOrder = 10;
                                    Destroy(gameObject.GetComponent<Drag>());
                                Destroy(gameObject.GetComponent<BoxCollider>());
                                gameObject.transform.localPosition = new Vector3(-3.073836f, 0.5868407f, 0.0f);
                                GameObject.Find("SideParts").GetComponent<SideParts>().Tube5M();
                             }   
                     }
                }
            }
             
        }
        if (gameObject.transform.name == "Part11")
        {
            if (gameObject.transform.localPosition.x > 2.49f)
            {
                if (gameObject.transform.localPosition.y > -0.24f)
                {
                     if (gameObject.transform.localPosition.x < 3.304f)
                     {
                         if (gameObject.transform.localPosition.y < 1.045f)
                             {
                                GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                                gameObject.GetComponent<tk2dSprite>().SortingOrder = 10;
                                    Destroy(gameObject.GetComponent<Drag>());
                                Destroy(gameObject.GetComponent<BoxCollider>());
                                gameObject.transform.localPosition = new Vector3(2.879213f, 0.4312663f, 0.0f);
                                 GameObject.Find("SideParts").GetComponent<SideParts>().Tube6M();
                             }   
                     }
                }
            }
             
        }
          // Part12, Part13 and Part14 end at sorting order 18. Each shares its rectangle with one
          // Drill flag.
          if (gameObject.transform.name == "Part12")
        {
            if (gameObject.transform.localPosition.x > 3.21f)
            {
                if (gameObject.transform.localPosition.y > 0.35f)
                {
                     if (gameObject.transform.localPosition.x < 4.55f)
                     {
                         if (gameObject.transform.localPosition.y < 1.59f)
                             {
                                GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                                gameObject.GetComponent<tk2dSprite>().SortingOrder = 18;
                                    Destroy(gameObject.GetComponent<Drag>());
                                Destroy(gameObject.GetComponent<BoxCollider>());
                                gameObject.transform.localPosition = new Vector3(3.804293f, 0.8821754f, 0.0f);
                                GameObject.Find("SideParts").GetComponent<SideParts>().Drill1M();
                             }   
                     }
                }
            }
             
        }
        // Same rectangle as Part12, with its own snap point. Drill1 is cleared once the tool is
        // placed.
        if (gameObject.transform.name == "Drill" && GameManager.Instance.Drill1 == true)
        {
            if (gameObject.transform.localPosition.x > 3.21f)
            {
                if (gameObject.transform.localPosition.y > 0.35f)
                {
                     if (gameObject.transform.localPosition.x < 4.55f)
                     {
                         if (gameObject.transform.localPosition.y < 1.59f)
                             {
                                 GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                                 Destroy(gameObject.GetComponent<Drag>());
                                Destroy(gameObject.GetComponent<BoxCollider>());
                                gameObject.transform.localPosition = new Vector3(3.359017f, 1.15071f, 0.0f);
                                GameObject.Find("SideParts").GetComponent<SideParts>().Drill1W();
                                GameManager.Instance.Drill1 = false;
                            }   
                     }
                }
            }
             
        }
         // Part13's rectangle lies entirely below y = -0.06, from -1.47 to -0.06, and spans x from
         // 2.98 to 4.39.
         if (gameObject.transform.name == "Part13")
        {
            if (gameObject.transform.localPosition.x > 2.98f)
            {
                if (gameObject.transform.localPosition.y > -1.47f)
                {
                     if (gameObject.transform.localPosition.x < 4.39f)
                     {
                         if (gameObject.transform.localPosition.y <-0.06f)
                             {
                                GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                                gameObject.GetComponent<tk2dSprite>().SortingOrder = 18;
                                Destroy(gameObject.GetComponent<Drag>());
                                Destroy(gameObject.GetComponent<BoxCollider>());
                                gameObject.transform.localPosition = new Vector3(3.584871f, -0.720315f, 0.0f);
                                GameObject.Find("SideParts").GetComponent<SideParts>().Drill2M();
                             }   
                     }
                }
            }
             
        }
        if (gameObject.transform.name == "Drill" && GameManager.Instance.Drill2 == true)
        {
            if (gameObject.transform.localPosition.x > 2.98f)
            {
                if (gameObject.transform.localPosition.y > -1.47f)
                {
                     if (gameObject.transform.localPosition.x < 4.39f)
                     {
                         if (gameObject.transform.localPosition.y < -0.06f)
                                {
                                 GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                                 Destroy(gameObject.GetComponent<Drag>());
                                Destroy(gameObject.GetComponent<BoxCollider>());
                                    gameObject.transform.localPosition = new Vector3(3.42862f, -0.49808f, 0.0f);
                                 GameObject.Find("SideParts").GetComponent<SideParts>().Drill2W();
                                GameManager.Instance.Drill2 = false;
                            }   
                     }
                }
            }
             
        }
        // Part14's rectangle sits on the far negative x side, from -4.26 to -3.43, with y from
        // -0.78 to 0.17. Drill3 below reuses it.
        if (gameObject.transform.name == "Part14")
        {
            if (gameObject.transform.localPosition.x > -4.26f)
            {
                if (gameObject.transform.localPosition.y > -0.78f)
                {
                     if (gameObject.transform.localPosition.x < -3.43f)
                     {
                         if (gameObject.transform.localPosition.y < 0.17f)
                             {
                                GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                                gameObject.GetComponent<tk2dSprite>().SortingOrder = 18;
                                    Destroy(gameObject.GetComponent<Drag>());
                                Destroy(gameObject.GetComponent<BoxCollider>());
                                gameObject.transform.localPosition = new Vector3(-3.845298f, -0.3497747f, 0.0f);
                                 GameObject.Find("SideParts").GetComponent<SideParts>().Drill3M();
                             }   
                     }
                }
            }
             }
        // After a snap here Drill3 is false, so later presses on a Drill object match only the
        // Drill1 or Drill2 branches, and only if those flags are still set.
        if (gameObject.transform.name == "Drill" && GameManager.Instance.Drill3 == true)
        {
            if (gameObject.transform.localPosition.x > -4.26f)
            {
                if (gameObject.transform.localPosition.y > -0.78f)
                {
                     if (gameObject.transform.localPosition.x < -3.43f)
                     {
                         if (gameObject.transform.localPosition.y < 0.17f)
                                {
                                 GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                                 Destroy(gameObject.GetComponent<Drag>());
                                Destroy(gameObject.GetComponent<BoxCollider>());
                                gameObject.transform.localPosition = new Vector3(-3.734939f, -0.3697131f, 0.0f);
                                 GameObject.Find("SideParts").GetComponent<SideParts>().Drill3W();
                                GameManager.Instance.Drill3 = false;
                            }   
                     }
                }
            }
             
        }

        // Raised on every drag frame, including the frame in which the object snaps and its Drag
        // component is queued for destruction.
        if (this.ActionMoveEvent != null)
        {
            this.ActionMoveEvent();
        }
    }
    /// <summary>
    /// Runs only for an object that was released without snapping, because a snap removes this
    /// component first. Each matching branch calls downArrow with a return-side coordinate pair and
    /// restores the cached Pos and Sort.
    /// </summary>
    void OnMouseUp()
    {
            // Makes the system cursor visible again on every release, whatever the object's name.
            Cursor.visible = true;
         
                
                if (gameObject.transform.name == "Part1")
                {
                    GameObject.Find("SideParts").GetComponent<SideParts>().downArrow(-4.0952f, 1.21748f);
                    // This puts the object back where Start found it, in local space. The values
                    // in offset and the drag position are simply left behind.
                    gameObject.transform.localPosition = Pos;
                    // Restoring Sort undoes the order of 50 from OnMouseDown, so the released
                    // object drops back into its original draw layer.
                    gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;
                    
                }
                // Uses the flag as it stands at release. A slot that was completed during the drag
                // already destroyed this component, so only flags that are still set reach here.
                if (gameObject.transform.name == "Hammer" && GameManager.Instance.Hammer1 == true)
                {
                    
                    GameObject.Find("SideParts").GetComponent<SideParts>().downArrow(-4.221467f, 0.4552701f);
                    gameObject.transform.localPosition = Pos;
                    gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;
                    
                }
                if (gameObject.transform.name == "Part2")
                {
                    GameObject.Find("SideParts").GetComponent<SideParts>().downArrow(-4.0952f, 1.21748f);
                    gameObject.transform.localPosition = Pos;
                    gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;
                    
                }
                if (gameObject.transform.name == "Hammer" && GameManager.Instance.Hammer2 == true)
                {
                   
                    GameObject.Find("SideParts").GetComponent<SideParts>().downArrow(-3.633913f, 0.9922412f);
                    gameObject.transform.localPosition = Pos;
                    gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;
                    
                }
                if (gameObject.transform.name == "Part3")
                {
                    GameObject.Find("SideParts").GetComponent<SideParts>().downArrow(-4.0952f, 1.21748f);
                    gameObject.transform.localPosition = Pos;
                    gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;
                    
                }
                if (gameObject.transform.name == "Weld" && GameManager.Instance.Weld1 == true)
                {
                    
                    GameObject.Find("SideParts").GetComponent<SideParts>().downArrow(-3.911281f, 0.8918321f);
                    gameObject.transform.localPosition = Pos;
                    gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;
                    
                }
                if (gameObject.transform.name == "Weld" && GameManager.Instance.Weld2 == true)
                {
                    
                    GameObject.Find("SideParts").GetComponent<SideParts>().downArrow(-3.911281f, 0.8918321f);
                    gameObject.transform.localPosition = Pos;
                    gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;
                    
                }
              // Part6 through Part14, apart from the Drill branches, all call downArrow with the
              // same pair, (-4.227219, 1.201225).
              if (gameObject.transform.name == "Part6")
                {
                    GameObject.Find("SideParts").GetComponent<SideParts>().downArrow(-4.227219f, 1.201225f);
                    gameObject.transform.localPosition = Pos;
                    gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;
                    
                }
              if (gameObject.transform.name == "Part7")
                {
                    GameObject.Find("SideParts").GetComponent<SideParts>().downArrow(-4.227219f, 1.201225f);
                    gameObject.transform.localPosition = Pos;
                    gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;
                    
                }
            if (gameObject.transform.name == "Part8")
                {
                    GameObject.Find("SideParts").GetComponent<SideParts>().downArrow(-4.227219f, 1.201225f);
                    gameObject.transform.localPosition = Pos;
                    gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;
                    
                }
            if (gameObject.transform.name == "Part9")
                {
                    GameObject.Find("SideParts").GetComponent<SideParts>().downArrow(-4.227219f, 1.201225f);
                    gameObject.transform.localPosition = Pos;
                    gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;
                    
                }
            if (gameObject.transform.name == "Part10")
                {
                    GameObject.Find("SideParts").GetComponent<SideParts>().downArrow(-4.227219f, 1.201225f);
                    gameObject.transform.localPosition = Pos;
                    gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;
                    
                }
              if (gameObject.transform.name == "Part11")
                {
                    GameObject.Find("SideParts").GetComponent<SideParts>().downArrow(-4.227219f, 1.201225f);
                    gameObject.transform.localPosition = Pos;
                    gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;
                    
                }
                 if (gameObject.transform.name == "Part12")
                {
                    GameObject.Find("SideParts").GetComponent<SideParts>().downArrow(-4.227219f, 1.201225f);
                    gameObject.transform.localPosition = Pos;
                    gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;
                    
                }
                // All three Drill branches call downArrow with the same pair, (-4.109968,
                // 0.8898998), whichever slot's flag is set.
                if (gameObject.transform.name == "Drill" && GameManager.Instance.Drill1 == true)
                {
                    
                    GameObject.Find("SideParts").GetComponent<SideParts>().downArrow(-4.109968f, 0.8898998f);
                    gameObject.transform.localPosition = Pos;
                    gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;
                    
                }
                if (gameObject.transform.name == "Part13")
                {
                    GameObject.Find("SideParts").GetComponent<SideParts>().downArrow(-4.227219f, 1.201225f);
                    gameObject.transform.localPosition = Pos;
                    gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;
                    
                }
                if (gameObject.transform.name == "Drill" && GameManager.Instance.Drill2 == true)
                {
                   
                    GameObject.Find("SideParts").GetComponent<SideParts>().downArrow(-4.109968f, 0.8898998f);
                    gameObject.transform.localPosition = Pos;
                    gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;
                    
                }
                if (gameObject.transform.name == "Part14")
                {
                    GameObject.Find("SideParts").GetComponent<SideParts>().downArrow(-4.227219f, 1.201225f);
                    gameObject.transform.localPosition = Pos;
                    gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;
                    
                }
                if (gameObject.transform.name == "Drill" && GameManager.Instance.Drill3 == true)
                {
                    
                    GameObject.Find("SideParts").GetComponent<SideParts>().downArrow(-4.109968f, 0.8898998f);
                    gameObject.transform.localPosition = Pos;
                    gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;
                    
                }
        
        // Raised after the position and sorting order have been restored, so subscribers see the
        // object already back in place.
        if (this.ActionUpEvent != null)
        {
            this.ActionUpEvent();
        }
    }
    
}
