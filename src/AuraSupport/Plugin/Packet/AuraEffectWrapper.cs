/*
 * Tags an effect with its runtime class name, so the receiver can tell which effect type the Data
 * object holds.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace AuraSupportPlugin
{
    [JsonObject]
    internal sealed class AuraEffectWrapper
    {
        [JsonProperty]
        public readonly string Name;
        [JsonProperty]
        public readonly IAuraEffect Data;

        public AuraEffectWrapper(IAuraEffect effect)
        {
            Name = effect.GetType().Name;
            Data = effect;
        }
    }
}
