/*
 * Static link shared with solved_panel_control, which opens it on click.
 */
using UnityEngine;

public static class wikipedia_class {

    public static string link_wikipedia;
}
