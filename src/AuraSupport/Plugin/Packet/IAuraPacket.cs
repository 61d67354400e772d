/*
 * Declares IAuraPacket, an internal interface with no members, visible only inside this assembly.
 */
namespace AuraSupportPlugin
{
    internal interface IAuraPacket
    {
    }
}
