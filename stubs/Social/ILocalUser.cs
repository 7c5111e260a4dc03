// Stand-in for UnityEngine.SocialPlatforms (Unity's social API): ILocalUser, the signed-in player.
using System;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        void Authenticate(Action<bool> callback);
    }
}
