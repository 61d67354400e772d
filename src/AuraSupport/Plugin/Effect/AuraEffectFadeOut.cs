using Newtonsoft.Json;

namespace AuraSupportPlugin
{
    [JsonObject]
    public sealed class AuraEffectFadeOut : AuraEffectBase
    {
        [JsonProperty]
        public readonly float Time;
    }
}
