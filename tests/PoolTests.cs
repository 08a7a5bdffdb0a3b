/*
 * Checks the two object pools with Chip, a component that counts its Dispose calls and carries a
 * serialized value, so a test can tell a clone from its prefab and see when a pool disposes.
 */
using System;
using SolreTec.ObjectPool;
using UnityEngine;
using Xunit;

// The model, paths and host settings are shared, as in one Unity player.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class PoolTests
    {
        public class Chip : MonoBehaviour, IDisposable
        {
            [SerializeField] private int _value;
            public int Disposed;
            public int Value => _value;
            public void Dispose() => Disposed++;
        }

        private static Chip Prefab(int value)
        {
            var chip = new GameObject("chip").AddComponent<Chip>();
            chip.SetSerializedField("_value", value);
            return chip;
        }

        [Fact]
        public void GameObjectPoolClonesUnderTheParentAndReusesAReturnedInstance()
        {
            Transform parent = new GameObject("parent").transform;
            Chip prefab = Prefab(7);
            var pool = new GameObjectPool<Chip>(prefab, parent);

            Chip chip = pool.Rent();
            Assert.NotSame(prefab, chip);
            Assert.Equal(7, chip.Value);
            Assert.Same(parent, chip.transform.parent);

            pool.Return(chip);
            // Return both deactivates the instance and calls its Dispose once, and the next Rent
            // reactivates that same instance.
            Assert.False(chip.gameObject.activeSelf);
            Assert.Equal(1, chip.Disposed);
            Assert.Same(chip, pool.Rent());
            Assert.True(chip.gameObject.activeSelf);

            // A pool made with a null prefab rents null.
            Assert.Null(new GameObjectPool<Chip>(null, parent).Rent());
        }

        [Fact]
        public void PoolObjectListMakesOnePoolPerKeyAndRentsUnderEitherParent()
        {
            Transform shared = new GameObject("shared").transform;
            Transform other = new GameObject("other").transform;
            int prefabsAsked = 0;
            var list = new PoolObjectList<int, Chip>(shared, key =>
            {
                prefabsAsked++;
                return key > 0 ? Prefab(key) : null;
            });

            Chip one = list.Rent(1);
            Chip two = list.Rent(2, other);
            Assert.Equal((1, 2), (one.Value, two.Value));
            Assert.Same(shared, one.transform.parent);
            Assert.Same(other, two.transform.parent);

            list.Return(1, one);
            Assert.Same(one, list.Rent(1));
            // Returning under key 3, which has no pool, leaves two untouched: still active and
            // never disposed.
            list.Return(3, two);
            Assert.True(two.gameObject.activeSelf);
            Assert.Equal(0, two.Disposed);

            Assert.Null(list.Rent(0));
            Assert.Null(list.Rent(0));
            // Keys 1, 2 and 0 each ask the factory once; key 0's null prefab is asked for only
            // once though rented twice.
            Assert.Equal(3, prefabsAsked);
        }
    }
}
