using Newtonsoft.Json;

namespace AuraSupportPlugin
{
    [JsonObject]
    public sealed class AuraEffectStatic : AuraEffectBase
    {
        [JsonProperty]
        public readonly float Time;
    }
}
