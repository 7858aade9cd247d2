/*
 * A generic wrapper pairing any model value with a count, both fixed at construction.
 */
namespace Sybenia.Server.Shop.Json.Client.Payload
{
    public class ModelWithCount<T>
    {
        public T Model { get; }
        public int Count { get; }

        public ModelWithCount(T model, int count)
        {
            Model = model;
            Count = count;
        }
    }
}
