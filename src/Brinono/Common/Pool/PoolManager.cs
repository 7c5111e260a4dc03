/*
 * Finds a pool by the name of its GameObject with GameObject.Find and returns the BasePool on it,
 * or null.
 */
using UnityEngine;

namespace Brinono.Common.Pool
{
    /// <summary>
    /// 缓存池管理器
    /// </summary>
    public static class PoolManager
    {
        /// <summary>
        /// 以名称取得缓存池(GameObject的名称)，没有时回传null
        /// </summary>
        public static BasePool GetPool(string poolName)
        {
            GameObject poolObject = GameObject.Find(poolName);
            if (poolObject == null)
            {
                return null;
            }

            // This also gives null when the object exists but carries no BasePool.
            return poolObject.GetComponent<BasePool>();
        }
    }
}
