/*
 * Declares IAuraEffect, a public interface that asks nothing of its implementers.
 */
namespace AuraSupportPlugin
{
    public interface IAuraEffect
    {
    }
}
