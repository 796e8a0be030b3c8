// Stand-in for the sign-in, achievements and leaderboards service (Social, Google Play Games) and for
// Unity Ads, not the services themselves: each call prints one line; sign-in always succeeds, an ad
// is ready once initialised unless Advertisement.noAdLoaded says none is loaded, and it ends as
// Advertisement.showResult says.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        void Authenticate(Action<bool> callback);
    }
}

namespace UnityEngine
{
    public static class Social
    {
        internal class LocalUser : ILocalUser
        {
            public bool authenticated { get; internal set; }

            public void Authenticate(Action<bool> callback)
            {
                authenticated = true;
                Console.WriteLine("Social: local user signed in");
                callback(true);
            }
        }

        internal static readonly LocalUser user = new LocalUser();

        public static ILocalUser localUser { get { return user; } }

        /// <summary>Answers whether the local user is signed in.</summary>
        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Console.WriteLine("Social: ReportProgress " + achievementID + " " + progress);
            callback(user.authenticated);
        }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            Console.WriteLine("Social: ReportScore " + board + " " + score);
            callback(user.authenticated);
        }
    }
}

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished,
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        static bool initialized;

        /// <summary>True means no ad is loaded, so IsReady answers false.</summary>
        public static bool noAdLoaded;

        /// <summary>How a shown ad ends: played to the end unless a test says otherwise.</summary>
        public static ShowResult showResult = ShowResult.Finished;

        public static void Initialize(string gameId, bool testMode)
        {
            initialized = true;
            Console.WriteLine("Ads: initialized " + gameId);
        }

        public static bool IsReady(string placementId)
        {
            return initialized && !noAdLoaded;
        }

        /// <summary>Shows the ad, which ends as showResult says.</summary>
        public static void Show(string placementId, ShowOptions options)
        {
            Console.WriteLine("Ads: showing " + placementId);
            options.resultCallback(showResult);
        }
    }
}

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        public static PlayGamesPlatform Instance { get; } = new PlayGamesPlatform();

        /// <summary>Signs out the local user that Social signed in.</summary>
        public void SignOut()
        {
            UnityEngine.Social.user.authenticated = false;
            Console.WriteLine("Social: local user signed out");
        }
    }
}

// Empty declarations of the service's types that src/GooglePlayGames/Mono.Unity.cs names.
namespace GooglePlayGames.Native.PInvoke
{
    public class PlatformConfiguration { }
}

namespace GooglePlayGames.BasicApi
{
    public enum CommonStatusCodes { }

    public enum ResponseStatus { }

    public class PlayerStats { }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
    public class Invitation { }
}

namespace GooglePlayGames.BasicApi.Events
{
    public interface IEvent { }
}

namespace Com.Google.Android.Gms.Common.Api
{
    public class Status { }

    public class PendingResult<R> { }

    public class GoogleApiClient { }
}

namespace Com.Google.Android.Gms.Games.Stats
{
    public class Stats_LoadPlayerStatsResultObject { }

    public class PlayerStats { }
}
