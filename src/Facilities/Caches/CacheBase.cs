/*
 * Base of the caches: each one reloads its data in Atualiza.
 */
namespace Facilities.Caches
{
    public abstract class CacheBase
    {
        public abstract void Atualiza();
    }
}
