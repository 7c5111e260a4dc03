/// <summary>
/// Tracks identifiers for plugin versions.
/// </summary>
namespace GooglePlayGames
{
    /// <summary>
    /// Identifiers for plugin versions.
    /// </summary>
    public class PluginVersion
    {
        /// <summary>
        /// Cocos 2d x 00911.
        /// </summary>
        public const string VersionKeyCPP = "00911";

        /// <summary>
        ///  Unity5 00915.
        /// </summary>
        public const string VersionKeyU5 = "00915";

        /// <summary>
        /// Unity pre-5 Android plugin changes w/PR comments.
        /// </summary>
        public const string VersionKey27Patch = "00927a";

        /// <summary>
        /// JarResolverw/gradle robolectric.
        /// </summary>
        public const string VersionKeyJarResolver = "00928";

        /// <summary>
        /// NativeCRM plugin and Android snapshots.
        /// </summary>
        public const string VersionKeyNativeCRM = "00930";

        /// <summary>
        /// JNI Stats.
        /// </summary>
        public const string VersionKeyJNIStats = "00934";

        /// <summary>
        /// JarResolver with Mono removed (00935).
        /// </summary>
        public const string VersionKeyJarResolverDLL = "00935";

        /// <summary>
        /// Used at runtime to ensure the version of the Java version is compatible.
        /// </summary>
        public const int VersionInt = 2384;

        /// <summary>
        /// The version string of the plugin in x.y.z form.
        /// </summary>
        public const string VersionString = "0.9.50";

        /// <summary>
        /// The version key <code>VersionString</code> minus the periods.
        /// </summary>
        public const string VersionKey = "00950";

        /// <summary>
        /// The minimum version code of com.google.android.gms used to compile the SDK.
        /// </summary>
        public const int MinGmsCoreVersionCode = 10200000;

        /// <summary>
        /// The Plug-in version requirement on the play-services_lib version expected by
        /// the Android SDK.  This string appears in files across the android sdk it is
        /// described here for consistency.
        /// </summary>
        public const string PlayServicesVersionConstraint = "10+";
    }
}
