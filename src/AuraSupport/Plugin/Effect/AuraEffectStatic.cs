/*
 * Effect with the same fields as the fade-out effect, a color, keys and Time. In JSON only its
 * type name differs.
 */
using Newtonsoft.Json;

namespace AuraSupportPlugin
{
    [JsonObject]
    public sealed class AuraEffectStatic : AuraEffectBase
    {
        [JsonProperty]
        public readonly float Time;

        public AuraEffectStatic(uint color, AuraKey[] keys, float time)
            : base(color, keys)
        {
            Time = time;
        }
    }
}
