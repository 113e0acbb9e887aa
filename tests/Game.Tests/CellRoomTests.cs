/*
 * Drives the cell room's puzzle chain through the shared builder and checks each step by what the
 * player would see. The constructor builds the HUD and the "Room1Items" root, and each test adds
 * the room's scripts under it, taps objects and advances time. It then asserts on the message box
 * text, the inventory slot sprites, and which objects are active or destroyed. Later steps reuse
 * helpers in a fixed order: Doors wires the control door and keypad, TakeControlKey fixes the
 * stool and takes the key, and OpenControlDoor spends that key. Objects are found by name in the
 * shared scene dictionary, so helpers and tests must use the same names.
 */
using System.Linq;
using AppodealAds.Unity.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CellRoomTests : GameTest
{
    /// <summary>
    /// Root under which most room objects are parented; C8 toggles its active state when moving to
    /// the basement and back.
    /// </summary>
    readonly GameObject room;

    /// <summary>
    /// Runs after the base constructor has reset Host, so each test starts from a freshly built HUD
    /// and room.
    /// </summary>
    public CellRoomTests() => room = Room();

    /// <summary>The cell room's doors, key, control box and keypad, wired as the scene wires them.</summary>
    void Doors()
    {
        // Order matters here: objects passed as fields must already be in the scene, as
        // stool_fixed is for the next line. Add on an existing name adds a component to that
        // object instead of making a new one.
        Add<stoolFixedPuzzle>("stool_fixed_invi", new { stoolFixed = Obj("stool_fixed", parent: room, active: false) }, "colroom1", room);
        Add<controlDoorKeyClicked>("door_control_key", new { fixedStool = scene["stool_fixed"], zoomObject = Obj("door_control_key_zoom", active: false) }, "colroom1", room);
        // Adds a second script to the same door_control_key object; Wire fills its fields from the
        // scene by name.
        Add<controlDoorKeyClickedstoolPuzzle>("door_control_key");
        var dummy = Add<cellControlDoorClicked>("cell_room_door_control_door_closed_dummy", tag: "colroom1", parent: room).gameObject;
        var real = Obj("cell_room_door_control_door_closed", "colroom1", room, active: false);
        // The slot scripts were wired to an inactive "none" placeholder when the HUD was built, so
        // they are pointed at the real control-door objects now.
        WireSlots(new { dummyControlDoorClosed = dummy, realControlDoorClosed = real });
        // One keypad object is shared by the final door, the control box and the box's zoom
        // background, so each of them can show or hide it.
        var keypad = Obj("Keypad1", active: false);
        var final = Add<cellDoorFinalClickanytime>("control_door_final", new { zoomBG, keypad }, parent: room, active: false).gameObject;
        var box = Add<controlBoxClicked>("control_box", new { zoombgDummy = Obj("zoom_bg_dummycontrolbox", "zoom bg", active: false), keypad }, parent: room, active: false);
        Add<controlBoxBGClicked>("zoom_bg_dummycontrolbox", new { thisGameObject = scene["zoom_bg_dummycontrolbox"], controlBox = keypad });
        // real.name is the closed control door, so the puzzle script sits on that same object and
        // reveals the open door, the box and the final door.
        Add<controlDoorPuzzle>(real.name, new { opencontrolDoor = Obj("control_door_open", parent: room, active: false), controlBox = box.gameObject, final });
        // Room registered the HUD zoom background under "zoomBG", so this adds the room's script
        // to it.
        Add<zoomBGRoom1>("zoomBG");

        var basement = Obj("BasementItems", active: false);
        var invisible = Add<invisibleDoorClicked>("inviDoor", new { room1 = room, basement }, parent: room, active: false);
        var opened = Add<openDoor>("cell_room_door_opened", new { thisDoor = Obj("cell_room_door_opened", parent: room, active: false), inviDoor = invisible.gameObject });
        var door = Add<cellRoomDoorClicked>("cell_room_door", new { cellRoomDoor = Obj("cell_room_door", "colroom1", room), cellRoomDoor2 = opened.gameObject });
        foreach (var n in new[] { "num1", "num2", "num3", "num4" })
        {
            // Text is added before the puzzle script because arguments are evaluated first, so
            // each digit object is created with its tag and parent. Every digit starts at "0",
            // which Enter relies on.
            Add<puzzleControlBox>(n, new { txtCtl = Add<Text>(n, tag: "colliderControlBox", parent: keypad) }).txtCtl.text = "0";
        }
        // Add on "jailSound" creates that object here; C7 reads its sound component back from the
        // scene.
        Add<puzzleControlBoxExitifcorrect>("Keypad1", new { roomDoor = door, playSound = Add<playJailSound>("jailSound"), final, closedControlDoor = dummy });
    }

    void TakeControlKey()
    {
        FixStool(room);
        Select("inventory_stool_fixed");
        Tap(scene["stool_fixed_invi"]);
        Tap(scene["door_control_key"]);
        // One second lets the key reach the inventory, as C5 checks.
        Host.Run(1);
    }

    void OpenControlDoor()
    {
        TakeControlKey();
        Select("inventory_door_control_key");
        Tap(scene["cell_room_door_control_door_closed"]);
    }

    void Enter(string code)
    {
        // Taps digit i + 1 as many times as the character's value, from the "0" set in Doors. For
        // "5526" this is five taps on num1, five on num2, two on num3 and six on num4.
        for (int i = 0; i < code.Length; i++)
            for (int n = 0; n < code[i] - '0'; n++) Tap(scene["num" + (i + 1)]);
    }

    [Fact]
    public void C1_look_at_objects_show_their_remarks_in_turn()
    {
        // Says taps once per listed line, so 3, 4, 3 means the remarks cycle back to the first.
        void Look<T>(string name, params int[] lines) where T : Component, new() => Says(Add<T>(name, tag: "colroom1", parent: room), lines);
        Look<toiletBowlClicked>("toilet_bowl", 3, 4, 3);
        Look<toiletTankClicked>("toilet_tank", 7, 8, 7);
        Look<toiletLeverClicked>("toilet_lever", 8, 7);
        Look<windowClicked>("window", 12, 13, 12);
        Look<ventClicked>("vent", 24, 25, 24);
        Look<concretewallClicked>("concrete_wall", 29, 29);

        var carvings = Add<wallCarvingsClicked>("wall_carvings", new { zoomObject = Obj("carvings_clue", active: false) }, "colroom1", room);
        Says(carvings, 5);
        // The first carvings tap opens the close-up together with the zoom background.
        Assert.True(zoomBG.activeSelf && carvings.zoomObject.activeSelf);
        Says(Add<toiletBowlClicked>("toilet_seat", parent: room), 5);
        Host.Run(3);
        Assert.False(zoomBG.activeSelf || carvings.zoomObject.activeSelf);
        Says(carvings, 6);
    }

    [Fact]
    public void C2_items_are_picked_up_into_the_first_empty_slot_once()
    {
        var lines = new[] { 0, 17, 1, 2 };
        var items = new MonoBehaviour[]
        {
            Pick<Clicked>("wrench", "cell_room_wrench_zoom", room), Pick<hammerClicked>("hammer", "hammer_zoom", room),
            Pick<StoolClicked>("stool", "stool_zoom", room), Pick<nailsClicked>("nails", "nails_zoom", room),
        };
        // Items fill the slots left to right in pickup order, leaving the fifth empty.
        Assert.Equal(new[] { "inventory_wrench", "hammer_inv", "inventory_stool", "inventory_nails", null }, Inventory);
        Assert.All(slots, s => Assert.Equal("not_selected", s.tag));
        Assert.Equal(Line(2), newText.text);
        // A destroyed Unity object compares as false, so each picked item must be gone.
        Assert.All(items, i => Assert.False(i));

        var second = Add<StoolClicked>("stool2", new { zoomObject = Obj("stool_zoom", active: false) }, "colroom1", room);
        Says(second, 1);
        Host.Click(second.gameObject);
        Host.Run(1);
        // The second stool takes the only free slot, the fifth.
        Assert.Equal("inventory_stool", Inventory[4]);
        // Once picked, the stool is gone and the click is no longer delivered.
        Assert.False(Host.Click(second.gameObject));
    }

    [Fact]
    public void C3_the_selected_wrench_opens_the_pipe_and_gives_the_lavatory_key()
    {
        Pick<Clicked>("wrench", "cell_room_wrench_zoom", room);
        var detached = Obj("cell_room_pipe_detached", "colroom1", room, active: false);
        var pipe = Add<wrenchpuzzle>("cell_room_pipe", new { cellRoomPipe = Obj("cell_room_pipe", "colroom1", room), cellRoomPipeDetached = detached });
        // Without the wrench selected, tapping the pipe leaves it in place.
        Tap(pipe);
        Host.Run(3);
        Assert.True(pipe);

        Select("inventory_wrench");
        Tap(pipe);
        // Using the wrench spends it, so every slot is empty.
        Assert.Equal(new string[5], Inventory);
        Assert.True(pipe._animation.activeSelf);
        Host.Run(3);
        Assert.True(detached.activeSelf);
        Assert.False(pipe || pipe._animation);

        var key = Add<cellRoomPipeKey>("lavatory_door_key", new { zoomObject = Obj("lavatory_door_key_zoom", active: false) }, "colroom1", detached);
        Says(key, 18);
        // The test never built these two, so Wire created them inactive; taking the key must not
        // turn them on.
        Assert.False(key.toiletTank.activeSelf || key.toiletLever.activeSelf);
        Host.Run(1);
        // The key lands in the first slot because the wrench's slot was freed.
        Assert.Equal("lava_door_key", Inventory[0]);
    }

    [Fact]
    public void C4_the_lavatory_door_opens_with_its_key()
    {
        Pick<cellRoomPipeKey>("lavatory_door_key", "lavatory_door_key_zoom", room);
        var door = Add<lavaDoorClicked>("cell_lavatory_door_closed", tag: "colroom1", parent: room);
        var open = Add<lavaDoorPuzzle>(door.gameObject.name, new { lavaDoorClosed = door.gameObject, lavaDoorOpen = Obj("cell_room_lavatory_door_opened", parent: room, active: false) });
        Says(door, 21, 22);

        Select("lava_door_key");
        Tap(door);
        // The hammer field was wired by name to a new inactive object, which opening the door
        // activates.
        Assert.True(open.lavaDoorOpen.activeSelf && open.hammer.activeSelf);
        Assert.False(door);
        Assert.Equal(new string[5], Inventory);
    }

    [Fact]
    public void C5_the_fixed_stool_is_placed_and_then_the_door_control_key_is_taken()
    {
        Doors();
        var key = scene["door_control_key"];
        Says(key, 14, 15);

        FixStool(room);
        Select("inventory_stool_fixed");
        Tap(key);
        // This message is a literal string and is not read from the language file.
        Assert.Equal("You reached an object using the stool.", newText.text);
        // Tapping the stool spot places the stool, which uses up the inventory item.
        Tap(scene["stool_fixed_invi"]);
        Assert.True(scene["stool_fixed"].activeSelf);
        Assert.Equal(new string[5], Inventory);

        Says(key, 16);
        Host.Run(1);
        Assert.Equal("inventory_door_control_key", Inventory[0]);
        // Taking the key destroys it and the placed stool.
        Assert.False(key || scene["stool_fixed"]);
    }

    [Fact]
    public void C6_the_door_control_key_opens_the_control_door()
    {
        Doors();
        var dummy = scene["cell_room_door_control_door_closed_dummy"];
        Says(dummy, 19, 20);

        TakeControlKey();
        Select("inventory_door_control_key");
        // Selecting the key hides the dummy door. Only then can the tap reach the real closed
        // door, which Doors made inactive.
        Assert.Equal(Line(107), newText.text);
        Assert.False(dummy.activeSelf);
        Tap(scene["cell_room_door_control_door_closed"]);
        Assert.True(scene["control_door_open"].activeSelf && scene["control_box"].activeSelf && scene["control_door_final"].activeSelf);
        Assert.False(scene["cell_room_door_control_door_closed"]);
        Assert.Equal(new string[5], Inventory);
    }

    [Fact]
    public void C7_code_5526_on_the_control_box_opens_the_cell_door()
    {
        Doors();
        var door = scene["cell_room_door"];
        Says(door, 27);
        OpenControlDoor();

        Tap(scene["control_box"]);
        Assert.True(scene["Keypad1"].activeSelf && scene["zoom_bg_dummycontrolbox"].activeSelf);
        // Tapping the box's zoom background closes the keypad and that background together.
        Tap(scene["zoom_bg_dummycontrolbox"]);
        Assert.False(scene["Keypad1"].activeSelf || scene["zoom_bg_dummycontrolbox"].activeSelf);
        Tap(scene["control_door_final"]);
        Tap(zoomBG);
        Assert.False(scene["Keypad1"].activeSelf || zoomBG.activeSelf);
        // Closing the keypad from the final door gives the cell door its collider back.
        Assert.True(door.GetComponent<BoxCollider2D>().enabled);

        Tap(scene["control_door_final"]);
        // A wrong code leaves the cell door in place.
        Enter("5525");
        Assert.True(door);
        // Ten more taps bring num3 back to 2, so each digit cycles through ten values.
        for (int i = 0; i < 10; i++) Tap(scene["num3"]);
        Assert.Equal("2", scene["num3"].GetComponent<Text>().text);
        Assert.True(door);
        // One more tap raises num4 from 5 to 6, completing 5526.
        Tap(scene["num4"]);
        Assert.False(door);
        Assert.True(scene["cell_room_door_opened"].activeSelf && scene["ledOn"].activeSelf);
        Assert.Equal(Line(23), newText.text);
        Assert.Equal(2, scene["jailSound"].GetComponent<playJailSound>().jailOpenDoorsound.plays);
        Host.Run(1);
        // One second later the zoom background is hidden, and the keypad and final door are
        // destroyed.
        Assert.False(zoomBG.activeSelf || scene["Keypad1"] || scene["control_door_final"]);
    }

    [Fact]
    public void C8_the_open_cell_door_leads_to_the_basement_and_back()
    {
        // Added before any door is used, so the first basement trip can show an ad.
        Add<adManager>("adManager");
        Doors();
        var basement = scene["BasementItems"];
        // The way back is parented under the basement, so it is only reachable while the basement
        // is shown.
        var back = Add<BasementToRoom1>("toRoom1", new { room1 = room, basement }, parent: basement);
        OpenControlDoor();
        Tap(scene["control_box"]);
        Enter("5526");
        Host.Run(1);

        // Tapping the opened door reveals the invisible door that leads out.
        Tap(scene["cell_room_door_opened"]);
        var inviDoor = scene["inviDoor"].GetComponent<invisibleDoorClicked>();
        Assert.True(inviDoor.gameObject.activeSelf);
        Tap(inviDoor);
        // The first trip shows one rewarded video before the fade and footstep.
        Assert.Equal(new[] { Appodeal.REWARDED_VIDEO }, Appodeal.shown);
        Assert.Equal("fade", inviDoor.fadeToBlack.state);
        Assert.Equal(1, inviDoor.footstep.plays);
        Host.Run(0.5f);
        Assert.True(basement.activeSelf);
        Assert.False(room.activeSelf);

        Tap(back);
        Host.Run(0.5f);
        Assert.True(room.activeSelf);
        Assert.False(basement.activeSelf);
        Tap(inviDoor);
        Host.Run(0.5f);
        Assert.True(basement.activeSelf);
        // The second trip adds no ad, so only the first one was recorded.
        Assert.Single(Appodeal.shown);

        Tap(back);
        Host.Run(0.5f);
        // basementload switches straight to the basement without the fade delay the doors use.
        Tap(Add<basementload>("basementload", new { basementLoad = basement, room1 = room }));
        Assert.True(basement.activeSelf);
        Assert.False(room.activeSelf);
    }
}
