/// <summary>
/// Static holder for the active level title, set by load_aktiv_level before it loads menu_level.
/// </summary>
public static class menu_chouser_level_scroll
{
    public static string aktivan_level = string.Empty;
}
