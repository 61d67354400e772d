/*
 * Checks that GetAuraKeys keeps the input order and maps each KeyCode to its AuraKey. Help gives
 * kFN and the out-of-range code -1 gives kNONE.
 */
using UnityEngine;
using Xunit;

namespace AuraSupportPlugin
{
    public class AuraHelperTests
    {
        [Fact]
        public void MapsKeyCodesToAuraKeysAndUnnamedOnesToNone()
        {
            var keys = AuraHelper.GetAuraKeys(KeyCode.W, KeyCode.Alpha0, KeyCode.Keypad5, KeyCode.F11, KeyCode.Help, (KeyCode)(-1));

            Assert.Equal(new[] { AuraKey.kW, AuraKey.k0, AuraKey.kNUMPAD5, AuraKey.kF11, AuraKey.kFN, AuraKey.kNONE }, keys);
        }
    }
}
