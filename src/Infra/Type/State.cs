/*
 * Four change states a value can carry: unchanged, inserted, updated or deleted.
 */
namespace Infra.Type
{
    public enum State
    {
        Unchanged,
        Inserted,
        Updated,
        Deleted
    }
}
