#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ZalmeNo.Internal.Proto.Stellar {

  #region Enums
  /// <summary>
  /// Default uses the return rate set in the player's balance settings.
  /// </summary>
  public enum PBillingRTP {
    /// <summary>
    /// По умолчанию (процент отдачи устанавливается в настройках баланса игрока)
    /// </summary>
    [pbr::OriginalName("P_BILLING_RTP_DEFAULT")] Default = 0,
    /// <summary>
    /// Низкий процент отдачи
    /// </summary>
    [pbr::OriginalName("P_BILLING_RTP_LOW")] Low = 1,
    /// <summary>
    /// Высокий процент отдачи
    /// </summary>
    [pbr::OriginalName("P_BILLING_RTP_HEIGHT")] Height = 2,
    /// <summary>
    /// Экстра-низкий процент отдачи
    /// </summary>
    [pbr::OriginalName("P_BILLING_RTP_EXTRA_LOW")] ExtraLow = 3,
    /// <summary>
    /// Ультра-низкий процент отдачи (применяется к игре Бонусная колонка)
    /// </summary>
    [pbr::OriginalName("P_BILLING_RTP_ULTRA_LOW")] UltraLow = 4,
  }

  /// <summary>
  /// The common behaviour is 0, so an unset value means a single balance.
  /// </summary>
  public enum PBillingBehavior {
    [pbr::OriginalName("P_BEHAVIOR_COMMON")] PBehaviorCommon = 0,
    [pbr::OriginalName("P_BEHAVIOR_TWO_BALANCE")] PBehaviorTwoBalance = 1,
  }

  #endregion

}

#endregion Designer generated code
