/*
 * Declares the contracts the Play Games layer is built against: an internal client interface that
 * creates the platform configuration and token client and fetches player stats, a token client for
 * email and tokens, enums for data source, leaderboard and event options, and interfaces mirroring
 * the Android Games result and stats types. Nothing here has a body; callers get results through
 * the callback parameters, most of which pair a status with a value.
 */
namespace GooglePlayGames
{
  internal interface IClientImpl
  {
    GooglePlayGames.Native.PInvoke.PlatformConfiguration CreatePlatformConfiguration ();
    TokenClient CreateTokenClient (string playerId, bool reset);
    void GetPlayerStats (System.IntPtr apiClientPtr, System.Action<GooglePlayGames.BasicApi.CommonStatusCodes, GooglePlayGames.BasicApi.PlayerStats> callback);
  }

  internal delegate void ReportProgress(string id, double progress, System.Action<bool> callback);

  internal interface TokenClient
  {
    string GetEmail ();
    void GetEmail (System.Action<GooglePlayGames.BasicApi.CommonStatusCodes, string> callback);
    string GetAccessToken ();
    void GetIdToken (string serverClientId, System.Action<string> idTokenCallback);
    void SetRationale (string rationale);
  }
}

namespace GooglePlayGames.BasicApi
{
  public enum DataSource
  {
    /// <summary>
    /// ReadCacheOrNetwork is 0, so it is also the default value of a DataSource field.
    /// </summary>
    ReadCacheOrNetwork = 0,
    ReadNetworkOnly = 1,
  }

  public delegate void InvitationReceivedDelegate(GooglePlayGames.BasicApi.Multiplayer.Invitation invitation, bool shouldAutoAccept);

  public enum LeaderboardCollection
  {
    /// <summary>
    /// The leaderboard enums start at 1, so default(LeaderboardCollection),
    /// default(LeaderboardStart) and default(LeaderboardTimeSpan) are 0, which names no member.
    /// </summary>
    Public = 1,
    Social = 2,
  }

  public enum LeaderboardStart
  {
    TopScores = 1,
    PlayerCentered = 2,
  }

  public enum LeaderboardTimeSpan
  {
    Daily = 1,
    Weekly = 2,
    AllTime = 3,
  }
}

namespace GooglePlayGames.BasicApi.Events
{
  public enum EventVisibility
  {
    Hidden = 1,
    Revealed = 2,
  }

  public interface IEventsClient
  {
    void FetchAllEvents (DataSource source, System.Action<ResponseStatus, System.Collections.Generic.List<IEvent>> callback);
    void FetchEvent (DataSource source, string eventId, System.Action<ResponseStatus, IEvent> callback);
    void IncrementEvent (string eventId, uint stepsToIncrement);
  }
}

namespace Com.Google.Android.Gms.Common.Api
{
  public interface Result
  {
    Status getStatus ();
  }

  /// <summary>
  /// The constraint limits the callback to types that expose getStatus, so onResult can always read
  /// a Status from its argument.
  /// </summary>
  public interface ResultCallback<R> where R : Result
  {
    void onResult (R arg_Result_1);
  }
}

namespace Com.Google.Android.Gms.Games.Stats
{
  public interface Stats
  {
    Com.Google.Android.Gms.Common.Api.PendingResult<Stats_LoadPlayerStatsResultObject> loadPlayerStats (Com.Google.Android.Gms.Common.Api.GoogleApiClient arg_GoogleApiClient_1, bool arg_bool_2);
  }

  public interface Stats_LoadPlayerStatsResult : Com.Google.Android.Gms.Common.Api.Result
  {
    PlayerStats getPlayerStats ();
  }
}

namespace DigitalRuby.LightningBolt
{
  public enum LightningBoltAnimationMode
  {
    None = 0,
    Random = 1,
    Loop = 2,
    PingPong = 3,
  }
}
