// Stand-in for Unity's UnityEngine.SocialPlatforms namespace, which the scripts only name (engine stand-in; Unity can't be had here).
namespace UnityEngine.SocialPlatforms
{
    public interface ISocialPlatform { }
}
