/*
 * Drives the sign-in service model, resolved from a started scene, through its commands. It reads
 * back the state, message, bests and sync flags.
 */
using UnityEngine;
using Xunit;

public class PlayServiceTests : SceneTest
{
    static MyPlayServiceViewModel StartService()
    {
        StartScene();
        return GameManager.Container.Resolve<MyPlayServiceViewModel>("MyPlayService");
    }

    [Fact]
    public void SignInAndOut()
    {
        var service = StartService();
        Assert.Equal("SignedOut", service.State);

        service.SignIn.Execute();
        Assert.Equal("SignedIn", service.State);
        Assert.Equal("Signed in.", service.Message);

        service.SignOut.Execute();
        Assert.Equal("SignedOut", service.State);
        Assert.Equal("Signed out.", service.Message);
    }

    [Fact]
    public void AHigherScoreBecomesTheBestAndIsSyncedOnceSignedIn()
    {
        var service = StartService();
        service.SignIn.Execute();
        // A reported score above the best replaces it, and it counts as synced only when signed
        // in. A lower report changes nothing, and signing in syncs a best that was left unsynced.
        service.ReportScore.Execute(50);
        Assert.Equal(50, service.BestScore);
        Assert.True(service.IsSyncScore);

        service.SignOut.Execute();
        service.ReportScore.Execute(30);
        Assert.Equal(50, service.BestScore);
        Assert.True(service.IsSyncScore);

        service.ReportScore.Execute(70);
        Assert.Equal(70, service.BestScore);
        Assert.False(service.IsSyncScore);
        service.SignIn.Execute();
        Assert.True(service.IsSyncScore);
    }

    [Fact]
    public void AHigherLevelBecomesTheBestAndIsSyncedOnceSignedIn()
    {
        var service = StartService();
        // Levels follow the same rule: reporting 2 after 4 leaves 4, unsynced until sign-in.
        service.ReportLevel.Execute(4);
        service.ReportLevel.Execute(2);
        Assert.Equal(4, service.BestLevel);
        Assert.False(service.IsSyncLevel);

        service.SignIn.Execute();
        Assert.True(service.IsSyncLevel);
    }

    [Fact]
    public void TheLeaderboardAsksToSignInFirst()
    {
        var service = StartService();
        // While signed out, opening the leaderboard asks for sign-in. Once signed in, it leaves
        // the sign-in message in place.
        service.OpenLeaderBoard.Execute();
        Assert.Equal("Sign in first to see the leaderboard.", service.Message);

        service.SignIn.Execute();
        service.OpenLeaderBoard.Execute();
        Assert.Equal("Signed in.", service.Message);
    }
}
