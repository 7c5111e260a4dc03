using System.Collections.Generic;
using Brinono.Common.Singleton;

namespace Brinono.Common.UpdateManager
{
    /// <summary>
    /// 每帧调用已注册物件的UpdateMe
    /// </summary>
    public class UpdateManager : DDOLSingleton<UpdateManager>
    {
        /// <summary>
        /// 已注册的物件
        /// </summary>
        private readonly List<IUpdatable> _updatables = new List<IUpdatable>();

        /// <summary>
        /// 注册
        /// </summary>
        public static void RegisterUpdatable(IUpdatable updatable)
        {
            if (!Instance._updatables.Contains(updatable))
            {
                Instance._updatables.Add(updatable);
            }
        }

        /// <summary>
        /// 取消注册
        /// </summary>
        public static void UnRegisterUpdatable(IUpdatable updatable)
        {
            Instance._updatables.Remove(updatable);
        }

        private void Update()
        {
            // A copy, since UpdateMe may unregister itself or others; one unregistered earlier in
            // this frame is skipped.
            IUpdatable[] updatables = _updatables.ToArray();
            for (int i = 0, length = updatables.Length; i < length; ++i)
            {
                if (_updatables.Contains(updatables[i]))
                {
                    updatables[i].UpdateMe();
                }
            }
        }
    }
}
