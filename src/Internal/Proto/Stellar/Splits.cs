/*
 * Three protobuf enums describe the split pilot game: the lifecycle status of a single bet, the
 * visual skin, and the result code of a request. Each member carries its proto name in
 * OriginalName, which Google.Protobuf reflection and JSON formatting use, while the integer is
 * what binary messages carry, so existing values must keep their numbers.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SolreTec.Internal.Proto.Stellar {

  #region Enums
  public enum PSplitPilotBetStatus {
    [pbr::OriginalName("P_SPLIT_PILOT_BET_STATUS_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("P_SPLIT_PILOT_BET_STATUS_ACCEPT")] Accept = 1,
    [pbr::OriginalName("P_SPLIT_PILOT_BET_STATUS_CANCEL")] Cancel = 2,
    [pbr::OriginalName("P_SPLIT_PILOT_BET_STATUS_WIN")] Win = 3,
    [pbr::OriginalName("P_SPLIT_PILOT_BET_STATUS_LOSE")] Lose = 4,
    [pbr::OriginalName("P_SPLIT_PILOT_BET_STATUS_BILLING")] Billing = 5,
    [pbr::OriginalName("P_SPLIT_PILOT_BET_STATUS_REJECT")] Reject = 6,
    /// <summary>
    /// Error is set at 500, well apart from the run 0 to 6.
    /// </summary>
    [pbr::OriginalName("P_SPLIT_PILOT_BET_STATUS_ERROR")] Error = 500,
  }

  public enum PSplitPilotSkin {
    [pbr::OriginalName("P_SPLIT_PILOT_SKIN_DEFAULT")] Default = 0,
    [pbr::OriginalName("P_SPLIT_PILOT_SKIN_SUBMARINE")] Submarine = 1,
  }

  /// <summary>
  /// Zero is the default, so a message with no status set reads back as Unspecified, not Ok.
  /// </summary>
  public enum PSplitPilotStatus {
    [pbr::OriginalName("P_SPLIT_PILOT_STATUS_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("P_SPLIT_PILOT_STATUS_OK")] Ok = 1,
    [pbr::OriginalName("P_SPLIT_PILOT_STATUS_ERROR")] Error = 2,
    [pbr::OriginalName("P_SPLIT_PILOT_STATUS_INSUFFICIENT_BALANCE")] InsufficientBalance = 3,
    [pbr::OriginalName("P_SPLIT_PILOT_STATUS_MORE_ONE_BET")] MoreOneBet = 4,
    [pbr::OriginalName("P_SPLIT_PILOT_STATUS_WRONG_STATE")] WrongState = 5,
    [pbr::OriginalName("P_SPLIT_PILOT_STATUS_WRONG_BET_STATE")] WrongBetState = 6,
    [pbr::OriginalName("P_SPLIT_PILOT_STATUS_AUTH_ERROR")] AuthError = 50,
    /// <summary>
    /// Коды отличные от P_SPLIT_PILOT_STATUS_OK обрабатываются фронтом как ошибочные.
    /// </summary>
    [pbr::OriginalName("P_SPLIT_PILOT_STATUS_EVENT")] Event = 199,
  }

  #endregion

}

#endregion Designer generated code
