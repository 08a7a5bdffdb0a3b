/*
 * Keeps reusable instances of one prefab component under a parent transform, on top of the UniRx
 * object pool. Init, or the two-argument constructor, must set the prefab before the first rent.
 * New instances are cloned from that prefab. A returned instance that implements IDisposable is
 * disposed before the base return handling runs.
 */
using System;
using UniRx.Toolkit;
using UnityEngine;

namespace SolreTec.ObjectPool
{
    public class GameObjectPool<T> : ObjectPool<T> where T : Component
    {
        protected Transform _parent;
        protected T _prefab;

        public GameObjectPool()
        {
        }

        public GameObjectPool(T prefab, Transform parent) : this()
        {
            Init(prefab, parent);
        }

        public void Init(T prefab, Transform parent)
        {
            _parent = parent;
            _prefab = prefab;
        }
    
        protected override T CreateInstance()
        {
            // Unity's object truthiness turns a missing or destroyed prefab into a null result
            // instead of an instance.
            return _prefab ? GameObject.Instantiate(_prefab, _parent) : null;
        }
    
        protected override void OnBeforeReturn(T instance)
        {
            if (instance is IDisposable disposable)
            {
                disposable.Dispose();
            }
        
            base.OnBeforeReturn(instance);
        }
    }
}
