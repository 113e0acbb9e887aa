/*
 * Exercises the shared HUD scripts: the intro, the message box timer, inventory selection and
 * combining, hints, in-game settings and the room-jump buttons. Each test builds the HUD with
 * Room, or plain objects in the jump test, and adds the script under test by name through the
 * builder. Timed effects are checked just before and just after their deadline with Host.Run. For
 * example, the intro is checked at 20.8 seconds and again at 21.2 seconds.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HudTests : GameTest
{
    [Fact]
    public void H6_in_game_settings_cycle_the_language_and_show_its_flag()
    {
        var room = Room();
        var window = Obj("window", "colroom1", room);
        var basement = Obj("basement");
        var open = Add<settingsScript>("settingsIcon", new { language });
        Tap(open);
        // Opening settings disables the collider of the room's tagged window, so room taps are
        // blocked behind the panel.
        Assert.True(open._settings.activeSelf);
        Assert.False(window.GetComponent<BoxCollider2D>().enabled);

        // Six flags with only the English one active, matching the starting language tag set in
        // Room.
        var flags = new[] { "englishUK", "french", "japanese", "mandarin", "russian", "spanish" }.Select(n => Obj(n, active: n == "englishUK")).ToArray();
        var button = Add<englishUSAclicked>("languageButton");
        // Each tap moves to the next language, and the sixth tap wraps back to English.
        var order = new[] { "French", "Japanese", "Mandarin", "Russian", "Spanish", "English" };
        for (int i = 0; i < order.Length; i++)
        {
            Tap(button);
            Assert.Equal(order[i], language.tag);
            // The text file loaded is named after the same language as the tag.
            Assert.Equal(order[i], languageChange.TextFile.name);
            // The flags are cleared first, so the check sees only what the new indicator turns on.
            foreach (var f in flags) f.SetActive(false);
            var indicator = Add<langIndicator>("indicator" + i);
            Host.Frame();
            // The flag index is one ahead of the order index: tap 0 gives French and flag 1, and
            // tap 5 gives English and, wrapping, flag 0.
            Assert.Equal(new[] { flags[(i + 1) % 6] }, flags.Where(f => f.activeSelf));
            // The indicator destroys itself within the frame it acts in.
            Assert.False(indicator);
        }

        Tap(Add<closeSettings>("closeSettings", new { settingsButton = open.gameObject, language }));
        Assert.True(window.GetComponent<BoxCollider2D>().enabled);
        // Closing settings also hides the language object, not only the panel.
        Assert.False(language.activeSelf || open._settings.activeSelf);

        room.SetActive(false);
        Tap(Add<restart>("restart", new { room1 = room }));
        Assert.True(room.activeSelf);
        // Wire connects restart's basement field by name to the "basement" object built above,
        // which restart hides.
        Assert.False(basement.activeSelf);
    }

    [Fact]
    public void H1_the_intro_shows_its_lines_and_blocks_the_room_for_21_seconds()
    {
        var room = Room();
        var wall = Obj("wall", "colroom1", room);
        var skip = Obj("Skip");
        var intro = Add<textIntroScript>("intro", new { skip = Add<Text>("skipText", parent: skip) });
        Host.Frame();
        // The three intro lines and the skip label come from consecutive lines of the language
        // file.
        Assert.Equal(new[] { Line(130), Line(131), Line(132), Line(133) }, new[] { intro.txt1.text, intro.txt2.text, intro.txt3.text, intro.skip.text });
        Assert.False(wall.GetComponent<BoxCollider2D>().enabled || intro._settings.GetComponent<BoxCollider2D>().enabled);
        Host.Run(20.8f);
        // At 20.8 seconds the wall's collider is still off, so the tap is not delivered.
        Assert.False(Host.Click(wall));

        Host.Run(0.4f);
        Assert.True(wall.GetComponent<BoxCollider2D>().enabled && intro._settings.GetComponent<BoxCollider2D>().enabled);
        // By 21.2 seconds the colliders are back, and the intro and Skip objects are destroyed.
        Assert.False(intro || skip);
    }

    [Fact]
    public void H1_skip_frees_the_room_at_once()
    {
        var room = Room();
        var wall = Obj("wall", "colroom1", room);
        var intro = Add<textIntroScript>("intro");
        // The skip button is pointed at this intro's object, which it frees and destroys at once.
        var skip = Add<skip>("Skip", new { introanim = intro.gameObject });
        Host.Frame();
        Tap(skip);
        Assert.True(wall.GetComponent<BoxCollider2D>().enabled && intro._settings.GetComponent<BoxCollider2D>().enabled && intro._settings.activeSelf);
        Assert.False(intro || skip);
    }

    [Fact]
    public void H2_the_message_box_hides_three_seconds_after_its_last_change()
    {
        var room = Room();
        Tap(Add<concretewallClicked>("wall", tag: "colroom1", parent: room));
        Assert.True(textBG.activeSelf && newText.gameObject.activeSelf);
        Assert.Equal(Line(29), newText.text);
        Host.Run(2);
        Says(Add<windowClicked>("window", tag: "colroom1", parent: room), 12);
        // The window tap at two seconds restarts the timer: at 4.7 seconds the box is still shown,
        // 2.7 seconds after the change.
        Host.Run(2.7f);
        Assert.True(textBG.activeSelf);
        Host.Run(0.4f);
        // By 3.1 seconds after the last change, both the background and the text are hidden.
        Assert.False(textBG.activeSelf || newText.gameObject.activeSelf);
    }

    [Fact]
    public void H3_a_slot_tap_selects_and_deselects_its_item_and_items_move_left()
    {
        var room = Room();
        Pick<Clicked>("wrench", "cell_room_wrench_zoom", room);
        Pick<StoolClicked>("stool", "stool_zoom", room);
        Assert.Equal(new[] { "inventory_wrench", "inventory_stool", null, null, null }, Inventory);

        Tap(slots[1]);
        // Selecting swaps in the "_selected" sprite, sets a selection tag and shows that item's
        // line.
        Assert.Equal(new[] { "inventory_stool_selected", "stool_selected", Line(102) }, new[] { slots[1].sprite.name, slots[1].tag, newText.text });
        Tap(slots[1]);
        Assert.Equal(new[] { "inventory_stool", "not_selected" }, new[] { slots[1].sprite.name, slots[1].tag });

        Tap(slots[0]);
        // The wrench's selection tag equals its selected sprite name, unlike the stool's
        // "stool_selected".
        Assert.Equal(new[] { "inventory_wrench_selected", "inventory_wrench_selected", Line(101) }, new[] { slots[0].sprite.name, slots[0].tag, newText.text });
        Tap(Add<wrenchpuzzle>("cell_room_pipe", tag: "colroom1", parent: room));
        Host.Frame();
        // Using the wrench empties its slot, and the stool moves left to slot 0 after the extra
        // frame.
        Assert.Equal(new[] { "inventory_stool", null, null, null, null }, Inventory);
    }

    [Fact]
    public void H4_combine_turns_hammer_stool_and_nails_into_the_fixed_stool()
    {
        var room = Room();
        Pick<Clicked>("wrench", "cell_room_wrench_zoom", room);
        // The wrench fills slot 0 first, so the fixed stool must land in slot 1 beside it.
        FixStool(room);
        Assert.Equal(Line(26), newText.text);
        Assert.Equal(new[] { "inventory_wrench", "inventory_stool_fixed", null, null, null }, Inventory);
        // Combining destroys the check object and the stool close-up and hides the zoom
        // background.
        Assert.False(scene["hsnCheck"] || zoomBG.activeSelf || scene["stool_zoomm"]);

        Tap(slots[0]);
        Tap(slots[1]);
        Says(combine, 55);
        Assert.Equal(new[] { "inventory_wrench_selected", "inventory_stool_fixed_selected", null, null, null }, Inventory);

        var glow = Add<glow2Timer>("combineGlow");
        Host.Run(2.1f);
        Assert.False(glow.gameObject.activeSelf);
        glow.gameObject.SetActive(true);
        Host.Run(2.1f);
        // The glow hides itself about two seconds after each activation, not only the first.
        Assert.False(glow.gameObject.activeSelf);
    }

    [Fact]
    public void H5_text_hints_wait_for_the_cooldown_and_close_on_a_tap_or_after_8_seconds()
    {
        var room = Room();
        Obj("wrench", "colroom1", room);
        var panel = Obj("Hint", active: false);
        var button = Add<hintScriptTextOnly>("hintButton", new { hint = panel, newText = Add<Text>("hintText", parent: panel) });
        Add<hintClose>("hintClose", new { hint = panel }, parent: panel);
        Host.Frame();
        Tap(button);
        // Before the cooldown ends, a tap shows the no-hint sign and the hourglass animation but
        // not the panel.
        Assert.True(button.nohint.activeSelf);
        Assert.Equal("hintHourGlass", button.hintHourGlass.state);
        Assert.False(panel.activeSelf);

        Host.Run(30);
        Tap(button);
        Assert.True(panel.activeSelf);
        Assert.Equal(Line(150), button.newText.text);
        Tap(scene["hintClose"]);
        Assert.False(panel.activeSelf);

        Host.Run(30);
        Tap(button);
        Host.Run(7.8f);
        Assert.True(panel.activeSelf);
        Host.Run(0.4f);
        // Left alone, the panel closes between 7.8 and 8.2 seconds after opening.
        Assert.False(panel.activeSelf);
    }

    [Fact]
    public void H5_the_cell_room_hint_makes_the_next_object_glow_after_6_seconds()
    {
        var room = Room();
        var wrench = Obj("wrench", "colroom1", room);
        var glow = Resources.Load<Material>("glowBlue");
        var plain = new Material();
        var buttonObject = Obj("hintButton");
        var button = Add<hintScript>("hintButton", new { newMat = glow, oldMat = plain, hintCollider = buttonObject.GetComponent<BoxCollider2D>() });
        Host.Frame();
        // The button's collider is off for the first six seconds, so the click is not delivered.
        Assert.False(Host.Click(buttonObject));
        Host.Run(6.1f);

        Tap(button);
        Assert.True(button._animator.gameObject.activeSelf);
        // The animator is set to the wrench's name, and the wrench cannot be tapped while the hint
        // runs.
        Assert.Equal("wrench", button._animator.state);
        Assert.False(wrench.GetComponent<BoxCollider2D>().enabled);
        Host.Run(2);
        // Two seconds in, the wrench wears the glow material.
        Assert.Same(glow, wrench.GetComponent<SpriteRenderer>().material);
        Host.Run(3);
        Assert.Same(plain, wrench.GetComponent<SpriteRenderer>().material);
        // At five seconds the plain material and the collider are back, and the animator is
        // hidden.
        Assert.True(wrench.GetComponent<BoxCollider2D>().enabled);
        Assert.False(button._animator.gameObject.activeSelf);
    }

    [Fact]
    public void H7_room_jumps_show_their_room_only_and_testing_plays_four_times()
    {
        // The tuple stores extra names for the same room objects, so Wire connects scripts whose
        // fields use other names to them.
        var rooms = new[] { "room1", "_basement", "elevator", "storage", "common", "computer", "closet", "exit" }.Select(n => Obj(n)).ToArray();
        (scene["_elevator"], scene["_storage"], scene["basement"], scene["storageRoom"], scene["commonArea"]) =
            (scene["elevator"], scene["storage"], scene["_basement"], scene["storage"], scene["common"]);
        void Jump<T>(string room) where T : Component, new()
        {
            // Each jump script goes on its own object named after its type, then must leave
            // exactly one room active.
            Tap(Add<T>("jump" + typeof(T).Name));
            Assert.Equal(new[] { room }, rooms.Where(r => r.activeSelf).Select(r => r.name));
        }
        Jump<basement>("_basement");
        Jump<closetRoom>("closet");
        Jump<comRoom>("computer");
        Jump<elevator>("elevator");
        Jump<exitroom>("exit");
        Jump<Commonroom>("common");
        Jump<storage>("storage");
        // room1 is turned back on so commonroomLoad is shown to hide it too.
        scene["room1"].SetActive(true);
        Jump<commonroomLoad>("common");

        var test = Add<testing>("testing", new { _animation = Obj("anim") });
        Tap(test);
        Assert.NotNull(GameObject.Find("anim(Clone)"));
        Host.Run(1.6f);
        // Within 1.6 seconds of the tap the test sound has played four times.
        Assert.Equal(4, test._audiotest.plays);
        Host.Run(1);
        // A second later the spawned clone has been destroyed.
        Assert.Null(GameObject.Find("anim(Clone)"));
    }
}
