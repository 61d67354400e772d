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
    }
}
