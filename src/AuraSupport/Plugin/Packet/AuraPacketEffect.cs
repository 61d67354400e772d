/*
 * Pairs a group number with an effect. The effect is wrapped at construction, so its type name is
 * serialized alongside its fields.
 */
using Newtonsoft.Json;

namespace AuraSupportPlugin
{
    [JsonObject]
    internal sealed class AuraPacketEffect : IAuraPacket
    {
        [JsonProperty]
        public readonly uint Group;
        [JsonProperty]
        public readonly AuraEffectWrapper Effect;

        public AuraPacketEffect(uint group, IAuraEffect effect)
        {
            Group = group;
            Effect = new AuraEffectWrapper(effect);
        }
    }
}
