using UnityEngine;
using Xunit;
using static Igra;

public class MenuTests
{
    [Fact]
    public void Main_menu_shows_saved_coins_and_score_and_exit_ends_the_game()
    {
        string folder = Nova();
        Sacuvaj(() => { potvrdi_odgovor.coins = 7; potvrdi_odgovor.score = 250; });
        potvrdi_odgovor.coins = 0;
        potvrdi_odgovor.score = 0;
        Pokreni(folder);
        string ekran = Host.Screen();
        Assert.Contains("Coins_Label_Int: 7", ekran);
        Assert.Contains("Score_Label_Int: 250", ekran);
        Igraj("click Button_Exit");
        Assert.True(Application.quitRequested);
    }
}
