/*
 * Packet carrying only a packed color value. It is sent by AuraService.Clear.
 */
using Newtonsoft.Json;

namespace AuraSupportPlugin
{
    [JsonObject]
    internal sealed class AuraPacketClear : IAuraPacket
    {
        [JsonProperty]
        public readonly uint Color;

        public AuraPacketClear(uint color)
        {
            Color = color;
        }
    }
}
