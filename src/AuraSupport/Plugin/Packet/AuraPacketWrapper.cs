/*
 * Outer JSON envelope for every packet sent, for example
 * {"Name":"AuraPacketClear","Data":{"Color":255}}, where Name is the packet's class name.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace AuraSupportPlugin
{
    [JsonObject]
    internal sealed class AuraPacketWrapper
    {
        [JsonProperty]
        public readonly string Name;
        [JsonProperty]
        public readonly IAuraPacket Data;

        public AuraPacketWrapper(IAuraPacket packet)
        {
            Name = packet.GetType().Name;
            Data = packet;
        }
    }
}
