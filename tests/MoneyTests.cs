/*
 * Checks that Money_controll.G_controll saves the money and gem counts to PlayerPrefs and formats
 * the money text in the unit groups that the language setting selects.
 */
using UnityEngine;
using Xunit;

public class MoneyTests
{
    [Fact]
    public void G_controll_saves_the_balance_and_shows_it_in_the_language_units()
    {
        Game.Start();
        Money_controll.living = 123456789;
        Money_controll.alone = 70;
        Money_controll.G_controll();
        Assert.Equal("123456789", PlayerPrefs.GetString("living_text"));
        Assert.Equal(70, PlayerPrefs.GetInt("alone"));
        // Here 123456789 splits into 1, 2345 and 6789 by powers of ten thousand.
        Assert.StartsWith("1亿 2,345万 6,789", Money_controll.living_P.text);

        PlayerPrefs.SetString("lang_int", "9");
        Money_controll.living = 1234567;
        Money_controll.G_controll();
        Assert.StartsWith("1M 234K 567", Money_controll.living_P.text);
        Assert.Equal(0, StandInPlayer.Exceptions);
    }
}
