/*
 * Shows a context hint for the current puzzle room when the hint button is clicked, and enforces a
 * cooldown between hints. Each room has its own branch: the active room root object picks the
 * branch, and the first puzzle-state object found inside it picks a line from
 * languageChange.TextFile. Giving a hint resets counter to _time, turns off the button animation
 * and particle, plays a sound and shows the hint panel. Update counts counter down and shows it;
 * once it drops below zero it turns the animation and particle back on. Clicking while the
 * cooldown is still running shows the no-hint panel instead.
 */
using UnityEngine;
using UnityEngine.UI;

public class hintScriptTextOnly : MonoBehaviour {

	/// <summary>
	/// hint is the panel shown when a hint is given; nohint is the panel shown when the button is
	/// clicked during the cooldown.
	/// </summary>
	public GameObject hint;
	public GameObject nohint;
	/// <summary>
	/// newText receives the chosen hint line; countdown shows the remaining cooldown seconds to one
	/// decimal place.
	/// </summary>
	public Text newText;
    public Text countdown;
	/// <summary>
	/// hintAnim and _particle mark the button as ready: they are switched off when a hint is given
	/// and switched back on by Update once counter goes below zero.
	/// </summary>
	public Animator hintAnim;

	public GameObject _particle;


	public AudioSource hintAudio;
    public AudioSource noHintAudio;

    public Text nohintText;

    public Animator hintHourGlass;
 
    /// <summary>
    /// counter holds the remaining cooldown in seconds; because it starts at 30, the first hint is
    /// only available 30 seconds after this object starts updating. _time is the value counter is
    /// reset to after each hint.
    /// </summary>
    public float counter = 30;
    public float _time = 30;

	/// <summary>
	/// Each room branch needs the same four gates: the cooldown is finished, no object tagged "zoom
	/// bg" is active, that room's root object is active, and no object named "noHint" is active.
	/// GameObject.Find only returns active objects, so each test follows what is currently shown.
	/// </summary>
	public void OnMouseDown(){
		if (counter <= 0 && GameObject.FindWithTag ("zoom bg") == null && GameObject.Find("Room1Items") && GameObject.Find("noHint") == null) {
			// Inside a room the checks run from top to bottom and the first match wins, so objects
			// tested earlier in the puzzle take priority over later states.
			if (GameObject.Find ("wrench") != null || GameObject.Find ("stool") != null || GameObject.Find ("nails") != null) {
				hintAnim.enabled = false;
				_particle.SetActive (false);
				hintAudio.Play ();
				hint.SetActive (true);
				// The text file is split on '\n' on every hint, and the index is zero-based:
				// lines[150] is the 151st line. The file needs at least as many lines as the
				// highest index used, or an IndexOutOfRangeException is thrown. Setting counter
				// back to _time restarts the cooldown.
				string[] lines = languageChange.TextFile.text.Split (new char[] {'\n'});
				newText.text = lines [150];
				counter = _time;
			} else if (GameObject.Find ("cell_room_pipe")) {
				hintAnim.enabled = false;
				_particle.SetActive (false);
				hintAudio.Play ();
				hint.SetActive (true);
				string[] lines = languageChange.TextFile.text.Split (new char[] {'\n'});
				newText.text = lines [151];
			
				counter = _time;
			} else if (GameObject.Find ("cell_room_pipe_detached")) {
				hintAnim.enabled = false;
				_particle.SetActive (false);
				hintAudio.Play ();
				hint.SetActive (true);
				string[] lines = languageChange.TextFile.text.Split (new char[] {'\n'});
				newText.text = lines[150];
				counter = _time;
			} else if (GameObject.Find ("cell_lavatory_door_closed")) {
				hintAnim.enabled = false;
				_particle.SetActive (false);
				hintAudio.Play ();
				hint.SetActive (true);
				string[] lines = languageChange.TextFile.text.Split (new char[] {'\n'});
				newText.text = lines [151];
				counter = _time;
			} else if (GameObject.Find ("hammer")) {
				hintAnim.enabled = false;
				_particle.SetActive (false);
				hintAudio.Play ();
				hint.SetActive (true);
				string[] lines = languageChange.TextFile.text.Split (new char[] {'\n'});
				newText.text = lines [150];
				counter = _time;
			} else if (GameObject.Find ("hsnCheck") && GameObject.Find ("cell_room_lavatory_door_opened") && GameObject.Find ("hammer") == null) {
				hintAnim.enabled = false;
				_particle.SetActive (false);
				hintAudio.Play ();
				hint.SetActive (true);
				string[] lines = languageChange.TextFile.text.Split (new char[] {'\n'});
				newText.text = lines [152];
				counter = _time;
			} else if (GameObject.Find ("stool_fixed_invi")) {
				hintAnim.enabled = false;
				_particle.SetActive (false);
				hintAudio.Play ();
				hint.SetActive (true);
				string[] lines = languageChange.TextFile.text.Split (new char[] {'\n'});
				newText.text = lines [151];
				counter = _time;
			} else if (GameObject.Find ("door_control_key")) {
				hintAnim.enabled = false;
				_particle.SetActive (false);
				hintAudio.Play ();
				hint.SetActive (true);
				string[] lines = languageChange.TextFile.text.Split (new char[] {'\n'});
				newText.text = lines [150];
				counter = _time;
			} else if (GameObject.Find ("door_control_key") == null && GameObject.Find ("control_door_final") == null && (GameObject.Find ("cell_room_door_control_door_closed") || GameObject.Find ("cell_room_door_control_door_closed_dummy"))) {
				hintAnim.enabled = false;
				_particle.SetActive (false);
				hintAudio.Play ();
				hint.SetActive (true);
				string[] lines = languageChange.TextFile.text.Split (new char[] {'\n'});
				newText.text = lines [151];
				counter = _time;
			} else if (GameObject.Find ("control_door_final")) {
				hintAnim.enabled = false;
				_particle.SetActive (false);
				hintAudio.Play ();
				hint.SetActive (true);
				string[] lines = languageChange.TextFile.text.Split (new char[] {'\n'});
				newText.text = lines [153];
				counter = _time;
			}
		} else if (counter <= 0 && GameObject.FindWithTag ("zoom bg") == null && GameObject.Find("BasementItems") && GameObject.Find("noHint") == null) {
			if (GameObject.Find ("pipes") || GameObject.Find ("hose") || GameObject.Find ("circuit_breaker")) {
				// The Debug.Log calls in this room only write to the console and do not change the
				// hint that is chosen.
				Debug.Log ("pipes hose circuit breaker");
				hintAnim.enabled = false;
				_particle.SetActive (false);
				hintAudio.Play ();
				hint.SetActive (true);
				string[] lines = languageChange.TextFile.text.Split (new char[] {'\n'});
				newText.text = lines [150];
				counter = _time;
			} else if (GameObject.Find ("drawer_closed")) {
				Debug.Log ("draer");
				hintAnim.enabled = false;
				_particle.SetActive (false);
				hintAudio.Play ();
				hint.SetActive (true);
				string[] lines = languageChange.TextFile.text.Split (new char[] {'\n'});
				newText.text = lines [155];
				counter = _time;
			} else if (GameObject.FindWithTag ("DrawerNotEmpty")) {
				Debug.Log ("draer not empty");
				hintAnim.enabled = false;
				_particle.SetActive (false);
				hintAudio.Play ();
				hint.SetActive (true);
				string[] lines = languageChange.TextFile.text.Split (new char[] {'\n'});
				newText.text = lines [150];
				counter = _time;
			} else if (GameObject.Find ("tape") == null && GameObject.Find ("knife") == null && (GameObject.Find ("breaker_open_incomplete"))) {
				Debug.Log ("circuit breaker + box");
				hintAnim.enabled = false;
				_particle.SetActive (false);
				hintAudio.Play ();
				hint.SetActive (true);
				string[] lines = languageChange.TextFile.text.Split (new char[] {'\n'});
				newText.text = lines [151];
				counter = _time;
			} else if (GameObject.Find ("pipesTape")) {
				Debug.Log ("pipes");
				hintAnim.enabled = false;
				_particle.SetActive (false);
				hintAudio.Play ();
				hint.SetActive (true);
				string[] lines = languageChange.TextFile.text.Split (new char[] {'\n'});
				newText.text = lines [152];
				counter = _time;
			} else if (GameObject.Find ("pipesTape") == null && GameObject.Find ("hoseCutter")) {
				Debug.Log ("cutter hose combine");
				hintAnim.enabled = false;
				_particle.SetActive (false);
				hintAudio.Play ();
				hint.SetActive (true);
				string[] lines = languageChange.TextFile.text.Split (new char[] {'\n'});
				newText.text = lines [152];
				counter = _time;
			} else if (GameObject.Find ("petrolPole")) {
				Debug.Log ("poke petrol");
				hintAnim.enabled = false;
				_particle.SetActive (false);
				hintAudio.Play ();
				hint.SetActive (true);
				string[] lines = languageChange.TextFile.text.Split (new char[] {'\n'});
				newText.text = lines [151];
				counter = _time;
			} else if (GameObject.Find ("petrol_on_the_floor")) {
				Debug.Log ("petrol on the floor");
				hintAnim.enabled = false;
				_particle.SetActive (false);
				hintAudio.Play ();
				hint.SetActive (true);
				string[] lines = languageChange.TextFile.text.Split (new char[] {'\n'});
				newText.text = lines [150];
				counter = _time;
			} else if (GameObject.Find ("generator").tag == "generator" && GameObject.Find ("petrol_on_the_floor") == null) {
				Debug.Log ("petrol to generator");
				hintAnim.enabled = false;
				_particle.SetActive (false);
				hintAudio.Play ();
				hint.SetActive (true);
				string[] lines = languageChange.TextFile.text.Split (new char[] {'\n'});
				newText.text = lines [151];
				counter = _time;
			} else if (GameObject.Find ("generator_hose")) {
				Debug.Log ("hose fixed to generator hose broken");
				hintAnim.enabled = false;
				_particle.SetActive (false);
				hintAudio.Play ();
				hint.SetActive (true);
				string[] lines = languageChange.TextFile.text.Split (new char[] {'\n'});
				newText.text = lines [151];
				counter = _time;
			}
		} else if (counter <= 0 && GameObject.FindWithTag ("zoom bg") == null && GameObject.Find("Elevator") && GameObject.Find("noHint") == null) {
			// The elevator has a single hint, given only while elevfixed_led is inactive.
			if (GameObject.Find ("elevfixed_led") == null) {
				hintAnim.enabled = false;
				_particle.SetActive (false);
				hintAudio.Play ();
				hint.SetActive (true);
				string[] lines = languageChange.TextFile.text.Split (new char[] {'\n'});
				newText.text = lines [156];
				counter = _time;
			}
		} else if (counter <= 0 && GameObject.FindWithTag ("zoom bg") == null && GameObject.Find("StorageRoom") && GameObject.Find("noHint") == null) {
			// The first storage-room state is chosen by the trolley's tag rather than by which
			// objects are present. An active object named "trolley" is needed here for the same
			// reason as the generator test.
			if (GameObject.Find ("trolley").tag != "Untagged") {
				hintAnim.enabled = false;
				_particle.SetActive (false);
				hintAudio.Play ();
				hint.SetActive (true);
				string[] lines = languageChange.TextFile.text.Split (new char[] {'\n'});
				newText.text = lines [155];
				counter = _time;
			} else if (GameObject.Find ("magnet")) {
				hintAnim.enabled = false;
				_particle.SetActive (false);
				hintAudio.Play ();
				hint.SetActive (true);
				string[] lines = languageChange.TextFile.text.Split (new char[] {'\n'});
				newText.text = lines [150];
				counter = _time;
			} else if (GameObject.Find ("cabinet_door_closed")) {
				hintAnim.enabled = false;
				_particle.SetActive (false);
				hintAudio.Play ();
				hint.SetActive (true);
				string[] lines = languageChange.TextFile.text.Split (new char[] {'\n'});
				newText.text = lines [153];
				counter = _time;
			} else if (GameObject.Find ("string")) {
				hintAnim.enabled = false;
				_particle.SetActive (false);
				hintAudio.Play ();
				hint.SetActive (true);
				string[] lines = languageChange.TextFile.text.Split (new char[] {'\n'});
				newText.text = lines [150];
				counter = _time;
			} else if (GameObject.Find ("magnetStringCombine")) {
				hintAnim.enabled = false;
				_particle.SetActive (false);
				hintAudio.Play ();
				hint.SetActive (true);
				string[] lines = languageChange.TextFile.text.Split (new char[] {'\n'});
				newText.text = lines [152];
				counter = _time;
			} else if (GameObject.Find ("storage_room_key")) {
				hintAnim.enabled = false;
				_particle.SetActive (false);
				hintAudio.Play ();
				hint.SetActive (true);
				string[] lines = languageChange.TextFile.text.Split (new char[] {'\n'});
				newText.text = lines [151];
				counter = _time;
			} else if (GameObject.Find ("storage_room_door")) {
				hintAnim.enabled = false;
				_particle.SetActive (false);
				hintAudio.Play ();
				hint.SetActive (true);
				string[] lines = languageChange.TextFile.text.Split (new char[] {'\n'});
				newText.text = lines [157];
				counter = _time;
			}
		} else if (counter <= 0 && GameObject.FindWithTag ("zoom bg") == null && GameObject.Find("commonArea") && GameObject.Find("noHint") == null) {
			// Both the closed safe and the open keypad state give the same line, 158.
			if (GameObject.Find ("safe_close") != null) {
				hintAnim.enabled = false;
				_particle.SetActive (false);
				hintAudio.Play ();
				hint.SetActive (true);
				string[] lines = languageChange.TextFile.text.Split (new char[] {'\n'});
				newText.text = lines [158];
				counter = _time;
			} else if (GameObject.Find ("safekeypad_open") != null) {
				hintAnim.enabled = false;
				_particle.SetActive (false);
				hintAudio.Play ();
				hint.SetActive (true);
				string[] lines = languageChange.TextFile.text.Split (new char[] {'\n'});
				newText.text = lines [158];
				counter = _time;
			} else if (GameObject.Find ("safe_usb") != null || GameObject.Find ("safe_bulb") != null) {
				hintAnim.enabled = false;
				_particle.SetActive (false);
				hintAudio.Play ();
				hint.SetActive (true);
				string[] lines = languageChange.TextFile.text.Split (new char[] {'\n'});
				newText.text = lines [150];
				counter = _time;
			} else if (GameObject.Find ("inviLadder")) {
				hintAnim.enabled = false;
				_particle.SetActive (false);
				hintAudio.Play ();
				hint.SetActive (true);
				string[] lines = languageChange.TextFile.text.Split (new char[] {'\n'});
				newText.text = lines [159];
				counter = _time;
			}
		} else if (counter <= 0 && GameObject.FindWithTag ("zoom bg") == null && GameObject.Find("compRoom") && GameObject.Find("noHint") == null) {
			if (GameObject.Find ("desk_screws") || GameObject.Find ("desk_paperclip")) {
				hintAnim.enabled = false;
				_particle.SetActive (false);
				hintAudio.Play ();
				hint.SetActive (true);
				string[] lines = languageChange.TextFile.text.Split (new char[] {'\n'});
				newText.text = lines [150];
				counter = _time;
			} else if (GameObject.Find ("desk_lamp")) {
				hintAnim.enabled = false;
				_particle.SetActive (false);
				hintAudio.Play ();
				hint.SetActive (true);
				string[] lines = languageChange.TextFile.text.Split (new char[] {'\n'});
				newText.text = lines [160];
				counter = _time;
			} else if (GameObject.Find ("dr_smallstorage_close")) {
				hintAnim.enabled = false;
				_particle.SetActive (false);
				hintAudio.Play ();
				hint.SetActive (true);
				string[] lines = languageChange.TextFile.text.Split (new char[] {'\n'});
				newText.text = lines [161];
				counter = _time;
			} else if (GameObject.Find ("computer")) {
				hintAnim.enabled = false;
				_particle.SetActive (false);
				hintAudio.Play ();
				hint.SetActive (true);
				string[] lines = languageChange.TextFile.text.Split (new char[] {'\n'});
				newText.text = lines [162];
				counter = _time;
			} else if (GameObject.Find ("computer_on 1")) {
				hintAnim.enabled = false;
				_particle.SetActive (false);
				hintAudio.Play ();
				hint.SetActive (true);
				string[] lines = languageChange.TextFile.text.Split (new char[] {'\n'});
				newText.text = lines [163];
				counter = _time;
			}
		} else if (counter <= 0 && GameObject.FindWithTag ("zoom bg") == null && GameObject.Find("ClosetRoom") && GameObject.Find("noHint") == null) {
			if (GameObject.Find ("wc02")) {
				hintAnim.enabled = false;
				_particle.SetActive (false);
				hintAudio.Play ();
				hint.SetActive (true);
				string[] lines = languageChange.TextFile.text.Split (new char[] {'\n'});
				newText.text = lines [150];
				counter = _time;
			} else if (GameObject.Find ("cable_tie_01") || GameObject.Find ("cable_tie_02")) {
				hintAnim.enabled = false;
				_particle.SetActive (false);
				hintAudio.Play ();
				hint.SetActive (true);
				string[] lines = languageChange.TextFile.text.Split (new char[] {'\n'});
				newText.text = lines [164];
				counter = _time;
			} else if (GameObject.Find ("ladder_closet")) {
				hintAnim.enabled = false;
				_particle.SetActive (false);
				hintAudio.Play ();
				hint.SetActive (true);
				string[] lines = languageChange.TextFile.text.Split (new char[] {'\n'});
				newText.text = lines [150];
				counter = _time;
			}

		} else if (counter <= 0 && GameObject.FindWithTag ("zoom bg") == null && GameObject.Find("ExitRoom") && GameObject.Find("noHint") == null) {
			if (GameObject.Find ("door_exit")) {
				hintAnim.enabled = false;
				_particle.SetActive (false);
				hintAudio.Play ();
				hint.SetActive (true);
				string[] lines = languageChange.TextFile.text.Split (new char[] {'\n'});
				newText.text = lines [165];
				counter = _time;
			}
		} else if (counter >= 0 && GameObject.FindWithTag ("zoom bg") == null && !GameObject.Find("Hint")) {
				noHintAudio.Play ();
				nohint.SetActive (true);
                // Plays the "hintHourGlass" state on the hourglass Animator each time the no-hint
                // panel is shown.
                hintHourGlass.Play("hintHourGlass");
		}
	}

    /// <summary>
    /// The countdown runs only while counter is zero or above. Its last step takes it just below
    /// zero, and after that it stays frozen until OnMouseDown resets it.
    /// </summary>
    void Update(){
        if (counter >= 0)
        {
            // At 60 frames per second, deltaTime is about 0.0167, so counting down from 30 takes
            // about 1800 frames. After the first frame the display reads "30.0", since 29.983
            // rounds to one decimal.
            counter -= Time.deltaTime;
            countdown.text = counter.ToString("f1");
        }
        else
        {
            // This runs on every frame while counter is negative, so the animation and particle
            // stay on until the next hint switches them off.
            hintAnim.enabled = true;
            _particle.SetActive(true);

        }
    }
}
