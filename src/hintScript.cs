/*
 * Runs a hint button for a point-and-click puzzle. Update counts a cooldown down, and once it
 * passes zero it turns the hint's animation, particle and collider back on. A click runs a fixed,
 * ordered chain of scene checks for whichever room root exists and picks the first puzzle step
 * whose objects are still present. It then plays a matching state on _animator and starts a
 * coroutine that highlights the target with newMat and later restores oldMat. Fields such as
 * newString, slotOK, hammer, stool, nails, image1 and image2 carry the click's choice into that
 * coroutine, so they are set before StartCoroutine is called.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Clicks reach this component through OnMouseDown. Two things gate them: the counter check inside
/// OnMouseDown, and hintCollider, which each hint switches off and Update switches back on.
/// </summary>
public class hintScript : MonoBehaviour
{
    /// <summary>
    /// Shows the remaining cooldown with one decimal place. It is rewritten every frame while
    /// counter is zero or above and is left unchanged once counter goes negative.
    /// </summary>
    public Text countdown;
    /// <summary>
    /// Disabled when a hint fires and re-enabled by Update after the cooldown expires, so this
    /// animation only plays while a hint can be taken.
    /// </summary>
    public Animator hintAnim;
    /// <summary>
    /// Hidden at each hint and shown again by Update once counter drops below zero, in step with
    /// hintAnim and hintCollider.
    /// </summary>
    public GameObject _particle;
    /// <summary>
    /// Played once at the start of every hint branch, before the animation and coroutine begin.
    /// </summary>
    public AudioSource hintAudio;
    
    /// <summary>
    /// Highlight material put on the target sprite and on any inventory image during a hint. Every
    /// coroutine except HSN and pipestape finishes by reloading this field from Resources under the
    /// name glowBlue, so the inspector value is only used until the first such hint ends.
    /// </summary>
    public Material newMat;
    /// <summary>
    /// Normal material put back at the end of each hint. The swap sequence in the coroutines leaves
    /// this field holding the same value it had before.
    /// </summary>
    public Material oldMat;
    
    /// <summary>
    /// Its GameObject is activated and a per-step state is played at each hint, then the coroutine
    /// deactivates it. Every state name passed to Play must exist in its controller.
    /// </summary>
    public Animator _animator;
    
    /// <summary>
    /// Cooldown in seconds. It starts at 6, so the first hint becomes available about six seconds
    /// after the scene loads; OnMouseDown acts only when counter is zero or below.
    /// </summary>
    private float counter = 6;
    /// <summary>
    /// Value counter is reset to after each hint. Every coroutine finishes within 5 seconds (1+1+3
    /// or 2+3), so with 6 here a highlight is always restored before the next click can be
    /// accepted.
    /// </summary>
    private float _time = 6;
    /// <summary>
    /// Name of the scene object targeted by the current hint. The coroutines look it up again with
    /// GameObject.Find after their waits, so it must still name an existing object at those points.
    /// </summary>
    private string newString;
    
    //FOR FIRST ROOM
    
    public Image slot1;
    public Image slot2;
    public Image slot3;
    public Image slot4;
    public Image slot5;
    
    /// <summary>
    /// slot1 to slot5 are the inventory images, always searched in that order. slotOK holds the
    /// first slot that matches the item a single-item hint needs, and invAndObject, generator and
    /// generatorBrokenHose highlight and unlock it.
    /// </summary>
    private Image slotOK;

    /// <summary>
    /// Disabled at start and by every hint that fires; only Update turns it back on, once counter
    /// has gone below zero.
    /// </summary>
    public BoxCollider2D hintCollider;


    //FOR THE FINAL HNS
    private int countHNS;
    /// <summary>
    /// hammer, stool and nails hold the slots found for the three-item combine hint. HSN uses them
    /// only when all three were found in the same click.
    /// </summary>
    private Image hammer;
    private Image stool;
    private Image nails;
    /// <summary>
    /// Highlighted by HSN and pipestape in place of a named scene object, because combine hints
    /// point at this sprite rather than at a target looked up through newString.
    /// </summary>
    public SpriteRenderer combineSprite;

    //FOR THE STOOL

    private Image stoolfromInventory;

    //DOOR CONTROL KEY

    private Image doorKeyInventory;

    //BASEMENT ROOM
    private Image image1;
    /// <summary>
    /// image1 and image2 hold the two slots for the basement combine hints. The tape and pipes
    /// check puts pipes in image1 and tape in image2; the knife and hose check puts the knife in
    /// image1 and the hose in image2.
    /// </summary>
    private Image image2;
    
    

    /// <summary>
    /// The hint starts unclickable; Update enables hintCollider once the initial 6-second counter
    /// has run out.
    /// </summary>
    void Start()
    {
        hintCollider.enabled = false;
    }

    /// <summary>
    /// The three room blocks share one gate: counter at or below zero and no object tagged "zoom
    /// bg" in the scene. The room is told apart by which root object exists, checked as Room1Items,
    /// then BasementItems, then Elevator. Within a room the else-if chain is ordered, so the first
    /// object still found wins. For example, with both "wrench" and "stool" in the scene, only the
    /// wrench is hinted.
    /// </summary>
    private void OnMouseDown()
    {
        if (counter <= 0 && !GameObject.FindWithTag("zoom bg") && GameObject.Find("Room1Items"))
        {
            //Wrench
            if (GameObject.Find("wrench"))
            {
                // Pick-up hints share one pattern: name the target, lock its collider and the hint
                // collider, play the sound, hide the particle, reset the cooldown, stop hintAnim,
                // then show the animator and let waitmuna highlight and unlock the target.
                newString = "wrench";

                hintCollider.enabled = false;
                // Locking the target's collider keeps it from being clicked while the hint plays;
                // waitmuna re-enables it 5 seconds later.
                GameObject.Find(newString).GetComponent<BoxCollider2D>().enabled = false;

                hintAudio.Play();
                _particle.SetActive(false);
                // After this reset, Update only counts down on the following frames, so hintAnim,
                // _particle and hintCollider stay off until counter passes zero again.
                counter = _time;
                
                hintAnim.enabled = false;

                _animator.gameObject.SetActive(true);
                _animator.Play("wrench");
                StartCoroutine(waitmuna());
            }
            
            //stool
            else if (GameObject.Find("stool"))
            {
                // Same pattern as the wrench step; it is reached only once no object named wrench
                // is found.
                newString = "stool";
                
                GameObject.Find(newString).GetComponent<BoxCollider2D>().enabled = false;
                hintCollider.enabled = false;

                hintAudio.Play();
                _particle.SetActive(false);
                counter = _time;
                
                hintAnim.enabled = false;
                
                _animator.gameObject.SetActive(true);
                _animator.Play("stool");
                StartCoroutine(waitmuna());
            }

            //nails
            else if (GameObject.Find("nails"))
            {
                // Reached only when neither wrench nor stool is found, so the three pick-ups are
                // hinted in a fixed order.
                newString = "nails";
                
                GameObject.Find(newString).GetComponent<BoxCollider2D>().enabled = false;
                hintCollider.enabled = false;

                hintAudio.Play();
                _particle.SetActive(false);
                counter = _time;
                
                hintAnim.enabled = false;
                
                _animator.gameObject.SetActive(true);
                _animator.Play("nails");
                StartCoroutine(waitmuna());
            }
            
            
            //cell_room_pipe patak
            else if (GameObject.Find("cell_room_pipe"))
            {
                hintAudio.Play();
                
                // Use-item-on-object hints highlight both an inventory slot and the scene object.
                // The slot holding the wrench is found and locked as well, and invAndObject
                // highlights the slot after 1 second, the pipe after 2, and restores both after 5.
                newString = "cell_room_pipe";
                
                hintAnim.enabled = false;
                counter = _time;
                _particle.SetActive(false);
                
                GameObject.Find(newString).GetComponent<BoxCollider2D>().enabled = false;
                hintCollider.enabled = false;
                
                // A slot matches by its sprite name or, while it is selected, by its tag. Slots
                // are checked 1 to 5, and only the first match is locked and stored.
                if (slot1.sprite.name == "inventory_wrench" || slot1.tag == "inventory_wrench_selected")
                {
                    slotOK = slot1;
                    slotOK.GetComponent<BoxCollider2D>().enabled = false;
                }

                else if(slot2.sprite.name == "inventory_wrench" || slot2.tag == "inventory_wrench_selected")
                {
                    slotOK = slot2;
                    slotOK.GetComponent<BoxCollider2D>().enabled = false;
                }
                
                else if(slot3.sprite.name == "inventory_wrench" || slot3.tag == "inventory_wrench_selected")
                {
                    slotOK = slot3;
                    slotOK.GetComponent<BoxCollider2D>().enabled = false;
                }
                
                else if(slot4.sprite.name == "inventory_wrench" || slot4.tag == "inventory_wrench_selected")
                {
                    slotOK = slot4;
                    slotOK.GetComponent<BoxCollider2D>().enabled = false;
                }
                
                else if(slot5.sprite.name == "inventory_wrench" || slot5.tag == "inventory_wrench_selected")
                {
                    slotOK = slot5;
                    slotOK.GetComponent<BoxCollider2D>().enabled = false;
                }

                _animator.gameObject.SetActive(true);
                // The state name played here differs from newString; the animation shown and the
                // object highlighted are chosen separately.
                _animator.Play("WrenchtoPipe");
                StartCoroutine(invAndObject());
            }
            
            //cell_room_pipe wala na patak
            else if (GameObject.Find("cell_room_pipe_detached"))
            {
                // Pick-up pattern again, applied to the detached pipe once the original pipe
                // object is no longer found.
                newString = "cell_room_pipe_detached";
                GameObject.Find(newString).GetComponent<BoxCollider2D>().enabled = false;
                hintCollider.enabled = false;

                hintAudio.Play();
                _particle.SetActive(false);
                counter = _time;
                
                hintAnim.enabled = false;
                
                _animator.gameObject.SetActive(true);
                
                _animator.Play("cell_room_pipe_detached");
                StartCoroutine(waitmuna());
            }
            
            //lava door KEY
            else if (GameObject.Find("cell_lavatory_door_closed"))
            {
                hintAudio.Play();
                
                // Same shape as the pipe step, but the slot searched for is the one holding the
                // lava door key, matched by sprite name or selected tag.
                newString = "cell_lavatory_door_closed";
                
                hintAnim.enabled = false;
                counter = _time;
                _particle.SetActive(false);
                
                GameObject.Find(newString).GetComponent<BoxCollider2D>().enabled = false;
                hintCollider.enabled = false;
                
                if (slot1.sprite.name == "lava_door_key" || slot1.tag == "lava_door_key_selected")
                {
                    slotOK = slot1;
                    slotOK.GetComponent<BoxCollider2D>().enabled = false;
                }

                else if(slot2.sprite.name == "lava_door_key" || slot2.tag == "lava_door_key_selected")
                {
                    slotOK = slot2;
                    slotOK.GetComponent<BoxCollider2D>().enabled = false;
                }
                
                else if(slot3.sprite.name == "lava_door_key" || slot3.tag == "lava_door_key_selected")
                {
                    slotOK = slot3;
                    slotOK.GetComponent<BoxCollider2D>().enabled = false;
                }
                
                else if(slot4.sprite.name == "lava_door_key" || slot4.tag == "lava_door_key_selected")
                {
                    slotOK = slot4;
                    slotOK.GetComponent<BoxCollider2D>().enabled = false;
                }
                
                else if(slot5.sprite.name == "lava_door_key" || slot5.tag == "lava_door_key_selected")
                {
                    slotOK = slot5;
                    slotOK.GetComponent<BoxCollider2D>().enabled = false;
                }

                _animator.gameObject.SetActive(true);
                // invAndObject highlights the key slot and then the closed door, and later unlocks
                // both, finding the door again through newString.
                _animator.Play("lavatory_door_key");
                StartCoroutine(invAndObject());
            }
            
            //hammer
            else if(GameObject.Find("hammer"))
            {
                // Pick-up pattern for the hammer, reached after the earlier room steps are no
                // longer found.
                newString = "hammer";
                GameObject.Find(newString).GetComponent<BoxCollider2D>().enabled = false;
                hintCollider.enabled = false;

                hintAudio.Play();
                _particle.SetActive(false);
                counter = _time;
                
                hintAnim.enabled = false;
                
                _animator.gameObject.SetActive(true);
                _animator.Play("hammer");
                StartCoroutine(waitmuna());
            }

            //HSN
            else if(GameObject.Find("hsnCheck") && GameObject.Find("cell_room_lavatory_door_opened") && !GameObject.Find("hammer"))
            {
                // Counts how many of hammer, stool and nails are in the inventory. It starts from
                // zero on every click because the basement combine checks reuse the same field.
                countHNS = 0;
                hintCollider.enabled = false;
                Debug.Log("check is true ");
                hintAudio.Play();
                hintAnim.enabled = false;
                // The cooldown, sound and hiding happen even when fewer than three items are
                // found. In that case no animation or coroutine starts, and the hint simply comes
                // back after the cooldown.
                counter = _time;
                 _particle.SetActive(false);
                

                // Each of the three searches below adds at most one to countHNS, because each
                // stops at its first matching slot, so the total is 0 to 3. The hammer is matched
                // by sprite name in both its plain and selected forms, while stool and nails also
                // accept a selected tag.
                if (slot1.sprite.name == "hammer_inv" || slot1.sprite.name == "hammer_inv_selected")
                {
                    countHNS++;
                    hammer = slot1;
                }

                else if(slot2.sprite.name == "hammer_inv" || slot2.sprite.name == "hammer_inv_selected")
                {
                    countHNS++;
                    hammer = slot2;
                }

                else if(slot3.sprite.name == "hammer_inv" || slot3.sprite.name == "hammer_inv_selected")
                {
                    countHNS++;
                    hammer = slot3;
                }

                else if(slot4.sprite.name == "hammer_inv" || slot4.sprite.name == "hammer_inv_selected")
                {
                    countHNS++; 
                    hammer = slot4;
                }

                else if(slot5.sprite.name == "hammer_inv" || slot5.sprite.name == "hammer_inv_selected")
                {
                    countHNS++;
                    hammer = slot5;
                }

                // The stool search runs independently of the hammer search, so the same slot is
                // never counted twice only because the sprite and tag names differ per item.
                if (slot1.sprite.name == "inventory_stool" || slot1.tag == "stool_selected")
                {
                    countHNS++;
                    stool = slot1;
                }

                else if(slot2.sprite.name == "inventory_stool" || slot2.tag == "stool_selected")
                {
                    countHNS++;
                    stool = slot2;
                }

                else if(slot3.sprite.name == "inventory_stool" || slot3.tag == "stool_selected")
                {
                    countHNS++;
                    stool = slot3;
                }

                else if(slot4.sprite.name == "inventory_stool" || slot4.tag == "stool_selected")
                {
                    countHNS++;
                    stool = slot4;
                }

                else if(slot5.sprite.name == "inventory_stool" || slot5.tag == "stool_selected")
                {
                    countHNS++;
                    stool = slot5;
                }

                // Nails search, the third and last contribution to countHNS.
                if (slot1.sprite.name == "inventory_nails" || slot1.tag == "nails_selected")
                {
                    countHNS++;
                    nails = slot1;
                }

                else if(slot2.sprite.name == "inventory_nails" || slot2.tag == "nails_selected")
                {
                    countHNS++;
                    nails = slot2;
                }

                else if(slot3.sprite.name == "inventory_nails" || slot3.tag == "nails_selected")
                {
                    countHNS++;
                    nails = slot3;
                }

                else if(slot4.sprite.name == "inventory_nails" ||slot4.tag == "nails_selected")
                {
                    countHNS++;
                    nails = slot4;
                }
    
                else if(slot5.sprite.name == "inventory_nails" || slot5.tag == "nails_selected")
                {
                    countHNS++;
                    nails = slot5;
                }
                                                                                                                                                                
                Debug.Log("hns " + countHNS);
                
                // Example: hammer in slot2, stool in slot1 and nails in slot4 give countHNS 3.
                // Those three slots and the combine icon are then locked until HSN unlocks them
                // after 5 seconds.
                if (countHNS == 3)
                {
                    hammer.gameObject.GetComponent<BoxCollider2D>().enabled = false;
                    stool.gameObject.GetComponent<BoxCollider2D>().enabled = false;
                    nails.gameObject.GetComponent<BoxCollider2D>().enabled = false;
                    // The combine icon is locked too, so the items cannot be combined while the
                    // hint plays.
                    GameObject.Find("ui_combine_icon").GetComponent<BoxCollider2D>().enabled = false;
                    _animator.gameObject.SetActive(true);
                    _animator.Play("hammerStoolNails");
                    StartCoroutine(HSN());
                }
            }
            
            //STOOL FIXED
            
            else if(GameObject.Find("stool_fixed_invi"))
            {
                newString = "stool_fixed_invi";

                // An object tagged stool_fixed_selected is used first. Otherwise the first slot
                // whose sprite is inventory_stool_fixed is used, checked slot1 to slot5.
                if (GameObject.FindWithTag("stool_fixed_selected"))
                {
                    stoolfromInventory = GameObject.FindWithTag("stool_fixed_selected").GetComponent<Image>();
                }
                else if (slot1.sprite.name == "inventory_stool_fixed")
                {
                    stoolfromInventory = slot1;
                }
                
                else if (slot2.sprite.name == "inventory_stool_fixed")
                {
                    stoolfromInventory = slot2;
                }
                
                else if (slot3.sprite.name == "inventory_stool_fixed")
                {
                    stoolfromInventory = slot3;
                }
                
                else if (slot4.sprite.name == "inventory_stool_fixed")
                {
                    stoolfromInventory = slot4;
                }
                
                else if (slot5.sprite.name == "inventory_stool_fixed")
                {
                    stoolfromInventory = slot5;
                }
                

                // Only the scene target's collider is locked here; the stool image itself is only
                // recoloured by stoolfixed.
                GameObject.Find(newString).GetComponent<BoxCollider2D>().enabled = false;
                hintCollider.enabled = false;

                hintAudio.Play();
                _particle.SetActive(false);
                counter = _time;
                
                hintAnim.enabled = false;
                
                _animator.gameObject.SetActive(true);
                _animator.Play("stool_fixed_invi");
                // stoolfixed highlights the stool image after 1 second and the target after 2,
                // then unlocks and restores after 5.
                StartCoroutine(stoolfixed());
            }
            
            //door control key
            else if (GameObject.Find("door_control_key"))
            {
                // Pick-up pattern for the door control key while it is still in the scene.
                newString = "door_control_key";

                GameObject.Find(newString).GetComponent<BoxCollider2D>().enabled = false;
                hintCollider.enabled = false;

                hintAudio.Play();
                _particle.SetActive(false);
                counter = _time;
                
                hintAnim.enabled = false;
                
                _animator.gameObject.SetActive(true);
                _animator.Play("door_control_key");
                StartCoroutine(waitmuna());
            }

            //inventory to door control door needs dummy object
            else if (!GameObject.Find("door_control_key") && !GameObject.Find("control_door_final"))
            {
                // Reached only when neither door_control_key nor control_door_final exists. If
                // neither closed-door object exists either, nothing happens and the cooldown is
                // not reset.
                if (GameObject.Find("cell_room_door_control_door_closed") || GameObject.Find("cell_room_door_control_door_closed_dummy"))
                {
                    // The dummy takes priority over the closed door when both are present, so
                    // newString names the dummy in that case.
                    if (GameObject.Find("cell_room_door_control_door_closed_dummy"))
                    {
                        newString = "cell_room_door_control_door_closed_dummy";
                    }

                    else if (GameObject.Find("cell_room_door_control_door_closed"))
                    {
                        newString = "cell_room_door_control_door_closed";
                    }

                    GameObject.Find(newString).GetComponent<BoxCollider2D>().enabled = false;
                    hintCollider.enabled = false;
                    
                    hintAudio.Play();
                    _particle.SetActive(false);
                    counter = _time;
                    
                    hintAnim.enabled = false;
                
                    _animator.gameObject.SetActive(true);
                
                    // Looks for the door control key in slots 1 to 5 by sprite name or selected
                    // tag; the first match is stored for inventoryToObject.
                    if (slot1.sprite.name == "inventory_door_control_key" || slot1.tag == "inventory_door_control_key_selected")
                    {
                        doorKeyInventory = slot1;
                    }

                    else if(slot2.sprite.name == "inventory_door_control_key" || slot2.tag == "inventory_door_control_key_selected")
                    {
                        doorKeyInventory = slot2;
                    }
                
                    else if(slot3.sprite.name == "inventory_door_control_key" || slot3.tag == "inventory_door_control_key_selected")
                    {
                        doorKeyInventory = slot3;
                    }
                
                    else if(slot4.sprite.name == "inventory_door_control_key" || slot4.tag == "inventory_door_control_key_selected")
                    {
                        doorKeyInventory = slot4;
                    }
                
                    else if(slot5.sprite.name == "inventory_door_control_key" || slot5.tag == "inventory_door_control_key_selected")
                    {
                        doorKeyInventory = slot5;
                    }
                    
                    // The same state plays whichever of the two door objects was chosen in
                    // newString.
                    _animator.Play("cell_room_door_control_door_closed_dummy");
                    // If no slot holds the door control key, only the door is highlighted.
                    if (doorKeyInventory != null)
                        doorKeyInventory.GetComponent<BoxCollider2D>().enabled = false;
                    StartCoroutine(inventoryToObject());
                }
                            
                            
            }
            
            //control_door_final
            else if (GameObject.Find("control_door_final"))
            {
                // Reached only when door_control_key is gone and control_door_final exists,
                // because the check just above fails whenever control_door_final is present.
                newString = "control_door_final";

                GameObject.Find(newString).GetComponent<BoxCollider2D>().enabled = false;
                hintCollider.enabled = false;

                hintAudio.Play();
                _particle.SetActive(false);
                counter = _time;
                
                hintAnim.enabled = false;
                
                _animator.gameObject.SetActive(true);
                _animator.Play("control_door_final");
                StartCoroutine(waitmuna());

            }
        }
        
        //BASEMENT ROOM
        else if (counter <= 0 && !GameObject.FindWithTag("zoom bg") && GameObject.Find("BasementItems"))
        {
            //pipes
            if (GameObject.Find("pipes"))
            {
                // The basement steps follow the same pick-up pattern as the first room. Here the
                // cooldown is reset first, which makes no difference since nothing between this
                // line and the end of the branch reads counter.
                counter = _time;
                
                newString = "pipes";
                hintCollider.enabled = false;
                GameObject.Find(newString).GetComponent<BoxCollider2D>().enabled = false;
                
                hintAudio.Play();
                _particle.SetActive(false);
                hintAnim.enabled = false;
                
                _animator.gameObject.SetActive(true);
                _animator.Play("pipes");
                StartCoroutine(waitmuna());

            }
            
            //hose
            else if (GameObject.Find("hose"))
            {
                // Hose pick-up, reached once no object named pipes is found.
                newString = "hose";

                hintCollider.enabled = false;
                GameObject.Find(newString).GetComponent<BoxCollider2D>().enabled = false;

                hintAudio.Play();
                _particle.SetActive(false);
                counter = _time;
                
                hintAnim.enabled = false;
                
                _animator.gameObject.SetActive(true);
                _animator.Play("hose");
                StartCoroutine(waitmuna());

            }

            //circuit breaker
            else if (GameObject.Find("circuit_breaker"))
            {
                // Circuit breaker pick-up, after pipes and hose are gone.
                newString = "circuit_breaker";
                
                hintCollider.enabled = false;
                GameObject.Find(newString).GetComponent<BoxCollider2D>().enabled = false;

                hintAudio.Play();
                _particle.SetActive(false);
                counter = _time;
                
                hintAnim.enabled = false;
                
                _animator.gameObject.SetActive(true);
                _animator.Play("circuit_breaker");
                StartCoroutine(waitmuna());

            }
            
            //drawer closed
            else if (GameObject.Find("drawer_closed"))
            {
                // Closed-drawer hint, after the three basement pick-ups above are gone.
                newString = "drawer_closed";
                
                hintCollider.enabled = false;
                GameObject.Find(newString).GetComponent<BoxCollider2D>().enabled = false;

                hintAudio.Play();
                _particle.SetActive(false);
                counter = _time;
                
                hintAnim.enabled = false;
                
                _animator.gameObject.SetActive(true);
                _animator.Play("drawer_closed");
                StartCoroutine(waitmuna());

            }
            
            //to open drawer
            else if(GameObject.FindWithTag("DrawerNotEmpty"))
            {
                // This branch is chosen by the DrawerNotEmpty tag, but the object whose collider
                // is locked and which waitmuna highlights is the one named drawer_open. The code
                // expects both to be present together.
                newString = "drawer_open";
                
                hintCollider.enabled = false;
                GameObject.Find(newString).GetComponent<BoxCollider2D>().enabled = false;

                hintAudio.Play();
                _particle.SetActive(false);
                counter = _time;
                
                hintAnim.enabled = false;
                
                _animator.gameObject.SetActive(true);
                _animator.Play("drawer_open");
                StartCoroutine(waitmuna());
            }
            
            //TAPE WITH KNIFE
            else if (!GameObject.Find("tape") && !GameObject.Find("knife") && GameObject.Find("breaker_open_incomplete"))
            {
                // Reached when both tape and knife are no longer found and the incomplete breaker
                // exists. The slot holding the circuit breaker item is highlighted together with
                // the breaker.
                hintAudio.Play();
                
                newString = "breaker_open_incomplete";
                
                hintAnim.enabled = false;
                counter = _time;
                _particle.SetActive(false);
                
                GameObject.Find(newString).GetComponent<BoxCollider2D>().enabled = false;
                hintCollider.enabled = false;
                
                // First slot holding the circuit breaker, by sprite name or selected tag, becomes
                // slotOK and is locked.
                if (slot1.sprite.name == "inventory_circuit_breaker" || slot1.tag == "inventory_circuit_breaker_selected")
                {
                    slotOK = slot1;
                    slotOK.GetComponent<BoxCollider2D>().enabled = false;
                }

                else if(slot2.sprite.name == "inventory_circuit_breaker" || slot2.tag == "inventory_circuit_breaker_selected")
                {
                    slotOK = slot2;
                    slotOK.GetComponent<BoxCollider2D>().enabled = false;
                }
                
                else if(slot3.sprite.name == "inventory_circuit_breaker" || slot3.tag == "inventory_circuit_breaker_selected")
                {
                    slotOK = slot3;
                    slotOK.GetComponent<BoxCollider2D>().enabled = false;
                }
                
                else if(slot4.sprite.name == "inventory_circuit_breaker" || slot4.tag == "inventory_circuit_breaker_selected")
                {
                    slotOK = slot4;
                    slotOK.GetComponent<BoxCollider2D>().enabled = false;
                }
                
                else if(slot5.sprite.name == "inventory_circuit_breaker" || slot5.tag == "inventory_circuit_breaker_selected")
                {
                    slotOK = slot5;
                    slotOK.GetComponent<BoxCollider2D>().enabled = false;
                }

                _animator.gameObject.SetActive(true);
                _animator.Play("circuit");
                StartCoroutine(invAndObject());
            }
            
            //tape and pipes
            else if (GameObject.Find("pipesTape"))
            {
                Debug.Log("pasok");
                // countHNS is reused here as a two-item counter, so it is cleared before the tape
                // and pipes searches.
                countHNS = 0;

                hintAudio.Play();
                hintAnim.enabled = false;
                counter = _time;
                 _particle.SetActive(false);
                 hintCollider.enabled = false;

                 // Tape search; both plain and selected sprite names count, and only the first
                 // matching slot adds to countHNS.
                 if (slot1.sprite.name == "inventory_masking_tape_selected" || slot1.sprite.name == "inventory_masking_tape")
                 {
                     countHNS++;
                     image2 = slot1;
                 }

                 else if(slot2.sprite.name == "inventory_masking_tape_selected" || slot2.sprite.name == "inventory_masking_tape")
                 {
                     countHNS++;
                     image2 = slot2;
                 }

                 else if(slot3.sprite.name == "inventory_masking_tape_selected" || slot3.sprite.name == "inventory_masking_tape")
                 {
                     countHNS++;
                     image2 = slot3;
                 }

                 else if(slot4.sprite.name == "inventory_masking_tape_selected" || slot4.sprite.name == "inventory_masking_tape")
                 {
                     countHNS++;
                     image2 = slot4;
                 }

                 else if(slot5.sprite.name == "inventory_masking_tape_selected" || slot5.sprite.name == "inventory_masking_tape")
                 {
                     countHNS++;
                     image2 = slot5;
                 }

                 // Pipes search; together with the tape search the total can reach at most 2.
                 if (slot1.sprite.name == "inventory_pipes" || slot1.sprite.name == "inventory_pipes_selected")
                 {
                     countHNS++;
                     image1 = slot1;
                     Debug.Log(slot1.sprite.name);
                 }

                 else if(slot2.sprite.name == "inventory_pipes" || slot2.sprite.name == "inventory_pipes_selected")
                 {
                     countHNS++;
                     image1 = slot2;
                     Debug.Log(slot2.sprite.name);
                 }

                 else if(slot3.sprite.name == "inventory_pipes" || slot3.sprite.name == "inventory_pipes_selected")
                 {
                     countHNS++;
                     image1 = slot3;
                     Debug.Log(slot3.sprite.name);
                 }

                 else if(slot4.sprite.name == "inventory_pipes" || slot4.sprite.name == "inventory_pipes_selected")
                 {
                     countHNS++;
                     image1 = slot4;
                     Debug.Log(slot4.sprite.name);
                 }

                 else if(slot5.sprite.name == "inventory_pipes" || slot5.sprite.name == "inventory_pipes_selected")
                 {
                     countHNS++;
                     image1 = slot5;
                     Debug.Log(slot5.sprite.name);
                 }
                 
                 Debug.Log(image1);
                 Debug.Log(image2);

                 // Both items must be present. For example, tape in slot3 and pipes in slot1 give
                 // countHNS 2, image1 = slot1 and image2 = slot3. With only one of them, only the
                 // cooldown runs.
                 if (countHNS == 2)
                 {
                     image1.gameObject.GetComponent<BoxCollider2D>().enabled = false;
                     image2.gameObject.GetComponent<BoxCollider2D>().enabled = false;
                     GameObject.Find("ui_combine_icon").GetComponent<BoxCollider2D>().enabled = false;
                     _animator.gameObject.SetActive(true);
                     // The combine hint does not use newString; pipestape works only on image1,
                     // image2 and combineSprite.
                     _animator.Play("pipestape");
                     StartCoroutine(pipestape());
                 }
            }
            
            //knife and hose
            else if (!GameObject.Find("pipesTape") && GameObject.Find("hoseCutter"))
            {
                Debug.Log("pasok");
                hintCollider.enabled = false;
                // Same two-item count as the tape and pipes check, this time for the utility knife
                // and the hose.
                countHNS = 0;

                hintAudio.Play();
                hintAnim.enabled = false;
                counter = _time;
                 _particle.SetActive(false);
                 

                 // Knife search; its slot goes to image1.
                 if (slot1.sprite.name == "inventory_utility_knife" || slot1.sprite.name == "inventory_utility_knife_selected")
                 {
                     countHNS++;
                     image1 = slot1;
                     Debug.Log(slot1.sprite.name);

                 }

                 else if(slot2.sprite.name == "inventory_utility_knife" || slot2.sprite.name == "inventory_utility_knife_selected")
                 {
                     countHNS++;
                     image1 = slot2;
                     Debug.Log(slot2.sprite.name);

                 }

                 else if(slot3.sprite.name == "inventory_utility_knife" || slot3.sprite.name == "inventory_utility_knife_selected")
                 {
                     countHNS++;
                     image1 = slot3;
                     Debug.Log(slot3.sprite.name);

                 }

                 else if(slot4.sprite.name == "inventory_utility_knife" || slot4.sprite.name == "inventory_utility_knife_selected")
                 {
                     countHNS++;
                     image1 = slot4;
                     Debug.Log(slot4.sprite.name);

                 }

                 else if(slot5.sprite.name == "inventory_utility_knife" || slot5.sprite.name == "inventory_utility_knife_selected")
                 {
                     countHNS++;
                     image1 = slot5;
                     Debug.Log(slot5.sprite.name);

                 }

                 // Hose search; its slot goes to image2.
                 if (slot1.sprite.name == "inventory_hose" || slot1.sprite.name == "inventory_hose_selected")
                 {
                     countHNS++;
                     image2 = slot1;
                     Debug.Log(slot1.sprite.name);

                 }

                 else if(slot2.sprite.name == "inventory_hose" || slot2.sprite.name == "inventory_hose_selected")
                 {
                     countHNS++;
                     image2 = slot2;
                     Debug.Log(slot2.sprite.name);

                 }

                 else if(slot3.sprite.name == "inventory_hose" || slot3.sprite.name == "inventory_hose_selected")
                 {
                     countHNS++;
                     image2 = slot3;
                     Debug.Log(slot3.sprite.name);

                 }

                 else if(slot4.sprite.name == "inventory_hose" || slot4.sprite.name == "inventory_hose_selected")
                 {
                     countHNS++;
                     image2 = slot4;
                     Debug.Log(slot4.sprite.name);

                 }

                 else if(slot5.sprite.name == "inventory_hose" || slot5.sprite.name == "inventory_hose_selected")
                 {
                     countHNS++;
                     image2 = slot5;
                     Debug.Log(slot5.sprite.name);
                 }
                 

                 if (countHNS == 2)
                 {
                     image2.gameObject.GetComponent<BoxCollider2D>().enabled = false;
                     image1.gameObject.GetComponent<BoxCollider2D>().enabled = false;
                     GameObject.Find("ui_combine_icon").GetComponent<BoxCollider2D>().enabled = false;
                     _animator.gameObject.SetActive(true);
                     // The knife and hose hint plays the same pipestape state and coroutine as the
                     // tape and pipes hint.
                     _animator.Play("pipestape");
                     StartCoroutine(pipestape());
                 }
            }
            
            //fist petrol pole patak
            else if (GameObject.Find("petrolPole"))
            {
                hintAudio.Play();

                // The real petrol object is preferred; petrol_dummy becomes the target once petrol
                // is no longer found.
                if (GameObject.Find("petrol"))
                {
                    newString = "petrol";
                }

                else
                {
                    newString = "petrol_dummy";
                }
                hintAnim.enabled = false;
                counter = _time;
                _particle.SetActive(false);
                
                GameObject.Find(newString).GetComponent<BoxCollider2D>().enabled = false;
                hintCollider.enabled = false;
                
                // First slot holding the pole, by sprite name or selected tag, becomes slotOK;
                // invAndObject later highlights and unlocks it along with the petrol target.
                if (slot1.sprite.name == "inventory_pole" || slot1.tag == "inventory_pole_selected")
                {
                    slotOK = slot1;
                    slotOK.GetComponent<BoxCollider2D>().enabled = false;
                }

                else if(slot2.sprite.name == "inventory_pole" || slot2.tag == "inventory_pole_selected")
                {
                    slotOK = slot2;
                    slotOK.GetComponent<BoxCollider2D>().enabled = false;
                }
                
                else if(slot3.sprite.name == "inventory_pole" || slot3.tag == "inventory_pole_selected")
                {
                    slotOK = slot3;
                    slotOK.GetComponent<BoxCollider2D>().enabled = false;
                }
                
                else if(slot4.sprite.name == "inventory_pole" || slot4.tag == "inventory_pole_selected")
                {
                    slotOK = slot4;
                    slotOK.GetComponent<BoxCollider2D>().enabled = false;
                }
                
                else if(slot5.sprite.name == "inventory_pole" || slot5.tag == "inventory_pole_selected")
                {
                    slotOK = slot5;
                    slotOK.GetComponent<BoxCollider2D>().enabled = false;
                }

                _animator.gameObject.SetActive(true);
                _animator.Play("petrol");
                StartCoroutine(invAndObject());
            }
            
            //petrol on the floor
            else if (GameObject.Find("petrol_on_the_floor"))
            {
                // Pick-up pattern for the petrol on the floor.
                counter = _time;
                newString = "petrol_on_the_floor";
                hintCollider.enabled = false;
                GameObject.Find(newString).GetComponent<BoxCollider2D>().enabled = false;

                hintAudio.Play();
                _particle.SetActive(false);
                hintAnim.enabled = false;
                
                _animator.gameObject.SetActive(true);
                _animator.Play("petrol_on_the_floor");
                StartCoroutine(waitmuna());

            }

            else if (GameObject.Find("generator").tag == "generator" && !GameObject.Find("petrol_on_the_floor"))
            {
                // Chosen when the generator object carries the generator tag and no petrol is on
                // the floor. The generator's PolygonCollider2D is locked instead of a
                // BoxCollider2D, while the sprite the generator coroutine highlights is the
                // separate object named GenGasSelection.
                hintAudio.Play();
                
                newString = "GenGasSelection";
                
                hintAnim.enabled = false;
                counter = _time;
                _particle.SetActive(false);
                
                GameObject.Find("generator").GetComponent<PolygonCollider2D>().enabled = false;
                hintCollider.enabled = false;
                
                // First slot holding the petrol item becomes slotOK; generator highlights it and
                // unlocks it at the end.
                if (slot1.sprite.name == "inventory_petrol" || slot1.tag == "inventory_petrol_selected")
                {
                    slotOK = slot1;
                    slotOK.GetComponent<BoxCollider2D>().enabled = false;
                }

                else if(slot2.sprite.name == "inventory_petrol" || slot2.tag == "inventory_petrol_selected")
                {
                    slotOK = slot2;
                    slotOK.GetComponent<BoxCollider2D>().enabled = false;
                }
                
                else if(slot3.sprite.name == "inventory_petrol" || slot3.tag == "inventory_petrol_selected")
                {
                    slotOK = slot3;
                    slotOK.GetComponent<BoxCollider2D>().enabled = false;
                }
                
                else if(slot4.sprite.name == "inventory_petrol" || slot4.tag == "inventory_petrol_selected")
                {
                    slotOK = slot4;
                    slotOK.GetComponent<BoxCollider2D>().enabled = false;
                }
                
                else if(slot5.sprite.name == "inventory_petrol" || slot5.tag == "inventory_petrol_selected")
                {
                    slotOK = slot5;
                    slotOK.GetComponent<BoxCollider2D>().enabled = false;
                }

                _animator.gameObject.SetActive(true);
                _animator.Play("GenGasSelection");
                StartCoroutine(generator());
            }

            else if (GameObject.Find("generator_hose"))
            {
                // The highlight goes on generator_hose, but the collider locked here and unlocked
                // by generatorBrokenHose belongs to generator_broken_hose.
                hintAudio.Play();
                
                newString = "generator_hose";
                
                hintAnim.enabled = false;
                counter = _time;
                _particle.SetActive(false);
                
                GameObject.Find("generator_broken_hose").GetComponent<BoxCollider2D>().enabled = false;
                hintCollider.enabled = false;
                
                // First slot holding the trimmed hose becomes slotOK and is locked until
                // generatorBrokenHose finishes.
                if (slot1.sprite.name == "inventory_hose_trimmed" || slot1.tag == "inventory_hose_trimmed_selected")
                {
                    slotOK = slot1;
                    slotOK.GetComponent<BoxCollider2D>().enabled = false;
                }

                else if(slot2.sprite.name == "inventory_hose_trimmed" || slot2.tag == "inventory_hose_trimmed_selected")
                {
                    slotOK = slot2;
                    slotOK.GetComponent<BoxCollider2D>().enabled = false;
                }
                
                else if(slot3.sprite.name == "inventory_hose_trimmed" || slot3.tag == "inventory_hose_trimmed_selected")
                {
                    slotOK = slot3;
                    slotOK.GetComponent<BoxCollider2D>().enabled = false;
                }
                
                else if(slot4.sprite.name == "inventory_hose_trimmed" || slot4.tag == "inventory_hose_trimmed_selected")
                {
                    slotOK = slot4;
                    slotOK.GetComponent<BoxCollider2D>().enabled = false;
                }
                
                else if(slot5.sprite.name == "inventory_hose_trimmed" || slot5.tag == "inventory_hose_trimmed_selected")
                {
                    slotOK = slot5;
                    slotOK.GetComponent<BoxCollider2D>().enabled = false;
                }

                _animator.gameObject.SetActive(true);
                _animator.Play("generator_hose");
                StartCoroutine(generatorBrokenHose());
            }
        }
        
        //elevator
        else if (counter <= 0 && !GameObject.FindWithTag("zoom bg") && GameObject.Find("Elevator"))
        {

        }
    }

    /// <summary>
    /// Subtracts frame time from counter while it is zero or above and shows the value. Once it
    /// goes negative, the else branch re-enables the hint every frame until a click resets counter.
    /// For example, counter 0.01 with a 0.016-second frame becomes -0.006; from the next frame the
    /// hint is live.
    /// </summary>
    void Update()
    {
        if (counter >= 0)
        {
            
            counter -= Time.deltaTime;
            countdown.text = counter.ToString("f1");
        }

        else
        {
            // These three are set on every frame while counter is negative, not only once; a click
            // turns them off again.
            hintAnim.enabled = true;
            _particle.SetActive(true);
            hintCollider.enabled = true;
            
        }
    }
    
    /// <summary>
    /// Highlights a single scene target after 2 seconds, then after 3 more unlocks it, hides the
    /// animator and restores its material. The swap ends with oldMat unchanged and newMat reloaded.
    /// Example: newMat=H and oldMat=O become target=O, oldMat=O, newMat=glowBlue.
    /// </summary>
    IEnumerator waitmuna()
    {
        yield return new WaitForSeconds(2f);
        
        // The renderer is fetched once, 2 seconds after the click, and reused for the restore
        // step; the target must exist at this point.
        var targetRenderer = GameObject.Find(newString).GetComponent<SpriteRenderer>();
        targetRenderer.material = newMat;
        

        yield return new WaitForSeconds(3f);
        
        // Re-enables the collider locked in OnMouseDown, found again by name.
        GameObject.Find(newString).GetComponent<BoxCollider2D>().enabled = true;
       _animator.gameObject.SetActive(false);
       
       newMat = oldMat;

       // Restoring the material is skipped if the target was removed during the wait.
       // targetRenderer would still point at the destroyed renderer.
       if (GameObject.Find(newString))
       {
           targetRenderer.material = newMat;
       }
        
        oldMat = newMat;
        // Replaces the highlight material for all later hints with the asset loaded by this name.
        newMat = Resources.Load<Material>("glowBlue");
    }
    
    /// <summary>
    /// Highlights the trimmed-hose slot after 1 second and generator_hose after 2, then restores
    /// both after 5. Finally it unlocks the slot and generator_broken_hose, the collider the click
    /// locked.
    /// </summary>
    IEnumerator generatorBrokenHose()
    {
        yield return new WaitForSeconds(1f);
        
        
        slotOK.material = newMat;
        
        yield return new WaitForSeconds(1f);
        
        // The highlighted sprite is generator_hose, named by newString, while the collider handled
        // by this coroutine belongs to generator_broken_hose.
        var targetRenderer = GameObject.Find(newString).GetComponent<SpriteRenderer>();
        targetRenderer.material = newMat;

        yield return new WaitForSeconds(3f);
        
        _animator.gameObject.SetActive(false);
       
        newMat = oldMat;

        if (GameObject.Find(newString))
        {
            targetRenderer.material = newMat;
            slotOK.material = newMat;
        }
        
        oldMat = newMat;
        newMat = Resources.Load<Material>("glowBlue");
        
        // Sets the slot back to oldMat again after the swap, so the slot is restored even when the
        // guarded block above was skipped because the target was gone.
        slotOK.material = oldMat;
        
        slotOK.GetComponent<BoxCollider2D>().enabled = true;
        GameObject.Find("generator_broken_hose").GetComponent<BoxCollider2D>().enabled = true;
    }
    
    /// <summary>
    /// Same timing as generatorBrokenHose, but for the petrol slot and the GenGasSelection sprite.
    /// It ends by re-enabling the generator's PolygonCollider2D that the click disabled.
    /// </summary>
    IEnumerator generator()
    {
        yield return new WaitForSeconds(1f);
        
        
        slotOK.material = newMat;
        
        yield return new WaitForSeconds(1f);
        
        var targetRenderer = GameObject.Find(newString).GetComponent<SpriteRenderer>();
        targetRenderer.material = newMat;

        yield return new WaitForSeconds(3f);
        
        _animator.gameObject.SetActive(false);
       
        newMat = oldMat;

        if (GameObject.Find(newString))
        {
            targetRenderer.material = newMat;
            slotOK.material = newMat;
        }
        
        oldMat = newMat;
        newMat = Resources.Load<Material>("glowBlue");
        
        slotOK.material = oldMat;
        
        slotOK.GetComponent<BoxCollider2D>().enabled = true;
        // The generator is found again by name, so it must still exist 5 seconds after the click.
        GameObject.Find("generator").GetComponent<PolygonCollider2D>().enabled = true;
    }
    
    /// <summary>
    /// Slot-plus-object hint: highlights slotOK after 1 second and the target named by newString
    /// after 2. After 5 it restores both, reloads newMat, and unlocks the slot and the target.
    /// </summary>
    IEnumerator invAndObject()
    {
        yield return new WaitForSeconds(1f);
        
        slotOK.material = newMat;
        
        yield return new WaitForSeconds(1f);
        
        var targetRenderer = GameObject.Find(newString).GetComponent<SpriteRenderer>();
        targetRenderer.material = newMat;

        yield return new WaitForSeconds(3f);
        
        _animator.gameObject.SetActive(false);
       
        newMat = oldMat;

        if (GameObject.Find(newString))
        {
            targetRenderer.material = newMat;
            slotOK.material = newMat;
        }
        
        oldMat = newMat;
        newMat = Resources.Load<Material>("glowBlue");
        
        slotOK.material = oldMat;
        
        slotOK.GetComponent<BoxCollider2D>().enabled = true;
        // The target's collider is found again by name after the waits, so the target must still
        // exist at this point.
        GameObject.Find(newString).GetComponent<BoxCollider2D>().enabled = true;
    }
    
    /// <summary>
    /// Highlights the three inventory slots after 1 second and the combine sprite after 2. After 5
    /// it restores all four to oldMat and unlocks the slots and the combine icon. Unlike the
    /// single-target coroutines it leaves newMat and oldMat unchanged.
    /// </summary>
    IEnumerator HSN()
    {
        yield return new WaitForSeconds(1f);

        hammer.material = newMat;
        stool.material = newMat;
        nails.material = newMat;
        
        yield return new WaitForSeconds(1f);
        
        combineSprite.material = newMat;

        yield return new WaitForSeconds(3f);
        
        _animator.gameObject.SetActive(false);
       
        hammer.material = oldMat;
        stool.material = oldMat;
        nails.material = oldMat;

        combineSprite.material = oldMat;
        
        // These colliders were locked only when countHNS reached 3, which is the only case that
        // starts this coroutine.
        hammer.gameObject.GetComponent<BoxCollider2D>().enabled = true;
        stool.gameObject.GetComponent<BoxCollider2D>().enabled = true;
        nails.gameObject.GetComponent<BoxCollider2D>().enabled = true;
        GameObject.Find("ui_combine_icon").GetComponent<BoxCollider2D>().enabled = true;
    }
    
    /// <summary>
    /// Highlights the stool image chosen in OnMouseDown after 1 second and the stool_fixed_invi
    /// sprite after 2. After 5 it unlocks the target, restores both materials and reloads newMat.
    /// </summary>
    IEnumerator stoolfixed()
    {
        yield return new WaitForSeconds(1f);
        
        
        stoolfromInventory.material = newMat;
        
        yield return new WaitForSeconds(1f);
        
        var targetRenderer = GameObject.Find(newString).GetComponent<SpriteRenderer>();
        targetRenderer.material = newMat;

        yield return new WaitForSeconds(3f);
        
        GameObject.Find(newString).GetComponent<BoxCollider2D>().enabled = true;
       // The inventory image is restored without a guard, while the scene target is restored only
       // if it can still be found.
       stoolfromInventory.material = oldMat;
        
       _animator.gameObject.SetActive(false);
       
       newMat = oldMat;

       if (GameObject.Find(newString))
       {
           targetRenderer.material = newMat;
       }
        
        oldMat = newMat;
        newMat = Resources.Load<Material>("glowBlue");
    }
    
    /// <summary>
    /// Same timing as invAndObject, for the door control key and the closed door or its dummy. The
    /// door's collider is unlocked by name, and each access to doorKeyInventory sits behind its
    /// null check.
    /// </summary>
    IEnumerator inventoryToObject()
    {
        yield return new WaitForSeconds(1f);
        
        
        if (doorKeyInventory != null)
            doorKeyInventory.material = newMat;
        
        yield return new WaitForSeconds(1f);
        
        var targetRenderer = GameObject.Find(newString).GetComponent<SpriteRenderer>();
        targetRenderer.material = newMat;

        yield return new WaitForSeconds(3f);
        
        // The door named by newString must still exist here, because its collider is looked up
        // again after the waits.
        GameObject.Find(newString).GetComponent<BoxCollider2D>().enabled = true;
        if (doorKeyInventory != null)
            doorKeyInventory.GetComponent<BoxCollider2D>().enabled = true;
        
        _animator.gameObject.SetActive(false);
        if (doorKeyInventory != null)
            doorKeyInventory.material = oldMat;

        newMat = oldMat;

        if (GameObject.Find(newString))
        {
            targetRenderer.material = newMat;
        }
        
        oldMat = newMat;
        newMat = Resources.Load<Material>("glowBlue");
    }
    
    /// <summary>
    /// Used by both basement combine hints. It highlights image1 and image2 after 1 second and the
    /// combine sprite after 2, then after 5 restores them to oldMat and unlocks both slots and the
    /// combine icon.
    /// </summary>
    IEnumerator pipestape()
    {
        yield return new WaitForSeconds(1f);
        
        image1.material = newMat;
        image2.material = newMat;
        
        yield return new WaitForSeconds(1f);
        
        combineSprite.material = newMat;

        yield return new WaitForSeconds(3f);
        
        _animator.gameObject.SetActive(false);
       
        image1.material = oldMat;
        image2.material = oldMat;

        combineSprite.material = oldMat;
        
        image1.gameObject.GetComponent<BoxCollider2D>().enabled = true;
        image2.gameObject.GetComponent<BoxCollider2D>().enabled = true;
        // The combine icon was locked in the same click that started this coroutine, so unlocking
        // it here ends the hint.
        GameObject.Find("ui_combine_icon").GetComponent<BoxCollider2D>().enabled = true;
    }
}
