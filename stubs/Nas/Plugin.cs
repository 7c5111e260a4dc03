// Stand-in for the NAS offerwall SDK (Nas.Plugin): opening the offerwall is logged.
using UnityEngine;

namespace Nas
{
    public class Plugin
    {
        public static Plugin Instance { get; } = new Plugin();

        public void open(string userId) => Debug.Log("NAS: offerwall opened for " + userId);
    }
}
