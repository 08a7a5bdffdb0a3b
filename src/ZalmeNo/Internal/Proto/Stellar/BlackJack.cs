/*
 * Two protobuf enums for blackjack: the phase of a game, from undefined through bet, deal and play
 * to win, and a request result of Ok or Error. Proto names come from OriginalName, and the integer
 * is what gets serialized.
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
  /// Блекджек: статусы игры
  /// </summary>
  public enum PBlackJackGameStatus {
    [pbr::OriginalName("P_BLACKJACK_STATUS_UNDEFINED")] PBlackjackStatusUndefined = 0,
    [pbr::OriginalName("P_BLACKJACK_STATUS_BET")] PBlackjackStatusBet = 1,
    [pbr::OriginalName("P_BLACKJACK_STATUS_DEAL")] PBlackjackStatusDeal = 2,
    [pbr::OriginalName("P_BLACKJACK_STATUS_PLAY")] PBlackjackStatusPlay = 3,
    [pbr::OriginalName("P_BLACKJACK_STATUS_WIN")] PBlackjackStatusWin = 4,
  }

  /// <summary>
  /// Zero is Unspecified here, the value an unset result field reads back as.
  /// </summary>
  public enum PBlackJackStatus {
    [pbr::OriginalName("P_BLACKJACK_STATUS_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("P_BLACKJACK_STATUS_OK")] Ok = 1,
    [pbr::OriginalName("P_BLACKJACK_STATUS_ERROR")] Error = 2,
  }

  #endregion

}

#endregion Designer generated code
