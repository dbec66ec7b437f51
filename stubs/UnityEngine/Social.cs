// Stand-in for Unity's social API and the sign-in and score service behind it: not the real
// service, nothing leaves this machine. The local user signs in at once, as the engine's local
// platform does; each board keeps its best score in memory.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class LocalUser
    {
        public bool authenticated { get; private set; }

        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            callback(true);
        }
    }

    public static class Social
    {
        static readonly Dictionary<string, long> _boards = new Dictionary<string, long>();

        public static LocalUser localUser { get; } = new LocalUser();

        /// <summary>Answers true while signed in.</summary>
        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            if (localUser.authenticated && (!_boards.TryGetValue(board, out var best) || score > best))
                _boards[board] = score;
            callback(localUser.authenticated);
        }

        public static void ShowLeaderboardUI()
        {
            foreach (var board in _boards)
                Console.WriteLine("leaderboard " + board.Key + ": " + board.Value);
        }
    }
}
