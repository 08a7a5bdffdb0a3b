#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SolreTec.Internal.Proto.GalleNo {

  #region Enums
  /// <summary>
  /// Определяет тип операции в TBilling
  /// </summary>
  public enum PBillingOperationTypes {
    /// <summary>
    /// Undefined операция обнаружена означает ошибку в логике
    /// </summary>
    [pbr::OriginalName("P_BILLING_OPERATION_TYPE_UNDEFINED")] PBillingOperationTypeUndefined = 0,
    /// <summary>
    /// Начисление средств на баланс
    /// </summary>
    [pbr::OriginalName("P_BILLING_OPERATION_TYPE_CASH_IN")] PBillingOperationTypeCashIn = 1,
    /// <summary>
    /// Списание средств с баланса
    /// </summary>
    [pbr::OriginalName("P_BILLING_OPERATION_TYPE_CASH_OUT")] PBillingOperationTypeCashOut = 2,
    /// <summary>
    /// Списание платежа по ставке
    /// </summary>
    [pbr::OriginalName("P_BILLING_OPERATION_TYPE_PAY")] PBillingOperationTypePay = 3,
    /// <summary>
    /// Начисление выигрыша по ставке
    /// </summary>
    [pbr::OriginalName("P_BILLING_OPERATION_TYPE_WIN")] PBillingOperationTypeWin = 4,
    /// <summary>
    /// Отмена списания платежа по ставке
    /// </summary>
    [pbr::OriginalName("P_BILLING_OPERATION_TYPE_CANCEL_PAY")] PBillingOperationTypeCancelPay = 5,
    /// <summary>
    /// Values 6 to 9 must keep their numbers even though they have no descriptions, because billing
    /// records carry them as integers.
    /// </summary>
    [pbr::OriginalName("P_BILLING_OPERATION_TYPE_ZERO")] PBillingOperationTypeZero = 6,
    [pbr::OriginalName("P_BILLING_OPERATION_TYPE_NON_ZERO")] PBillingOperationTypeNonZero = 7,
    /// <summary>
    /// The lowercase "l" in the original name is part of the wire name and must not be corrected.
    /// </summary>
    [pbr::OriginalName("P_BILLING_OPERATION_TYPE_FINAl_BONUS")] PBillingOperationTypeFinalBonus = 8,
    [pbr::OriginalName("P_BILLING_OPERATION_TYPE_JACKPOT")] PBillingOperationTypeJackpot = 9,
  }

  #endregion

}

#endregion Designer generated code
