#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;
namespace ZalmeNo.Internal.Proto.Stellar {

  #region Enums
  /// <summary>
  /// Status of the game in a state event; 0 means unset.
  /// </summary>
  public enum PEventGameState {
    [pbr::OriginalName("P_EVENT_GAME_STATE_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("P_EVENT_GAME_STATE_PLAY")] Play = 1,
    [pbr::OriginalName("P_EVENT_GAME_STATE_WIN")] Win = 2,
  }

  #endregion

}

#endregion Designer generated code
