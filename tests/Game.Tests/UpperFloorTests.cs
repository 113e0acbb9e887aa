/*
 * Builds the storage room, common area, computer room and closet in the constructor, wiring each
 * clickable component to the objects it shows, hides or removes. Each test plays through one
 * room's puzzles and checks the resulting text lines, active objects, inventory slots, animator
 * states and ad calls. The helpers replay the solutions in the order the game needs them. The desk
 * paperclip opens the safe cover, and the code 21012 then opens the safe with the USB and bulb
 * inside. Screws, both wire-cutter halves and the padlock-opened closet then give the cutter that
 * frees the ladder. Go changes rooms by activating exactly one root, and Host.Run gives delayed
 * reveals and transitions time to finish.
 */
using System.Linq;
using AppodealAds.Unity.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The storage room, the common area, the computer room and the closet, wired as their scene wires them.</summary>
public class UpperFloorTests : GameTest
{
    /// <summary>
    /// The six room roots; Go keeps exactly one of them active.
    /// </summary>
    readonly GameObject storage, common, comp, closet, exit, elevator;

    /// <summary>
    /// Only storage starts active. Several roots are also stored in scene under second keys:
    /// commonRoom, closetRoom, exitRoom, storageRoom and elevator.
    /// </summary>
    public UpperFloorTests()
    {
        storage = Room("StorageRoom");
        common = scene["commonRoom"] = Obj("commonArea", active: false);
        comp = Obj("compRoom", active: false);
        closet = scene["closetRoom"] = Obj("ClosetRoom", active: false);
        exit = scene["exitRoom"] = Obj("ExitRoom", active: false);
        elevator = Obj("Elevator", active: false);
        (scene["storageRoom"], scene["elevator"]) = (storage, elevator);
        Add<adManager>("adManager");

        // storage room
        var storageSwitch = Obj("storage_elevator_switch", parent: storage);
        // The invisible elevator entry starts inactive and shares the switch's collider with the
        // switch component.
        var toElevator = Add<loadStoragetoElevator>("storage_elevator_invi", new { _swtich = storageSwitch.GetComponent<BoxCollider2D>() }, parent: storage, active: false);
        Add<elevator_switch_storageroom>(storageSwitch.name, new { inviElevaatorDoor = toElevator.gameObject, _swtich = storageSwitch.GetComponent<BoxCollider2D>() });
        // elevatorDoorInvi is set after creation because the anonymous initialiser cannot refer to
        // the object still being built.
        toElevator.elevatorDoorInvi = toElevator.gameObject;
        Add<calendarClicked>("calendar", new { zoomObject = Obj("calendar_clue", active: false) }, "colliderStorage", storage);
        Add<boxesClicked>("boxes", tag: "colliderStorage", parent: storage);
        var wallClue = Add<wallClueClicked>("wall_clue", new { zoomObject = Obj("wall_clue_zoom", active: false) }, "colliderStorage", storage, active: false);
        var magnet = Add<magnetClicked>("magnet", new { zoomObject = Obj("magnet_zoom", active: false) }, "colliderStorage", storage, active: false);
        // The trolley's Animator starts disabled. Tapping the trolley enables it and reveals the
        // wall clue and the magnet (S2).
        Obj("trolley", "colliderStorage", storage).AddComponent<Animator>().enabled = false;
        Add<trolleyClicked>("trolley", new { trolleyAnim = scene["trolley"], wallClue = wallClue.gameObject, magnet = magnet.gameObject });
        var closedCabinet = Add<cabinetDoorClosedClicked>("cabinet_door_closed", tag: "colliderStorage", parent: storage).gameObject;
        var puzzle = Obj("cabinet_puzzle_zoom", active: false);
        var lockBox = Add<cabinetDoorlockPuzzleClicked>("cabinet_lock", new { cabinetPuzzleZoom = puzzle }, "colliderStorage", storage).gameObject;
        // Five switches, each with a sprite renderer under the puzzle zoom, and all start on the
        // switch_top sprite.
        var switches = Enumerable.Range(1, 5).Select(i => Add<cabinetDoorPuzzle>("switch" + i, new { sprite1 = Obj("switch" + i, parent: puzzle).GetComponent<SpriteRenderer>() })).ToArray();
        foreach (var s in switches) s.sprite1.sprite = Resources.Load<Sprite>("switch_top");
        var colliders = switches.Select(s => s.GetComponent<BoxCollider2D>()).ToArray();
        // The solver receives every switch sprite and collider, the closed and open door, the lock
        // and the hidden string, which it reveals once the pattern is right.
        Add<cabinetPuzzleSolving>(puzzle.name, new
        {
            one = switches[0].sprite1, two = switches[1].sprite1, three = switches[2].sprite1, four = switches[3].sprite1, five = switches[4].sprite1,
            oneBox = colliders[0], twoBox = colliders[1], threeBox = colliders[2], fourBox = colliders[3], fiveBox = colliders[4],
            closedCabinetDoor = closedCabinet, cabinetPuzzle = lockBox, openCabinetDoor = Obj("cabinet_door_open", parent: storage, active: false),
            _string = Add<stringClicked>("string", new { zoomObject = Obj("string_zoom", active: false) }, "colliderStorage", storage, active: false).gameObject,
        });
        Add<storageRoomKeyClicked>("storage_room_key", new { zoomObject = Obj("storage_room_key_zoom", active: false) }, "colliderStorage", storage);
        var gate = Obj("storage_room_door", "colliderStorage", storage);
        Add<storageRoomDoor>(gate.name, new { thisGate = gate, openGate = Obj("storage_room_door_open", parent: storage, active: false) });
        Add<storageTOcommon>("storage_to_common", parent: storage);

        // common area
        var safeKeypad = Obj("safe_keypad_pzl", active: false);
        // The safe cover starts hidden. Tapping the closed safe with the clip selected removes the
        // safe and uses up the clip (A1).
        var cover = Add<safeKeypadClicked>("safekeypad_open", new { keypad = safeKeypad }, "colliderCommonArea", common, active: false).gameObject;
        var safe = Obj("safe_close", "colliderCommonArea", common);
        Add<safeClosedClicked>(safe.name, new { safeclose = safe, safeopen = cover });
        // The five code digits start empty.
        foreach (var n in new[] { "num1", "num2", "num3", "num4", "num5" }) Add<Text>(n, parent: safeKeypad).text = "";
        // Keys 0 to 9 are built in order and reduced to their colliders, so keys[i] is digit i
        // when passed to safeSwitch as cube0 to cube9.
        var keys = new MonoBehaviour[]
        {
            Add<safePuzzle0>("safe0", parent: safeKeypad), Add<safePuzzle>("safe1", parent: safeKeypad), Add<safePuzzle2>("safe2", parent: safeKeypad),
            Add<safePuzzle3>("safe3", parent: safeKeypad), Add<safePuzzle4>("safe4", parent: safeKeypad), Add<safePuzzle5>("safe5", parent: safeKeypad),
            Add<safePuzzle6>("safe6", parent: safeKeypad), Add<safePuzzle7>("safe7", parent: safeKeypad), Add<safePuzzle8>("safe8", parent: safeKeypad),
            Add<safePuzzle9>("safe9", parent: safeKeypad),
        }.Select(k => k.GetComponent<BoxCollider2D>()).ToArray();
        // The reset key owns the switch_turned object, which safeSwitch also receives through the
        // scene lookup.
        var reset = Add<safePuzzleReset>("safe_reset", new { safeSwitch = Obj("switch_turned", parent: safeKeypad, active: false) }, parent: safeKeypad);
        var safeOpen = Obj("safe_open", "colliderCommonArea", common, active: false);
        Add<safeSwitch>("safe_switch", new
        {
            _switchTurned = scene["switch_turned"], keypad = safeKeypad, safeOpen, reset = reset.GetComponent<BoxCollider2D>(),
            cube0 = keys[0], cube1 = keys[1], cube2 = keys[2], cube3 = keys[3], cube4 = keys[4], cube5 = keys[5], cube6 = keys[6], cube7 = keys[7], cube8 = keys[8], cube9 = keys[9],
        }, parent: safeKeypad);
        var safeZoom = Obj("safe_zm", active: false);
        Add<safeOpenClicked>(safeOpen.name, new
        {
            safeZoom,
            usb = Add<usbClicked>("usb", new { smallUsb = Obj("safe_usb", parent: common) }, parent: safeZoom, active: false).gameObject,
            bulb = Add<bulbClicked>("bulb", new { smallbulb = Obj("safe_bulb", parent: common) }, parent: safeZoom, active: false).gameObject,
        });
        // The placed ladder starts hidden with its own Animator. inviLadder is the spot where the
        // inventory ladder is used, and way_up is given the ladder so it leads out once the ladder
        // is placed (A2).
        var ladder = Add<commonRoomLadderClicked>("ladder", parent: common, active: false).gameObject;
        ladder.AddComponent<Animator>();
        Add<inviLadderClicked>("inviLadder", new { _ladder = ladder, inviLadder = Obj("inviLadder", "colliderCommonArea", common), ladderAnim = ladder.GetComponent<Animator>() });
        Add<commonRoomtoExit>("way_up", new { ladder }, "colliderCommonArea", common);
        Add<commonRoomtoCompRoom>("common_to_comp", parent: common);
        Add<commonRoomtoStorage>("common_to_storage", parent: common);

        // computer room
        var keyboard = Obj("keyboard", active: false);
        // The chain is: computer, then computer_on 1, then the keyboard zoom. computer_dummy
        // reopens the keyboard after it has been closed.
        var computerOn = Add<compOn1Clicked>("computer_on 1", new { computer_dummy = Obj("computer_dummy", active: false), zoomKeyboard = keyboard }, "colliderCommonArea", comp, active: false);
        Add<computer_dummy_clicked>("computer_dummy", new { keyboard });
        Add<computerClicked>("computer", new { computer = Obj("computer", "colliderCommonArea", comp), compOn1 = computerOn.gameObject });
        // Six empty password slots.
        foreach (var n in new[] { "text1", "text2", "text3", "text4", "text5", "text6" }) Add<Text>(n, parent: keyboard).text = "";
        // Keys are created for 6, 8, 2, M, B, 9, A and backspace.
        Add<key6>("key6", parent: keyboard);
        Add<key8>("key8", parent: keyboard);
        Add<key2>("key2", parent: keyboard);
        Add<keyM>("keyM", parent: keyboard);
        Add<keyB>("keyB", parent: keyboard);
        Add<key9>("key9", parent: keyboard);
        Add<keyA>("keyA", parent: keyboard);
        Add<backSpace>("backSpace", parent: keyboard);
        var solved = Add<compOnClicked>("computer_solved", new { zoomObject = Obj("computer_zoom", active: false) }, "colliderCommonArea", comp, active: false).gameObject;
        // Enter receives every object a correct password changes: the dummy and first-on screens,
        // the solved screen, the clue, the keyboard and the text background.
        Add<EnterClicked>("enter", new { comp_dummy = scene["computer_dummy"], comp_solved = solved, zoomClue = Obj("computer_clue", active: false), keyboard, _txtBG = textBG, compOn1 = computerOn.gameObject }, parent: keyboard);
        Add<keyboardExitClicked>("keyboard_exit", new { keyboard, _text = newText.gameObject, _textBG = textBG }, parent: keyboard);
        Add<mClicked>("m_clue", tag: "colliderCommonArea", parent: comp);
        Add<eightClicked>("eight_clue", tag: "colliderCommonArea", parent: comp);
        Add<bulletinClicked>("bulletin", tag: "colliderCommonArea", parent: comp);
        var uv = Obj("uvlight", parent: comp, active: false);
        Add<desk_lamp_clicked>("desk_lamp", new { uvlight = uv, deskLamp = Obj("desk_lamp", "colliderCommonArea", comp) });
        Add<desk_clicked>("desk", new
        {
            deskZoom = Obj("desk_zm", active: false), desklightedZoom = Obj("desklighted_zm", active: false), uvlight = uv,
            paperclip = Add<paperclipClicked>("paperclip", new { deskPaperclip = Obj("desk_paperclip", parent: comp) }, active: false).gameObject,
            screws = Add<screwsClicked>("screws", new { deskScrews = Obj("desk_screws", parent: comp) }, active: false).gameObject,
        }, "colliderCommonArea", comp);
        Add<_boxesClicked>("boxes_comp", new { boxesZoom = Obj("boxes_zm", active: false), wc1 = Add<wc01Clicked>("wc01", active: false).gameObject }, "colliderCommonArea", comp);
        var hasp = Obj("closet_pzle_hasp", active: false);
        // Twelve padlock buttons start tagged unclicked, each with an inactive sprite child. In P3
        // a tap tags a button clicked and shows its sprite, and a second tap leaves it unclicked.
        for (int i = 1; i <= 12; i++)
        {
            Add<padlockButtonclicked>("button" + i, tag: "unclicked", parent: hasp);
            Obj("sprite" + i, parent: scene["button" + i], active: false);
        }
        var toCloset = Add<compRoomtoCloset>("closet_invi", parent: comp, active: false).gameObject;
        var closetDoor = Add<closetDoorClicked>("dr_smallstorage_close", new { closetPuzleZoom = hasp }, "colliderCommonArea", comp).gameObject;
        Add<closetDoorPuzzle>(hasp.name, new { closedDoor = closetDoor, openDoor = Obj("closet_door_open", parent: comp, active: false), inviDoor = toCloset, zoomBGcollider = zoomBG, keypad = hasp });
        Add<compRoomtoCommonRoom>("comp_to_common", parent: comp);

        // closet
        Add<wc02Clicked>("wc02", new { zoomObject = Obj("wc02_zm", active: false) }, "colliderCommonArea", closet);
        var tie2 = Obj("cable_tie_02", parent: closet);
        Add<cable_tieClicked>("cable_tie_01", new { cableObject = Obj("cable_tie_01", "colliderCommonArea", closet), cabletie2 = tie2 });
        Add<ladderClicked>("ladder_closet", new { zoomladder = Obj("ladder_zm", active: false) }, "colliderCommonArea", closet);
        Add<closetTOCompRoom>("closet_to_comp", parent: closet);

        // Three zoom-background handlers share one zoomBG object. The common-area one also gets
        // both desk zooms, and P2 shows that tapping zoomBG hides each of them.
        Add<zoom_bg_storage>("zoomBG");
        Add<zoomBGCommonAreaClicked>("zoomBG");
        Add<zoomBGcommonArea>("zoomBG", new { deskZoom = scene["desk_zm"], desklightedZoom = scene["desklighted_zm"] });
        Host.Frame();
    }

    /// <summary>Walks into a room: its root is the only one active.</summary>
    void Go(GameObject room)
    {
        foreach (var r in new[] { storage, common, comp, closet, exit, elevator }) r.SetActive(r == room);
        Host.Frame();
    }

    /// <summary>
    /// The scene lookup runs at each tap, so a name is resolved only after the earlier taps in the
    /// list have run.
    /// </summary>
    void Press(params string[] names)
    {
        foreach (var n in names) Tap(scene[n]);
    }

    /// <summary>
    /// Opens the lock zoom and sets switch1, switch4 and switch5 twice. One second lets the door
    /// open.
    /// </summary>
    void SolveCabinet()
    {
        Tap(scene["cabinet_lock"]);
        Press("switch1", "switch4", "switch5", "switch5");
        Host.Run(1);
    }

    /// <summary>
    /// Leaves the player in the computer room with the desk zoom closed again.
    /// </summary>
    void TakeDeskItem(string item)
    {
        Go(comp);
        Press("desk", item, "zoomBG");
    }

    /// <summary>
    /// Takes the clip from the desk, removes the cover, enters 21012, turns the switch and waits 1
    /// s, ending with safe_open tappable in the common area.
    /// </summary>
    void OpenSafe()
    {
        TakeDeskItem("paperclip");
        Go(common);
        Select("inv_clip");
        Press("safe_close", "safekeypad_open", "safe2", "safe1", "safe0", "safe1", "safe2", "safe_switch");
        Host.Run(1);
    }

    /// <summary>
    /// The padlock code is buttons 1, 2, 5, 7, 8, 10 and 12. P3 shows the door removed after 0.5 s
    /// and the zoom closed 1 s later, so 1.5 s covers both.
    /// </summary>
    void OpenCloset()
    {
        Go(comp);
        Press("dr_smallstorage_close", "button1", "button2", "button5", "button7", "button8", "button10", "button12");
        Host.Run(1.5f);
    }

    /// <summary>
    /// Collects the screws, the first cutter half from the boxes and the second from the opened
    /// closet, then selects all three and combines them into inv_wc.
    /// </summary>
    void TakeWireCutter()
    {
        TakeDeskItem("screws");
        Press("boxes_comp", "wc01", "zoomBG");
        OpenCloset();
        Go(closet);
        Tap(scene["wc02"]);
        Host.Run(1);
        foreach (var item in new[] { "inv_screws", "inv_wc01", "inv_wc02" }) Select(item);
        Tap(combine);
        Host.Run(1);
    }

    /// <summary>
    /// Cutting the ties needs 5.3 s before the ladder can be picked up.
    /// </summary>
    void TakeLadder()
    {
        TakeWireCutter();
        Select("inv_wc");
        Tap(scene["cable_tie_01"]);
        Host.Run(5.3f);
        Tap(scene["ladder_closet"]);
        Host.Run(1);
    }

    /// <summary>
    /// The switch blocks further clicks at 1 s. The entry appears after 4 s with the upper elevator
    /// door in StorageElevatorAOpen, tapping the entry leads into the elevator, and the switch's
    /// collider ends enabled.
    /// </summary>
    [Fact]
    public void S1_the_storage_switch_opens_the_elevator_and_its_door_leads_in()
    {
        var button = scene["storage_elevator_switch"];
        var entry = scene["storage_elevator_invi"];
        Tap(button);
        Host.Run(1);
        Assert.False(Host.Click(button));
        Host.Run(3);
        Assert.True(entry.activeSelf);
        Assert.Equal("StorageElevatorAOpen", scene["elevatorDoorUpper"].GetComponent<Animator>().state);

        Tap(entry);
        Host.Run(0.5f);
        Assert.True(elevator.activeSelf);
        Assert.False(storage.activeSelf || entry.activeSelf);
        Assert.True(button.GetComponent<BoxCollider2D>().enabled);
    }

    [Fact]
    public void S2_the_calendar_boxes_and_wall_clue_show_their_lines_and_the_trolley_reveals_two()
    {
        var calendar = scene["calendar"];
        Says(calendar, 56);
        Assert.True(scene["calendar_clue"].activeSelf && zoomBG.activeSelf);
        Assert.False(calendar.GetComponent<BoxCollider2D>().enabled);
        Host.Run(3);
        Assert.False(scene["calendar_clue"].activeSelf || zoomBG.activeSelf);
        Says(calendar, 57);
        Host.Run(3);
        Says(scene["boxes"], 63);

        // The trolley reveals the magnet and wall clue and starts its animator; the wall clue
        // gives 58 with a zoom, then 59 on a later tap.
        Tap(scene["trolley"]);
        Assert.True(scene["magnet"].activeSelf && scene["wall_clue"].activeSelf);
        Assert.True(scene["trolley"].GetComponent<Animator>().enabled);
        Host.Run(2);
        Says(scene["wall_clue"], 58);
        Assert.True(scene["wall_clue_zoom"].activeSelf);
        Host.Run(3);
        Says(scene["wall_clue"], 59);
    }

    /// <summary>
    /// The first tap on switch1 changes its sprite to switch_middle_down. Closing the zoom early
    /// hides it and re-enables the cabinet collider.
    /// </summary>
    [Fact]
    public void S3_the_cabinet_switches_open_it_and_string_and_magnet_are_combined()
    {
        var cabinet = scene["cabinet_door_closed"];
        Says(cabinet, 61, 62);

        Tap(scene["cabinet_lock"]);
        Assert.True(scene["cabinet_puzzle_zoom"].activeSelf && zoomBG.activeSelf);
        Tap(scene["switch1"]);
        Assert.Equal("switch_middle_down", scene["switch1"].GetComponent<SpriteRenderer>().sprite.name);
        Tap(zoomBG);
        Assert.False(scene["cabinet_puzzle_zoom"].activeSelf || zoomBG.activeSelf);
        Assert.True(cabinet.GetComponent<BoxCollider2D>().enabled);

        Tap(scene["cabinet_lock"]);
        Press("switch1", "switch1", "switch4", "switch5", "switch5");
        Assert.Equal(Line(64), newText.text);
        Assert.True(scene["string"].activeSelf && scene["cabinet_door_open"].activeSelf);
        Host.Run(1);
        Assert.False(cabinet || zoomBG.activeSelf || scene["cabinet_puzzle_zoom"]);

        Says(scene["string"], 71);
        Host.Run(1);
        Tap(scene["trolley"]);
        Host.Run(2);
        Says(scene["magnet"], 60);
        Host.Run(1);
        // Items take inventory slots in pick-up order, and combining puts the result in slot 0 and
        // empties the rest.
        Assert.Equal(new[] { "inventory_string", "inventory_magnet", null, null, null }, Inventory);
        Select("inventory_string");
        Select("inventory_magnet");
        Says(combine, 67);
        Host.Run(1);
        Assert.Equal(new[] { "inventory_string_and_magnet", null, null, null, null }, Inventory);
    }

    [Fact]
    public void S4_the_magnet_on_a_string_fishes_out_the_key_that_opens_the_gate()
    {
        var key = scene["storage_room_key"];
        var gate = scene["storage_room_door"];
        Says(key, 68, 69);
        Says(gate, 65);

        SolveCabinet();
        Tap(scene["string"]);
        Host.Run(1);
        Tap(scene["trolley"]);
        Host.Run(2);
        Tap(scene["magnet"]);
        Host.Run(1);
        Select("inventory_string");
        Select("inventory_magnet");
        Tap(combine);
        Host.Run(1);
        Select("inventory_string_and_magnet");
        Says(key, 70);
        Host.Run(1);
        Assert.Equal(new[] { "inventory_storage_key", null, null, null, null }, Inventory);
        Assert.False(key);

        // The gate animation needs about 2.3 s before the open gate replaces the closed one.
        Select("inventory_storage_key");
        Tap(gate);
        Assert.Equal("gateAnim", scene["openGateAnim"].GetComponent<Animator>().state);
        Host.Run(2.3f);
        Assert.True(scene["storage_room_door_open"].activeSelf);
        Assert.False(gate);
        Tap(scene["storage_to_common"]);
        Host.Run(0.5f);
        Assert.True(common.activeSelf);
        Assert.False(storage.activeSelf);
    }

    [Fact]
    public void A1_the_paperclip_opens_the_safe_cover_and_21012_opens_the_safe()
    {
        Go(common);
        var safe = scene["safe_close"];
        Says(safe, 74, 75);

        TakeDeskItem("paperclip");
        Go(common);
        Select("inv_clip");
        Tap(safe);
        Assert.False(safe);
        Assert.Equal(new string[5], Inventory);
        Tap(scene["safekeypad_open"]);
        Assert.True(scene["safe_keypad_pzl"].activeSelf && zoomBG.activeSelf);
        // 11111 lights the red LED. Reset clears the digits, the LED and the turned switch.
        Press("safe1", "safe1", "safe1", "safe1", "safe1", "safe_switch");
        Assert.True(scene["redLed"].activeSelf);
        Tap(scene["safe_reset"]);
        Assert.Equal("", scene["num1"].GetComponent<Text>().text);
        Assert.False(scene["redLed"].activeSelf || scene["switch_turned"].activeSelf);
        Tap(zoomBG);
        Assert.False(scene["safe_keypad_pzl"].activeSelf || zoomBG.activeSelf);

        // 21012 lights the green LED and retags the keypad keypadCommonSolved. One second later
        // the safe is open and the cover removed.
        Press("safekeypad_open", "safe2", "safe1", "safe0", "safe1", "safe2", "safe_switch");
        Assert.True(scene["greenLed"].activeSelf);
        Assert.Equal("keypadCommonSolved", scene["safe_keypad_pzl"].tag);
        Host.Run(1);
        Assert.True(scene["safe_open"].activeSelf);
        Assert.False(zoomBG.activeSelf || scene["safekeypad_open"]);

        Press("safe_open", "usb");
        Assert.Equal(Line(78), newText.text);
        Says(scene["bulb"], 79);
        Assert.Equal(new[] { "inv_usb", "inv_bulb", null, null, null }, Inventory);
        Tap(zoomBG);
        Assert.False(scene["safe_zm"].activeSelf || zoomBG.activeSelf);
        Assert.True(scene["safe_open"].GetComponent<BoxCollider2D>().enabled);
    }

    [Fact]
    public void A2_the_ladder_is_placed_below_the_way_up_and_leads_to_the_exit_room()
    {
        Go(common);
        var wayUp = scene["way_up"];
        Says(wayUp, 72, 73);

        TakeLadder();
        Go(common);
        Select("inv_ladder");
        Tap(scene["inviLadder"]);
        Assert.True(scene["ladder"].activeSelf);
        Assert.Equal("ladderAnim", scene["ladder"].GetComponent<Animator>().state);
        Assert.False(scene["inviLadder"]);
        // The first tap on the placed ladder shows one rewarded video and reaches the exit room
        // within 0.5 s. Later trips by ladder or way up show no further ad.
        Tap(scene["ladder"]);
        Assert.Equal(new[] { Appodeal.REWARDED_VIDEO }, Appodeal.shown);
        Host.Run(0.5f);
        Assert.True(exit.activeSelf);
        Assert.False(common.activeSelf);

        Go(common);
        Tap(scene["ladder"]);
        Host.Run(0.5f);
        Assert.True(exit.activeSelf);
        Assert.Single(Appodeal.shown);
        Go(common);
        Tap(wayUp);
        Host.Run(0.5f);
        Assert.True(exit.activeSelf);
    }

    /// <summary>
    /// The computer-room door shows a rewarded video; the storage door plays the fade animation.
    /// Each reaches its room within 0.5 s.
    /// </summary>
    [Fact]
    public void A3_the_common_area_doors_lead_to_the_computer_room_and_the_storage_room()
    {
        Go(common);
        Tap(scene["common_to_comp"]);
        Assert.Equal(new[] { Appodeal.REWARDED_VIDEO }, Appodeal.shown);
        Host.Run(0.5f);
        Assert.True(comp.activeSelf);
        Assert.False(common.activeSelf);

        Go(common);
        Tap(scene["common_to_storage"]);
        Assert.Equal("fade", scene["fadeToBlack"].GetComponent<Animator>().state);
        Host.Run(0.5f);
        Assert.True(storage.activeSelf);
        Assert.False(common.activeSelf);
    }

    [Fact]
    public void P1_the_usb_starts_the_computer_and_682MB9_is_the_password()
    {
        Go(comp);
        var computer = scene["computer"];
        Says(computer, 80);
        Says(scene["m_clue"], 86);
        Says(scene["eight_clue"], 76);

        OpenSafe();
        Press("safe_open", "usb", "zoomBG");
        Go(comp);
        Select("inv_usb");
        Tap(computer);
        Assert.False(computer);
        Tap(scene["computer_on 1"]);
        Assert.True(scene["keyboard"].activeSelf);
        // Reads the six password slots in order.
        string Typed() => string.Concat(Enumerable.Range(1, 6).Select(i => scene["text" + i].GetComponent<Text>().text));
        Press("key6", "key8", "key2", "keyM", "keyB", "keyA", "key9");
        Assert.Equal("682MBA", Typed());
        Says(scene["enter"], 93);
        Tap(scene["keyboard_exit"]);
        Assert.False(scene["keyboard"].activeSelf || textBG.activeSelf);

        Tap(scene["computer_dummy"]);
        Press("backSpace", "key9");
        Assert.Equal("682MB9", Typed());
        Tap(scene["enter"]);
        // A correct entry removes the dummy and first-on screens. After 3 s the keyboard is gone,
        // and the solved screen opens its zoom.
        Assert.True(scene["computer_solved"].activeSelf && scene["computer_clue"].activeSelf);
        Assert.False(scene["computer_dummy"] || scene["computer_on 1"]);
        Host.Run(3);
        Assert.False(scene["keyboard"] || zoomBG.activeSelf);
        Tap(scene["computer_solved"]);
        Assert.True(scene["computer_zoom"].activeSelf);
    }

    [Fact]
    public void P2_the_bulb_lights_the_desk_lamp_and_the_desk_and_boxes_give_their_items()
    {
        Go(comp);
        var lamp = scene["desk_lamp"];
        Says(lamp, 82);
        Says(scene["bulletin"], 84, 85);

        Press("desk", "screws");
        Assert.True(scene["desk_zm"].activeSelf && scene["paperclip"].activeSelf);
        Assert.Equal(Line(88), newText.text);
        Says(scene["paperclip"], 89);
        Assert.Equal(new[] { "inv_screws", "inv_clip", null, null, null }, Inventory);
        Assert.False(scene["desk_screws"] || scene["desk_paperclip"]);
        Tap(zoomBG);
        Assert.False(scene["desk_zm"].activeSelf || zoomBG.activeSelf);

        Press("boxes_comp", "wc01");
        Assert.Equal(Line(90), newText.text);
        Tap(zoomBG);
        Assert.False(scene["boxes_zm"].activeSelf);

        Select("inv_clip");
        Go(common);
        Press("safe_close", "safekeypad_open", "safe2", "safe1", "safe0", "safe1", "safe2", "safe_switch");
        Host.Run(1);
        Press("safe_open", "bulb", "zoomBG");
        Go(comp);
        Select("inv_bulb");
        // The bulb in the lamp shows the UV light and removes the lamp, and the desk then opens
        // its lit zoom.
        Tap(lamp);
        Assert.True(scene["uvlight"].activeSelf);
        Assert.False(lamp);
        Tap(scene["desk"]);
        Assert.True(scene["desklighted_zm"].activeSelf);
        Tap(zoomBG);
        Assert.False(scene["desklighted_zm"].activeSelf);
    }

    [Fact]
    public void P3_the_closet_padlock_opens_with_the_right_seven_buttons()
    {
        Go(comp);
        Says(scene["dr_smallstorage_close"], 91);
        Assert.True(scene["closet_pzle_hasp"].activeSelf);
        Press("button1", "button3", "button3");
        Assert.True(scene["sprite1"].activeSelf);
        Assert.Equal(new[] { "clicked", "unclicked" }, new[] { scene["button1"].tag, scene["button3"].tag });
        Press("button2", "button5", "button7", "button8", "button10");
        Assert.True(scene["dr_smallstorage_close"]);
        Says(scene["button12"], 92);
        Assert.Equal("padlockAnim", scene["padlock"].GetComponent<Animator>().state);
        Host.Run(0.5f);
        Assert.False(scene["dr_smallstorage_close"]);
        Assert.True(scene["closet_door_open"].activeSelf && scene["closet_invi"].activeSelf);
        Host.Run(1);
        Assert.False(zoomBG.activeSelf || scene["closet_pzle_hasp"]);

        // The closet entry and the closet and computer-room doors each take 0.5 s.
        Tap(scene["closet_invi"]);
        Host.Run(0.5f);
        Assert.True(closet.activeSelf);
        Tap(scene["closet_to_comp"]);
        Host.Run(0.5f);
        Assert.True(comp.activeSelf);
        Tap(scene["comp_to_common"]);
        Host.Run(0.5f);
        Assert.True(common.activeSelf);
        Assert.False(comp.activeSelf || closet.activeSelf);
    }

    [Fact]
    public void K1_the_wire_cutter_cuts_the_cable_ties_and_frees_the_ladder()
    {
        Go(closet);
        var ties = scene["cable_tie_01"];
        Says(ties, 95, 96);
        Says(scene["ladder_closet"], 97);
        Says(scene["wc02"], 94);
        Host.Run(1);

        TakeDeskItem("screws");
        Press("boxes_comp", "wc01", "zoomBG");
        foreach (var item in new[] { "inv_screws", "inv_wc01", "inv_wc02" }) Select(item);
        Tap(combine);
        Host.Run(1);
        Assert.Equal(new[] { "inv_wc", null, null, null, null }, Inventory);
        Go(closet);
        Select("inv_wc");
        Tap(ties);
        Assert.Equal(new string[5], Inventory);
        Host.Run(5.3f);
        Assert.False(ties || scene["cable_tie_02"]);
        Says(scene["ladder_closet"], 99);
        Host.Run(1);
        Assert.Equal("inv_ladder", Inventory[0]);
        Assert.False(scene["ladder_closet"]);
    }
}
