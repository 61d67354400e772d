/*
 * Packet carrying only a group number. It is sent by AuraService.ClearGroup, using the same
 * numbers passed to AddEffect.
 */
using Newtonsoft.Json;

namespace AuraSupportPlugin
{
    [JsonObject]
    internal sealed class AuraPacketClearGroup : IAuraPacket
    {
        [JsonProperty]
        public readonly uint Group;

        public AuraPacketClearGroup(uint group)
        {
            Group = group;
        }
    }
}
