/*
 * Runs the library from the command line the way a game would. The port comes from the first
 * argument, the board is cleared to dim grey, groups 1 to 3 each get one effect, group 2 is
 * cleared again and Quit ends the session.
 */
using System;
using AuraSupportPlugin;
using UnityEngine;

namespace Example
{
    // Calls the library as a game would: connect, light some keys in groups, clear one group, quit.
    public static class Program
    {
        public static void Main(string[] args)
        {
            var aura = new AuraService();
            // ushort.Parse throws unless args[0] holds a whole number from 0 to 65535, and a
            // missing argument throws before Init runs.
            Console.WriteLine(aura.Init(ushort.Parse(args[0])) ? "Connected" : "Not connected");

            aura.Clear(AuraColor.Greyscale(0x20));
            aura.AddEffect(1, new AuraEffectStatic(AuraColor.Red(0xFF), AuraHelper.GetAuraKeys(KeyCode.W, KeyCode.A, KeyCode.S, KeyCode.D), 5f));
            aura.AddEffect(2, new AuraEffectFlash(AuraColor.RGB(0xFF, 0xA0, 0x00), AuraHelper.GetAuraKeys(KeyCode.Space), 0.5f, 3));
            aura.AddEffect(3, new AuraEffectFadeOut(AuraColor.Blue(0xFF), AuraHelper.GetAuraKeys(KeyCode.F1, KeyCode.Escape), 2f));
            aura.ClearGroup(2);
            aura.Quit();
        }
    }
}
