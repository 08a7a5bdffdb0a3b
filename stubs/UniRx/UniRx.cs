// Replacement of UniRx, which no registry serves: the object pool and the Select operator that the
// scripts use. Select hands on to System.Reactive.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UniRx
{
    public static class Observable
    {
        public static IObservable<TResult> Select<TSource, TResult>(this IObservable<TSource> source,
            Func<TSource, TResult> selector) => System.Reactive.Linq.Observable.Select(source, selector);
    }
}

namespace UniRx.Toolkit
{
    /// <summary>
    /// Keeps returned instances for reuse; a new one comes from CreateInstance.
    /// </summary>
    public abstract class ObjectPool<T> where T : Component
    {
        private readonly Queue<T> _pool = new Queue<T>();

        protected abstract T CreateInstance();

        protected virtual void OnBeforeRent(T instance)
        {
            instance.gameObject.SetActive(true);
        }

        protected virtual void OnBeforeReturn(T instance)
        {
            instance.gameObject.SetActive(false);
        }

        /// <summary>
        /// A returned instance, else a new one; null when CreateInstance gives none.
        /// </summary>
        public T Rent()
        {
            T instance = _pool.Count > 0 ? _pool.Dequeue() : CreateInstance();
            if (!instance) return null;
            OnBeforeRent(instance);
            return instance;
        }

        public void Return(T instance)
        {
            OnBeforeReturn(instance);
            _pool.Enqueue(instance);
        }
    }
}
