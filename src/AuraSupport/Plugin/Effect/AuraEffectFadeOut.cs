/*
 * Effect carrying a color, keys and a Time value, serialized together and tagged by the wrapper
 * with the name AuraEffectFadeOut.
 */
using Newtonsoft.Json;

namespace AuraSupportPlugin
{
    [JsonObject]
    public sealed class AuraEffectFadeOut : AuraEffectBase
    {
        [JsonProperty]
        public readonly float Time;

        public AuraEffectFadeOut(uint color, AuraKey[] keys, float time)
            : base(color, keys)
        {
            Time = time;
        }
    }
}
