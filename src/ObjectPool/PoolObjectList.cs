/*
 * Keeps one GameObjectPool per key. Each pool is created lazily on the first Rent for its key,
 * using the prefab the getter returns, so the getter runs once per key. Both Rent overloads share
 * this path and differ only in which transform the rented instance is moved under. Return hands an
 * item back to the pool of its key.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SolreTec.ObjectPool
{
    public class PoolObjectList<TKey,TPoolable> where TPoolable : Component
    {
        private readonly Dictionary<TKey, GameObjectPool<TPoolable>> _pools;
        /// <summary>
        /// Called once for each new key; its result stays fixed for that key's pool.
        /// </summary>
        private readonly Func<TKey, TPoolable> _prefabGetter;
        private readonly Transform _parent;

        public PoolObjectList(Transform parent, Func<TKey, TPoolable> prefabGetter)
        {
            _pools = new Dictionary<TKey, GameObjectPool<TPoolable>>();
            _parent = parent;
            _prefabGetter = prefabGetter;
        }

        public TPoolable Rent(TKey key)
        {
            if (!_pools.TryGetValue(key, out var pool))
            {
                pool = _pools[key] = new GameObjectPool<TPoolable>();
                pool.Init(_prefabGetter(key), _parent);
            }
                        
            // Instances are re-parented on every rent because a reused one may still sit under the
            // transform given to an earlier Rent(key, needParent).
            TPoolable poolable = pool?.Rent();
            if (poolable && _parent)
            {
                poolable.transform.SetParent(_parent);
            }
            return poolable;
        }

        public TPoolable Rent(TKey key, Transform needParent)
        {
            if (!_pools.TryGetValue(key, out var pool))
            {
                pool = _pools[key] = new GameObjectPool<TPoolable>();
                // Instances are still created under the shared parent; needParent is applied only
                // after renting.
                pool.Init(_prefabGetter(key), _parent);
            }
                        
            TPoolable poolable = pool?.Rent();
            if (poolable && needParent)
            {
                poolable.transform.SetParent(needParent);
            }
            return poolable;
        }
        
        public void Return(TKey key, TPoolable item)
        {
            // An item whose key never had a pool is ignored, not destroyed.
            if (_pools.TryGetValue(key, out var pool))
            {
                pool.Return(item);
            }
        }
    }
}
