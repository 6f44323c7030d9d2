/*
 * Keeps a global sound-effects flag. mute_sfx_on_off flips it, and the return in the first branch
 * stops the second test from flipping it back.
 */
using UnityEngine;
using System.Xml.Serialization;
using System.Timers;
using UnityEngine.UI;

public static class AudioControllerClass {

    public static bool aktivan_sfx_audio = true;
    public static float ukljucen = 1f;


   public static void mute_sfx_on_off()
    {

        if(aktivan_sfx_audio == true)
        {
            aktivan_sfx_audio = false;
            return;
        }

        if(aktivan_sfx_audio == false)
        {
            aktivan_sfx_audio = true;
            return;
        }

    }

}
