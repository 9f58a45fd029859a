// Stand-in for the Unity engine (UnityEngine.Pool): a stack of released items, reused by Get.
using System;
using System.Collections.Generic;

namespace UnityEngine.Pool
{
    public interface IObjectPool<T> where T : class
    {
        T Get();

        void Release(T element);
    }

    public class ObjectPool<T> : IObjectPool<T> where T : class
    {
        readonly Stack<T> kept;
        readonly HashSet<T> kept_set = new HashSet<T>();
        readonly Func<T> create;
        readonly Action<T> on_get;
        readonly Action<T> on_release;
        readonly Action<T> on_destroy;
        readonly bool collection_check;
        readonly int max_size;

        public ObjectPool(Func<T> createFunc, Action<T> actionOnGet = null, Action<T> actionOnRelease = null,
            Action<T> actionOnDestroy = null, bool collectionCheck = true, int defaultCapacity = 10, int maxSize = 10000)
        {
            // Unity's ObjectPool throws when createFunc is null or maxSize is not above zero; this
            // stub checks neither, so a null createFunc fails only at the first Get that finds no
            // kept item.
            create = createFunc;
            on_get = actionOnGet;
            on_release = actionOnRelease;
            on_destroy = actionOnDestroy;
            collection_check = collectionCheck;
            max_size = maxSize;
            kept = new Stack<T>(defaultCapacity);
        }

        // A released item is reused, else a new one is made; then actionOnGet.
        public T Get()
        {
            T element;
            if (kept.Count > 0)
            {
                element = kept.Pop();
                kept_set.Remove(element);
            }
            else
            {
                element = create();
            }
            on_get?.Invoke(element);
            return element;
        }

        // Past maxSize kept items, actionOnDestroy instead of keeping it.
        public void Release(T element)
        {
            if (collection_check && kept_set.Contains(element))
            {
                throw new InvalidOperationException("Trying to release an object that has already been released to the pool.");
            }
            on_release?.Invoke(element);
            if (kept.Count < max_size)
            {
                kept.Push(element);
                kept_set.Add(element);
            }
            else
            {
                on_destroy?.Invoke(element);
            }
        }
    }
}
