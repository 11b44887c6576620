// Stand-in for the PlayFab SDK namespaces, which the scripts only name (outside service; PlayFab can't be had here).
namespace PlayFab
{
    public static class PlayFabClientAPI { }
}

namespace PlayFab.ClientModels
{
    public class LoginResult { }
}
