using UnityEngine;

namespace Brinono.Common.Singleton
{
    /// <summary>
    /// 切换场景时不会被销毁的单例(DontDestroyOnLoad)
    /// </summary>
    public abstract class DDOLSingleton<T> : MonoBehaviour where T : DDOLSingleton<T>
    {
        /// <summary>
        /// 单例
        /// </summary>
        private static T _instance;

        //取得单例，没有时会创建一个带有T的GameObject
        public static T Instance
        {
            get
            {
                if (_instance == null)
                {
                    // AddComponent runs Awake at once, which sets _instance.
                    new GameObject(typeof(T).Name).AddComponent<T>();
                }

                return _instance;
            }
        }

        protected void Awake()
        {
            // A second copy (e.g. the scene's own after loading it again) removes itself.
            if (_instance != null && _instance != this)
            {
                Destroy(gameObject);
                return;
            }

            _instance = (T)this;
            DontDestroyOnLoad(gameObject);
            OnAwake();
            Init();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Init()
        {
            OnInit();
        }

        //初始化时会调用此函数
        protected virtual void OnInit()
        {
        }

        //Awake时会调用此函数
        protected virtual void OnAwake()
        {
        }
    }
}
