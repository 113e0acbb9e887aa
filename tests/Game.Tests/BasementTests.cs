/*
 * Drives the basement puzzles end to end on the Host. The constructor builds the basement's
 * objects, wires the scripts' fields as the scene would, and runs one Host.Frame for their Awake
 * and Start. Tests then tap objects, select inventory items and let game time pass with Host.Run,
 * checking active flags, tags, the message text and the five-slot inventory. The private helpers
 * chain the steps later puzzles depend on: MakePoleAndHose feeds TakePetrol, both feed
 * StartGenerator, and B7 adds FitBreaker. The waits are part of the contract, since several
 * results appear only once enough frames have run.
 */
using System.Linq;
using AppodealAds.Unity.Api;
using UnityEngine;
using Xunit;

public class BasementTests : GameTest
{
    /// <summary>
    /// Parent of most basement objects. It is also handed to generatorAudio and loadElevator as the
    /// basement, and deactivating it is how B5 and E1 leave the room.
    /// </summary>
    readonly GameObject room;

    /// <summary>The basement as its scene wires it.</summary>
    public BasementTests()
    {
        // The anonymous objects passed to Add name the fields to fill; B6 reads back
        // clue.zoomObject after passing it this way. Tests later reach objects through scene by
        // name.
        room = Room("BasementItems");
        // Plain marker objects under the room. B3 checks that pipesTape and hoseCutter are gone
        // after the two combinations.
        foreach (var marker in new[] { "pipesTape", "hoseCutter", "GenGasSelection", "generator_hose" }) Obj(marker, parent: room);
        // Starts inactive. B5 checks that this sound plays once the generator runs and stops one
        // frame after the room is deactivated.
        Add<generatorAudio>("generatorOnAudio", new { basement = room }, active: false);
        Add<ps_smoke>("smoke", active: false);
        var generator = Obj("generator", "generator", room);
        // Swaps the box collider for a polygon one. Destroy only queues the removal, and the
        // Host.Frame at the end of the constructor carries it out; B1 then checks the
        // PolygonCollider2D.
        Object.Destroy(generator.GetComponent<BoxCollider2D>());
        generator.AddComponent<PolygonCollider2D>();
        Add<generatorClicked>("generator");
        // The close-up and hoseAnim start hidden. The Animator is then added to hoseAnim through
        // the scene lookup.
        Add<generatorBrokenHoseClicked>("generator_broken_hose", new { zoomObject = Obj("broken_hose_zoom", active: false), hoseAnim = Obj("hoseAnim", active: false) }, "generator_broken_hose", room);
        scene["hoseAnim"].AddComponent<Animator>();

        // The drawer close-up's background is tagged zoom bg and starts hidden. Tapping it later
        // closes the close-up, as B1 shows.
        var zoomDrawer = Obj("zoom_bg_drawer", "zoom bg", active: false);
        var knife = Add<knifeClicked>("knife", parent: room, active: false).gameObject;
        var tape = Add<tapeClicked>("tape", parent: room, active: false).gameObject;
        var drawerZoom = Obj("drawer_zoom", active: false);
        Add<bgdrawerClicked>("zoom_bg_drawer", new { zoomBGdrawer = zoomDrawer, drawerZoom, knife, tape, txt = newText.gameObject });
        // drawer_open starts hidden with tag DrawerNotEmpty. B1 expects the tag to become Untagged
        // once both items are taken.
        var open = Add<drawerOpenClicked>("drawer_open", new { bg = zoomDrawer, drawerZoom, drawerKnife = knife, drawerTape = tape }, "DrawerNotEmpty", room, active: false);
        Add<drawerclosedClicked>("drawer_closed", new { openDrawer = open.gameObject }, "collider", room);

        // The fixed breaker box is built first, so the incomplete box can be given it as
        // fixedObject.
        var fixedBox = Add<breakerOpenFixed>("breaker_open_fixed", new { zoomObject = Obj("breaker_fixed_zoom", active: false) }, "breaker_fixed", room, active: false);
        Add<breakerOpenIncomplete>("breaker_open_incomplete", new { zoomObject = Obj("breaker_zoom", active: false), fixedObject = fixedBox.gameObject }, "collider", room);

        var floor = Add<petrol_on_the_floor_Clicked>("petrol_on_the_floor", new { zoomObject = Obj("petrol_zoom", active: false) }, "collider", room, active: false);
        // The petrol, its hidden dummy with a disabled Animator, and the petrol on the floor form
        // one chain, which B4 walks through.
        var petrol = Add<petrolClicked>("petrol", tag: "collider", parent: room).gameObject;
        var dummy = Obj("petrol_dummy", "collider", room, active: false);
        dummy.AddComponent<Animator>().enabled = false;
        Add<petrolDummyClicked>("petrol_dummy", new { petrol, petrolDummy = dummy, petrol_on_the_floor = floor.gameObject });
        WireSlots(new { drawerBG = zoomDrawer, knife, tape, petrol, petrolDummy = dummy });

        // Starts tagged elevatorClose. B7 expects elevatorOpening only after the switch is tapped
        // with the generator running and the breaker fitted.
        Obj("basement_elevator", "elevatorClose", room);
        var elevator = Obj("Elevator", active: false);
        var entry = Add<loadElevator>("inviElevatorDoor", new { basement = room, elevator, inviDoor = Obj("inviElevatorDoor", parent: room, active: false) });
        Add<elevatorSwitchScript>("elevator_switch", new { inviElevatorDoor = entry.gameObject }, "collider", room);
        // Runs Awake and Start for everything built above, and carries out the queued collider
        // destroy, before any test taps.
        Host.Frame();
    }

    /// <summary>
    /// Opens the drawer and its close-up, takes the knife and then the tape, and closes the
    /// close-up. With empty slots this gives knife then tape, as B1 shows; after the pipes and hose
    /// they land in slots three and four, as B3 shows.
    /// </summary>
    void TakeDrawerItems()
    {
        Tap(scene["drawer_closed"]);
        Tap(scene["drawer_open"]);
        Tap(scene["knife"]);
        Tap(scene["tape"]);
        Tap(scene["zoom_bg_drawer"]);
    }

    /// <summary>
    /// Selects the items in order, taps combine, and waits 1.3 s, which is 26 frames of 0.05 s,
    /// before the result text is checked.
    /// </summary>
    void Combine(params string[] items)
    {
        foreach (var item in items) Select(item);
        Tap(combine);
        Host.Run(1.3f);
    }

    /// <summary>Gathers the pipes, the hose and the drawer's items, and makes the pole and the trimmed hose.</summary>
    void MakePoleAndHose()
    {
        Pick<pipesClicked>("pipes", "pipes_zoom", room, "collider");
        Pick<hoseClicked>("hose", "hose_zoom", room, "collider");
        TakeDrawerItems();
        // Pipes with tape give the pole, and hose with knife give the trimmed hose, leaving only
        // those two items, as B3 asserts.
        Combine("inventory_pipes", "inventory_masking_tape");
        Combine("inventory_hose", "inventory_utility_knife");
    }

    /// <summary>
    /// Requires the pole in the inventory. The dummy tap starts the knock-down, and 4.3 s (86
    /// frames) later the petrol and dummy are gone. The floor petrol is then tapped, and one more
    /// second passes before the petrol is in the inventory.
    /// </summary>
    void TakePetrol()
    {
        Select("inventory_pole");
        Tap(scene["petrol_dummy"]);
        Host.Run(4.3f);
        Tap(scene["petrol_on_the_floor"]);
        Host.Run(1);
    }

    /// <summary>
    /// Takes the circuit breaker and fits it into the incomplete box. B2 shows that the 2.2 s wait
    /// is needed before the incomplete box is destroyed and breaker_fixed is active.
    /// </summary>
    void FitBreaker()
    {
        Pick<circuitBreakerClicked>("circuit_breaker", "circuit_breaker_zoom", room, "collider");
        Select("inventory_circuit_breaker");
        Tap(scene["breaker_open_incomplete"]);
        Host.Run(2.2f);
    }

    /// <summary>
    /// Repeats B5's path without its checks, so that B7 can start from a running generator.
    /// </summary>
    void StartGenerator()
    {
        MakePoleAndHose();
        TakePetrol();
        Select("inventory_hose_trimmed");
        Tap(scene["generator_broken_hose"]);
        Host.Run(4);
        Select("inventory_petrol");
        Tap(scene["generator"]);
        Host.Run(5);
    }

    [Fact]
    public void B1_the_drawer_opens_into_its_close_up_and_gives_the_knife_and_the_tape()
    {
        // An extra collider object in the room, used to check that the drawer close-up disables
        // other colliders and that closing it enables them again.
        var wall = Obj("wall", "collider", room);
        Tap(scene["drawer_closed"]);
        Assert.True(scene["drawer_open"].activeSelf);
        Assert.False(scene["drawer_closed"].activeSelf);
        Tap(scene["drawer_open"]);
        Assert.True(scene["zoom_bg_drawer"].activeSelf && scene["drawer_zoom"].activeSelf && scene["knife"].activeSelf && scene["tape"].activeSelf);
        Assert.False(wall.GetComponent<BoxCollider2D>().enabled || scene["generator"].GetComponent<PolygonCollider2D>().enabled);

        Says(scene["knife"], 53);
        Says(scene["tape"], 52);
        Assert.Equal(new[] { "inventory_utility_knife", "inventory_masking_tape", null, null, null }, Inventory);
        // Taken items are destroyed, so their references test false through the Object bool
        // operator.
        Assert.False(scene["knife"] || scene["tape"]);
        Assert.Equal("Untagged", scene["drawer_open"].tag);

        Tap(scene["zoom_bg_drawer"]);
        Assert.False(scene["zoom_bg_drawer"].activeSelf || scene["drawer_zoom"].activeSelf);
        Assert.True(wall.GetComponent<BoxCollider2D>().enabled && scene["generator"].GetComponent<PolygonCollider2D>().enabled);
    }

    [Fact]
    public void B2_the_circuit_breaker_is_taken_and_fitted_into_the_breaker_box()
    {
        var box = scene["breaker_open_incomplete"];
        Says(box, 43);
        Assert.True(scene["breaker_zoom"].activeSelf);
        Host.Run(3);
        Says(box, 44);
        Host.Run(3);

        Pick<circuitBreakerClicked>("circuit_breaker", "circuit_breaker_zoom", room, "collider");
        Assert.Equal(Line(32), newText.text);
        Assert.Equal("inventory_circuit_breaker", Inventory[0]);
        Select("inventory_circuit_breaker");
        Tap(box);
        // Fitting uses up the breaker at once and empties all five slots. The box itself is
        // removed only after the 2.2 s wait.
        Assert.Equal(new string[5], Inventory);
        Host.Run(2.2f);
        Assert.False(box);
        // FindWithTag finds only active objects, so this also shows that the fixed box was
        // activated.
        Assert.NotNull(GameObject.FindWithTag("breaker_fixed"));
        Says(scene["breaker_open_fixed"], 45);
    }

    [Fact]
    public void B3_pipes_and_hose_are_taken_and_combined_into_the_pole_and_the_trimmed_hose()
    {
        Pick<pipesClicked>("pipes", "pipes_zoom", room, "collider");
        Assert.Equal(Line(30), newText.text);
        Pick<hoseClicked>("hose", "hose_zoom", room, "collider");
        Assert.Equal(Line(31), newText.text);
        TakeDrawerItems();
        Assert.Equal(new[] { "inventory_pipes", "inventory_hose", "inventory_utility_knife", "inventory_masking_tape", null }, Inventory);

        Combine("inventory_pipes", "inventory_masking_tape");
        Assert.Equal(Line(51), newText.text);
        Combine("inventory_hose", "inventory_utility_knife");
        Assert.Equal(Line(54), newText.text);
        // Only non-empty slots are compared: the two results remain and the four ingredients are
        // gone.
        Assert.Equal(new[] { "inventory_pole", "inventory_hose_trimmed" }, Inventory.Where(i => i != null));
        Assert.False(scene["pipesTape"] || scene["hoseCutter"]);
    }

    [Fact]
    public void B4_the_pole_knocks_the_petrol_down_and_it_is_taken()
    {
        var petrol = scene["petrol"];
        Says(petrol, 39, 40);

        MakePoleAndHose();
        Select("inventory_pole");
        // Selecting the pole alone already hides the real petrol. The dummy must then be active
        // for the next tap, since Host.Click ignores inactive objects.
        Assert.False(petrol.activeSelf);
        Tap(scene["petrol_dummy"]);
        Assert.True(scene["petrol_dummy"].GetComponent<Animator>().enabled);
        Host.Run(4.3f);
        Assert.False(petrol || scene["petrol_dummy"]);
        Says(scene["petrol_on_the_floor"], 50);
        Host.Run(1);
        // The pole is used up, and the remaining items are packed from the first slot: the trimmed
        // hose first, then the petrol.
        Assert.Equal(new[] { "inventory_hose_trimmed", "inventory_petrol", null, null, null }, Inventory);
    }

    [Fact]
    public void B5_the_generator_gets_a_new_hose_and_petrol_and_starts()
    {
        var generator = scene["generator"];
        Says(generator, 35, 36);
        Says(scene["generator_broken_hose"], 46);
        Host.Run(3);

        MakePoleAndHose();
        TakePetrol();
        Select("inventory_hose_trimmed");
        Tap(scene["generator_broken_hose"]);
        Assert.Equal("generator_broken_hose_fixed", scene["generator_broken_hose"].tag);
        Host.Run(4);
        Assert.Equal(Line(47), newText.text);
        Select("inventory_petrol");
        Tap(generator);
        // The petrol is used on the tap and the generator is retagged at once. Smoke, the green
        // blink and the running sound are checked only after the next 5 s.
        Assert.Equal("generatorWithGas", generator.tag);
        Assert.Equal(new string[5], Inventory);
        Host.Run(5);
        Assert.Equal(Line(37), newText.text);
        Assert.True(scene["smoke"].activeSelf && scene["greenBlink"].activeSelf);
        Assert.False(scene["smoke"].GetComponent<ParticleSystem>().isStopped);
        Assert.True(scene["generatorOnAudio"].GetComponent<AudioSource>().isPlaying);
        // One frame after the room is deactivated, the generator sound is no longer playing.
        room.SetActive(false);
        Host.Frame();
        Assert.False(scene["generatorOnAudio"].GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void B6_the_elevator_clue_shows_its_close_up_for_three_seconds()
    {
        var clue = Add<elevatorClueClicked>("elevator_clue", new { zoomObject = Obj("elevator_clue_zoom", active: false) }, "collider", room);
        Says(clue, 33);
        Assert.True(clue.zoomObject.activeSelf && zoomBG.activeSelf);
        Assert.False(clue.GetComponent<BoxCollider2D>().enabled);
        Host.Run(3);
        Assert.False(clue.zoomObject.activeSelf || zoomBG.activeSelf);
        Says(clue, 34);
    }

    [Fact]
    public void B7_the_switch_opens_the_elevator_once_the_basement_is_repaired()
    {
        // Added so that entering the elevator can show an ad. The test expects exactly one
        // rewarded video recorded in Appodeal.shown.
        Add<adManager>("adManager");
        var button = scene["elevator_switch"];
        Says(button, 41);
        StartGenerator();
        Says(button, 42);
        Assert.Equal("elevatorClose", scene["basement_elevator"].tag);

        FitBreaker();
        Host.Run(3);
        Tap(button);
        Assert.Equal("elevatorOpening", scene["basement_elevator"].tag);
        // 1.5 s lets the doors open before the invisible door is tapped. Half a second later the
        // Elevator is shown, and the basement and the entry object are hidden.
        Host.Run(1.5f);
        var entry = scene["inviElevatorDoor"].GetComponent<loadElevator>();
        Tap(entry);
        Assert.Equal(new[] { Appodeal.REWARDED_VIDEO }, Appodeal.shown);
        Host.Run(0.5f);
        Assert.True(entry.elevator.activeSelf);
        Assert.False(room.activeSelf || entry.gameObject.activeSelf);
    }

    [Fact]
    public void E1_the_wired_elevator_unlocks_closes_and_rides_down_to_the_basement()
    {
        // The elevator is entered by hand: the basement is hidden and Elevator is activated before
        // its parts are built as its children.
        var elevator = scene["Elevator"];
        room.SetActive(false);
        elevator.SetActive(true);
        // The wire check reads the four wires' sprite names, and Order assigns them to one through
        // four in that order.
        var wires = new[] { "one", "two", "three", "four" }.Select(n => Obj(n, parent: elevator).GetComponent<SpriteRenderer>()).ToArray();
        void Order(params string[] colours)
        {
            for (int i = 0; i < 4; i++) wires[i].sprite = new Sprite { name = "wire_" + colours[i] };
        }
        // Black, blue, green, red is a wrong order, so the door stays elevatorLocked after the
        // first frame.
        Order("black", "blue", "green", "red");
        var door = Obj("elevator_door", "elevatorLocked", elevator);
        var toBasement = Obj("inviDoorBasement", parent: elevator, active: false);
        scene["inviDoorstorage"] = Obj("inviDoorStorage", parent: elevator, active: false);
        Add<elevatorBGscript>("elevator_bg", new { elevatorDoor = door, elevatorLedOn = Obj("elevfixed_led", parent: elevator, active: false) }, parent: elevator);
        var closer = Obj("closeDoorinvi", parent: elevator);
        var autoClose = Add<elevatorDoorautoCloseWhenUnlocked>("autoClose", new { elevatorDoor = door }, parent: elevator);
        Obj("dummy", parent: elevator);
        var car = Obj("elevator_car", "ElevatorStorage", elevator);
        var down = Add<downButtonPuzzle>("down_button", new { elevator = car, downButton = Obj("down_button_on", parent: elevator, active: false) }, parent: elevator);
        Host.Frame();
        Assert.Equal("elevatorLocked", door.tag);
        Tap(down); // wires still wrong, no way out open: no ride, and later presses still count
        Assert.False(down.downButton.activeSelf);

        // Black, blue, red, green unlocks the door within one frame, lights the LED and disables
        // the wires' colliders.
        Order("black", "blue", "red", "green");
        Host.Frame();
        Assert.Equal("elevatorUnLocked", door.tag);
        Assert.True(scene["elevfixed_led"].activeSelf);
        Assert.False(wires.Any(w => w.GetComponent<BoxCollider2D>().enabled) || toBasement.activeSelf);
        // After 3.1 s the auto-close has hidden closeDoorinvi and played both door states. One
        // more second re-enables the _settings collider.
        Host.Run(3.1f);
        Assert.False(closer.activeSelf);
        Assert.Equal(new[] { "elevatorDoor", "ElevatorAnimBottomOpen" }, new[] { autoClose.wholeDoor.state, autoClose.lowerDoor.state });
        Host.Run(1);
        Assert.True(scene["_settings"].GetComponent<BoxCollider2D>().enabled);

        // With the door unlocked, the press retags the car ElevatorBasement and lights the button.
        // 9 s later the basement door object is active, the button is off and the door state is
        // opening.
        Tap(down);
        Assert.Equal("ElevatorBasement", car.tag);
        Assert.True(down.downButton.activeSelf);
        Says(down, 129);
        Host.Run(9);
        Assert.True(toBasement.activeSelf);
        Assert.False(down.downButton.activeSelf);
        Assert.Equal("opening", down.wholeDoor.state);
    }
}
