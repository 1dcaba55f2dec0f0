namespace LanmeTra
{
    /// <summary>
    /// A value kept in a Model, keyed by its ID.
    /// </summary>
    public interface IModelKey<TKey>
    {
        TKey ID { get; }
    }
}
