// Stand-in for the Dravirix Google Play share/leaderboard system (outside service; Google Play can't be had here).
using System.Collections.Generic;

namespace com.dorrivex.googleplay
{
    public class DravirixShareSystem : UnityEngine.MonoBehaviour
    {
        public readonly Dictionary<string, long> scores = new Dictionary<string, long>();

        public void setScores(string leaderboardId, long score)
        {
            if (!scores.TryGetValue(leaderboardId, out long best) || score > best) scores[leaderboardId] = score;
        }
    }
}
