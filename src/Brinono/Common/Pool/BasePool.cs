using System.Collections.Generic;
using UnityEngine;

namespace Brinono.Common.Pool
{
    /// <summary>
    /// 缓存池，存放暂时不用的物件
    /// </summary>
    public class BasePool : MonoBehaviour
    {
        /// <summary>
        /// 缓存的物件
        /// </summary>
        private readonly List<Component> _objects = new List<Component>();

        /// <summary>
        /// 取出一个T类型的物件，没有时回传null
        /// </summary>
        public T PopObject<T>() where T : Component
        {
            for (int i = 0, length = _objects.Count; i < length; ++i)
            {
                T obj = _objects[i] as T;
                // Destroyed objects compare equal to null and are passed over.
                if (obj != null)
                {
                    _objects.RemoveAt(i);
                    return obj;
                }
            }

            return null;
        }

        /// <summary>
        /// 放入物件，已经在池里时回传false
        /// </summary>
        public bool PushObject(Component obj)
        {
            if (obj == null || _objects.Contains(obj))
            {
                return false;
            }

            _objects.Add(obj);
            return true;
        }
    }
}
