/*
 * Three protobuf enums for the Balloon game: the result code of a request, the state of the
 * player's bet in play, and the status of a bet during a game step. Each member's OriginalName
 * gives its proto name for Google.Protobuf reflection and JSON, while only the integer goes into
 * binary messages. The result and bet-status codes use the same numbers as the split pilot enums,
 * for example AuthError 50, Event 199 and bet Error 500.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ZalmeNo.Internal.Proto.Stellar {

  #region Enums
  /// <summary>
  /// Баллон: статусы игры
  /// </summary>
  public enum PBalloonGameStatus {
    /// <summary>
    /// Zero is the default, so a response with no status set reads as Unspecified rather than Ok.
    /// </summary>
    [pbr::OriginalName("P_BALLOON_STATUS_UNSPECIFIED")] PBalloonStatusUnspecified = 0,
    [pbr::OriginalName("P_BALLOON_STATUS_OK")] PBalloonStatusOk = 1,
    [pbr::OriginalName("P_BALLOON_STATUS_ERROR")] PBalloonStatusError = 2,
    [pbr::OriginalName("P_BALLOON_STATUS_INSUFFICIENT_BALANCE")] PBalloonStatusInsufficientBalance = 3,
    [pbr::OriginalName("P_BALLOON_STATUS_MORE_ONE_BET")] PBalloonStatusMoreOneBet = 4,
    [pbr::OriginalName("P_BALLOON_STATUS_WRONG_STATE")] PBalloonStatusWrongState = 5,
    [pbr::OriginalName("P_BALLOON_STATUS_WRONG_BET_STATE")] PBalloonStatusWrongBetState = 6,
    [pbr::OriginalName("P_BALLOON_STATUS_AUTH_ERROR")] PBalloonStatusAuthError = 50,
    /// <summary>
    /// Коды отличные от P_BALLOON_STATUS_OK обрабатываются фронтом как ошибочные.
    /// </summary>
    [pbr::OriginalName("P_BALLOON_STATUS_EVENT")] PBalloonStatusEvent = 199,
  }

  /// <summary>
  /// Баллон: состояние ставки
  /// </summary>
  public enum PBalloonStateStatus {
    [pbr::OriginalName("P_Balloon_STATE_STATUS_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("P_Balloon_STATE_STATUS_IN_PLAY")] InPlay = 1,
    [pbr::OriginalName("P_Balloon_STATE_STATUS_LOSE")] Lose = 2,
    [pbr::OriginalName("P_Balloon_STATE_STATUS_WIN")] Win = 3,
  }

  /// <summary>
  /// Баллон: статус ставки во время шага игры
  /// </summary>
  public enum PBalloonBetStatus {
    /// <summary>
    /// Numbers here differ from PBalloonStateStatus: Win is 3 in both, but Lose is 4 here and 2
    /// there, so a value from one enum cannot be cast straight into the other.
    /// </summary>
    [pbr::OriginalName("P_BALLOON_BET_STATUS_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("P_BALLOON_BET_STATUS_ACCEPT")] Accept = 1,
    [pbr::OriginalName("P_BALLOON_BET_STATUS_CANCEL")] Cancel = 2,
    [pbr::OriginalName("P_BALLOON_BET_STATUS_WIN")] Win = 3,
    [pbr::OriginalName("P_BALLOON_BET_STATUS_LOSE")] Lose = 4,
    [pbr::OriginalName("P_BALLOON_BET_STATUS_BILLING")] Billing = 5,
    [pbr::OriginalName("P_BALLOON_BET_STATUS_REJECT")] Reject = 6,
    /// <summary>
    /// Error stands at 500, apart from the run 0 to 6.
    /// </summary>
    [pbr::OriginalName("P_BALLOON_BET_STATUS_ERROR")] Error = 500,
  }

  #endregion

}

#endregion Designer generated code
