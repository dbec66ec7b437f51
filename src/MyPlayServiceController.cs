/*
 * Tracks sign-in state and the best score and level reached, and reports each new best to its
 * leaderboard through Unity's Social API. ReportScore and ReportLevel keep a value only when it
 * beats the stored best, mark it unsynced and try to send it. Sync sends only while State is the
 * signed-in string, and its callback sets the sync flag to whether the report succeeded. A later
 * successful SignIn resends whichever best is still unsynced.
 */
using UnityEngine;

/// <summary>
/// The play service on the engine's social API: sign-in, and the best score and level reported to
/// their boards, synced once signed in.
/// </summary>
public class MyPlayServiceController : MyPlayServiceControllerBase
{
    public const string SCORE_BOARD_ID = "pikachu_best_score";
    public const string LEVEL_BOARD_ID = "pikachu_best_level";

    /// <summary>
    /// State holds one of these two strings, and Sync and OpenLeaderBoard compare it with
    /// SIGNED_IN.
    /// </summary>
    private const string SIGNED_IN = "SignedIn";
    private const string SIGNED_OUT = "SignedOut";

    #region implemented abstract members of MyPlayServiceControllerBase

    public override void InitializeMyPlayService(MyPlayServiceViewModel myPlayService)
    {
        myPlayService.State = SIGNED_OUT;
    }

    #endregion

    public override void SignIn(MyPlayServiceViewModel myPlayService)
    {
        base.SignIn(myPlayService);

        Social.localUser.Authenticate(success =>
        {
            myPlayService.State = success ? SIGNED_IN : SIGNED_OUT;
            myPlayService.Message = success ? "Signed in." : "Could not sign in.";

            // What was reported while signed out is synced now.
            if (!myPlayService.IsSyncScore)
            {
                // After a failed sign-in, State is SIGNED_OUT, so Sync sends nothing and the flags
                // stay false for the next attempt.
                Sync(myPlayService, myPlayService.BestScore, SCORE_BOARD_ID, myPlayService.IsSyncScoreProperty);
            }
            if (!myPlayService.IsSyncLevel)
            {
                Sync(myPlayService, myPlayService.BestLevel, LEVEL_BOARD_ID, myPlayService.IsSyncLevelProperty);
            }
        });
    }

    public override void SignOut(MyPlayServiceViewModel myPlayService)
    {
        base.SignOut(myPlayService);

        myPlayService.State = SIGNED_OUT;
        myPlayService.Message = "Signed out.";
    }

    public override void ReportScore(MyPlayServiceViewModel myPlayService, int score)
    {
        base.ReportScore(myPlayService, score);

        // Only a strictly higher score counts. With BestScore at 500, reporting 500 changes
        // nothing, while 520 stores 520, clears the flag and tries to send it.
        if (score > myPlayService.BestScore)
        {
            myPlayService.BestScore = score;
            myPlayService.IsSyncScore = false;
            Sync(myPlayService, score, SCORE_BOARD_ID, myPlayService.IsSyncScoreProperty);
        }
    }

    public override void ReportLevel(MyPlayServiceViewModel myPlayService, int level)
    {
        base.ReportLevel(myPlayService, level);

        if (level > myPlayService.BestLevel)
        {
            myPlayService.BestLevel = level;
            myPlayService.IsSyncLevel = false;
            Sync(myPlayService, level, LEVEL_BOARD_ID, myPlayService.IsSyncLevelProperty);
        }
    }

    public override void OpenLeaderBoard(MyPlayServiceViewModel myPlayService)
    {
        base.OpenLeaderBoard(myPlayService);

        if (myPlayService.State == SIGNED_IN)
        {
            Social.ShowLeaderboardUI();
        }
        else
        {
            myPlayService.Message = "Sign in first to see the leaderboard.";
        }
    }

    /// <summary>
    /// While signed in, reports the best value to its board; the sync flag follows the answer.
    /// </summary>
    void Sync(MyPlayServiceViewModel myPlayService, int best, string boardId, P<bool> isSync)
    {
        if (myPlayService.State == SIGNED_IN)
        {
            Social.ReportScore(best, boardId, success => isSync.Value = success);
        }
    }
}
