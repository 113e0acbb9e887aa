/*
 * Checks every frame whether the wire puzzle is solved. While the door is tagged locked and the
 * four wire sprites read black, blue, red, green, it unlocks the elevator once.
 */
using UnityEngine;

public class elevatorBGscript : MonoBehaviour {
    public SpriteRenderer one;
    public SpriteRenderer two;
    public SpriteRenderer three;
    public SpriteRenderer four;

    bool check = false;

    public Animator wholeDoor;
    public Animator lowerDoor;
    public GameObject elevatorDoor;
    public GameObject inviDoorBasement;
    public GameObject inviDoorstorage;
    public GameObject elevatorLedOn;

    public AudioSource puzzleSolvedAudio;

	// Update is called once per frame
	void Update () {

        // After this runs, the new tag and the check flag both keep it from running again. Turning
        // off the wire colliders stops the wires from taking further clicks.
        if (elevatorDoor.tag == "elevatorLocked" && !check && (one.sprite).name == "wire_black" && (two.sprite).name == "wire_blue" && (three.sprite).name == "wire_red" && (four.sprite).name == "wire_green")
        { 
            inviDoorBasement.SetActive(false);
                elevatorDoor.gameObject.tag = "elevatorUnLocked";

                one.GetComponent<BoxCollider2D>().enabled = false;
                two.GetComponent<BoxCollider2D>().enabled = false;
                three.GetComponent<BoxCollider2D>().enabled = false;
                four.GetComponent<BoxCollider2D>().enabled = false;
                check = true;
                elevatorLedOn.SetActive(true);
                puzzleSolvedAudio.Play();
                

            }
     
        
	}
}
