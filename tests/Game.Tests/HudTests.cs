using System.Linq;
using UnityEngine;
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
        Assert.True(open._settings.activeSelf);
        Assert.False(window.GetComponent<BoxCollider2D>().enabled);

        var flags = new[] { "englishUK", "french", "japanese", "mandarin", "russian", "spanish" }.Select(n => Obj(n, active: n == "englishUK")).ToArray();
        var button = Add<englishUSAclicked>("languageButton");
        var order = new[] { "French", "Japanese", "Mandarin", "Russian", "Spanish", "English" };
        for (int i = 0; i < order.Length; i++)
        {
            Tap(button);
            Assert.Equal(order[i], language.tag);
            Assert.Equal(order[i], languageChange.TextFile.name);
            foreach (var f in flags) f.SetActive(false);
            var indicator = Add<langIndicator>("indicator" + i);
            Host.Frame();
            Assert.Equal(new[] { flags[(i + 1) % 6] }, flags.Where(f => f.activeSelf));
            Assert.False(indicator);
        }

        Tap(Add<closeSettings>("closeSettings", new { settingsButton = open.gameObject, language }));
        Assert.True(window.GetComponent<BoxCollider2D>().enabled);
        Assert.False(language.activeSelf || open._settings.activeSelf);

        room.SetActive(false);
        Tap(Add<restart>("restart", new { room1 = room }));
        Assert.True(room.activeSelf);
        Assert.False(basement.activeSelf);
    }
}
