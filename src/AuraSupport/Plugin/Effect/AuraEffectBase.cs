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
    }
}
