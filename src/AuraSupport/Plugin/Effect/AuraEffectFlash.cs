/*
 * Effect that adds a Period and a Repeat count to the shared color and keys. Both values are
 * passed to JSON unchanged.
 */
using Newtonsoft.Json;

namespace AuraSupportPlugin
{
    [JsonObject]
    public sealed class AuraEffectFlash : AuraEffectBase
    {
        [JsonProperty]
        public readonly float Period;
        [JsonProperty]
        public readonly uint Repeat;

        public AuraEffectFlash(uint color, AuraKey[] keys, float period, uint repeat)
            : base(color, keys)
        {
            Period = period;
            Repeat = repeat;
        }
    }
}
