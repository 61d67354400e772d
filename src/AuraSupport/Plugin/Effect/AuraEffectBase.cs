/*
 * Holds the color and key list shared by every effect, storing keys as integer enum values so they
 * serialize as numbers rather than as string names.
 */
using System.Linq;
using Newtonsoft.Json;

namespace AuraSupportPlugin
{
    [JsonObject]
    public abstract class AuraEffectBase : IAuraEffect
    {
        [JsonProperty]
        public readonly uint Color;
        [JsonProperty]
        public readonly int[] Keys;

        protected AuraEffectBase(uint color, AuraKey[] keys)
        {
            Color = color;
            Keys = keys.Select(key => (int)key).ToArray();
        }
    }
}
