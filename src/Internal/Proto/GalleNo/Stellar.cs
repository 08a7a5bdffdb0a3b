#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SolreTec.Internal.Proto.GalleNo {

  #region Enums
  /// <summary>
  /// Тип клиента
  /// </summary>
  public enum PClientType {
    /// <summary>
    /// Не определен
    /// </summary>
    [pbr::OriginalName("P_CLIENT_TYPE_UNDEFINED")] Undefined = 0,
    /// <summary>
    /// Клиент для десктопных платформ
    /// </summary>
    [pbr::OriginalName("P_CLIENT_TYPE_DESKTOP")] Desktop = 1,
    /// <summary>
    /// Клиент для веб-платформы
    /// </summary>
    [pbr::OriginalName("P_CLIENT_TYPE_WEB")] Web = 2,
    /// <summary>
    /// Клиент для мобильных платформ
    /// </summary>
    [pbr::OriginalName("P_CLIENT_TYPE_MOBILE")] Mobile = 3,
  }

  /// <summary>
  /// Miss is 0, the proto3 default, so a bet type that was never set reads as a miss. Each
  /// hundred-and-tens group is one kind of bet.
  /// </summary>
  public enum PPenaltyBetType {
    /// <summary>
    /// Промах
    /// </summary>
    [pbr::OriginalName("P_PENALTY_BET_MISS")] PPenaltyBetMiss = 0,
    /// <summary>
    /// Верх
    /// </summary>
    [pbr::OriginalName("P_PENALTY_BET_ROW_TOP")] PPenaltyBetRowTop = 101,
    /// <summary>
    /// Середина
    /// </summary>
    [pbr::OriginalName("P_PENALTY_BET_ROW_MIDDLE")] PPenaltyBetRowMiddle = 102,
    /// <summary>
    /// Низ
    /// </summary>
    [pbr::OriginalName("P_PENALTY_BET_ROW_BOTTOM")] PPenaltyBetRowBottom = 103,
    /// <summary>
    /// Нечет
    /// </summary>
    [pbr::OriginalName("P_PENALTY_BET_ODD")] PPenaltyBetOdd = 111,
    /// <summary>
    /// Чет
    /// </summary>
    [pbr::OriginalName("P_PENALTY_BET_EVEN")] PPenaltyBetEven = 112,
    /// <summary>
    /// Оранжевый
    /// </summary>
    [pbr::OriginalName("P_PENALTY_BET_ORANGE")] PPenaltyBetOrange = 121,
    /// <summary>
    /// Фиолетовый
    /// </summary>
    [pbr::OriginalName("P_PENALTY_BET_PURPLE")] PPenaltyBetPurple = 122,
    /// <summary>
    /// Первая половина
    /// </summary>
    [pbr::OriginalName("P_PENALTY_BET_HALF_LEFT")] PPenaltyBetHalfLeft = 131,
    /// <summary>
    /// Вторая половина
    /// </summary>
    [pbr::OriginalName("P_PENALTY_BET_HALF_RIGHT")] PPenaltyBetHalfRight = 132,
  }

  /// <summary>
  /// Тип большого выигрыша
  /// </summary>
  public enum PPiggyBigWinType {
    /// <summary>
    /// Неопределен
    /// </summary>
    [pbr::OriginalName("P_PIGGY_BIG_WIN_TYPE_UNDEFINED")] Undefined = 0,
    /// <summary>
    /// Нормальный
    /// </summary>
    [pbr::OriginalName("P_PIGGY_BIG_WIN_TYPE_NORMAL")] Normal = 1,
    /// <summary>
    /// Завершение игры
    /// </summary>
    [pbr::OriginalName("P_PIGGY_BIG_WIN_TYPE_BANK_BREAK")] BankBreak = 2,
  }

  /// <summary>
  /// Варианты этапов игры Копилки
  /// </summary>
  public enum PPiggyGamePhase {
    /// <summary>
    /// Неопределен
    /// </summary>
    [pbr::OriginalName("P_PIGGY_GAME_PHASES_UNDEFINED")] SUndefined = 0,
    /// <summary>
    /// Готов к новому раунду / ставке
    /// </summary>
    [pbr::OriginalName("P_PIGGY_GAME_PHASES_READY")] SReady = 1,
    /// <summary>
    /// Банк лопнул
    /// </summary>
    [pbr::OriginalName("P_PIGGY_GAME_PHASES_BANK_BREAK")] SBankBreak = 2,
  }

  /// <summary>
  /// Статус выигрыша в слоте
  /// </summary>
  public enum PPiggyPlaceStatus {
    /// <summary>
    /// Неопределен
    /// </summary>
    [pbr::OriginalName("P_PIGGY_PLACE_STATUS_UNDEFINED")] Undefined = 0,
    /// <summary>
    /// Первый выигрышный значок
    /// </summary>
    [pbr::OriginalName("P_PIGGY_PLACE_STATUS_INCOMPLETE")] Incomplete = 1,
    /// <summary>
    /// Второй выигрышный значок, при совпадении значения первого и второго можно получить бонус
    /// </summary>
    [pbr::OriginalName("P_PIGGY_PLACE_STATUS_COMPLETE")] Complete = 2,
  }

  /// <summary>
  /// Undefined is the default at 0, and the game phases run from 1 in the order bet, play, win,
  /// with error last.
  /// </summary>
  public enum PRocketGeneratorPhase {
    [pbr::OriginalName("P_ROCKET_PHASE_UNDEFINED")] PRocketPhaseUndefined = 0,
    [pbr::OriginalName("P_ROCKET_PHASE_BET")] PRocketPhaseBet = 1,
    [pbr::OriginalName("P_ROCKET_PHASE_PLAY")] PRocketPhasePlay = 2,
    [pbr::OriginalName("P_ROCKET_PHASE_WIN")] PRocketPhaseWin = 3,
    [pbr::OriginalName("P_ROCKET_PHASE_ERROR")] PRocketPhaseError = 4,
  }

  /// <summary>
  /// Value 1 is not used, so Bet is 2 and no code may assume the phases are consecutive.
  /// </summary>
  public enum PRocketPlacePhases {
    /// <summary>
    /// Не определено
    /// </summary>
    [pbr::OriginalName("P_ROCKET_PLACE_PHASES_UNDEFINED")] Undefined = 0,
    /// <summary>
    /// Ожидается ввод ставки
    /// </summary>
    [pbr::OriginalName("P_ROCKET_PLACE_PHASES_BET")] Bet = 2,
    /// <summary>
    /// Ставка выиграла
    /// </summary>
    [pbr::OriginalName("P_ROCKET_PLACE_PHASES_WIN")] Win = 3,
    /// <summary>
    /// Ставка проиграла
    /// </summary>
    [pbr::OriginalName("P_ROCKET_PLACE_PHASES_LOSE")] Lose = 4,
    /// <summary>
    /// Ставка должна быть закрыта, но была выбрана опция авто-снятия. Для фронтенда приравнивается к случаю Win.
    /// </summary>
    [pbr::OriginalName("P_ROCKET_PLACE_PHASES_AUTO_WIN")] AutoWin = 5,
  }

  /// <summary>
  /// Состояния спина
  /// </summary>
  public enum PSpinStates {
    /// <summary>
    /// Неопреденное состояние
    /// </summary>
    [pbr::OriginalName("P_SPIN_STATES_UNDEFINED")] Undefined = 0,
    /// <summary>
    /// Состояние спина соответствует режиму обычной игры (является основой - base_main_game_status)
    /// </summary>
    [pbr::OriginalName("P_SPIN_STATES_DONE")] Done = 1,
    /// <summary>
    /// Состояние спина соответствует режиму выбора (является основой - bonus_chose_status).
    /// </summary>
    [pbr::OriginalName("P_SPIN_STATES_TAKE_OR_WAIT")] TakeOrWait = 2,
  }

  /// <summary>
  /// Undefined is 0, so an unset spin type reads as Undefined and never as Slot.
  /// </summary>
  public enum PSpinType {
    /// <summary>
    /// Не определен
    /// </summary>
    [pbr::OriginalName("P_SPIN_TYPE_UNDEFINED")] Undefined = 0,
    /// <summary>
    /// Обычный слот
    /// </summary>
    [pbr::OriginalName("P_SPIN_TYPE_SLOT")] Slot = 1,
    /// <summary>
    /// Бинго
    /// </summary>
    [pbr::OriginalName("P_SPIN_TYPE_BINGO")] Bingo = 2,
    /// <summary>
    /// Кено
    /// </summary>
    [pbr::OriginalName("P_SPIN_TYPE_KENO")] Keno = 3,
    /// <summary>
    /// Покер
    /// </summary>
    [pbr::OriginalName("P_SPIN_TYPE_POKER")] Poker = 4,
    /// <summary>
    /// Сдвигающийся слот
    /// </summary>
    [pbr::OriginalName("P_SPIN_TYPE_NUDGE")] Nudge = 5,
    /// <summary>
    /// Конкурсный
    /// </summary>
    [pbr::OriginalName("P_SPIN_TYPE_CONTEST")] Contest = 6,
    /// <summary>
    /// Конкурсный с серией смещений
    /// </summary>
    [pbr::OriginalName("P_SPIN_TYPE_CONTEST_OFFSET")] ContestOffset = 7,
  }

  /// <summary>
  /// Basic is 0, which makes it the value read when the field is unset.
  /// </summary>
  public enum PTakeType {
    /// <summary>
    /// Базовый
    /// </summary>
    [pbr::OriginalName("P_TAKE_TYPE_BASIC")] Basic = 0,
    /// <summary>
    /// Со смещением
    /// </summary>
    [pbr::OriginalName("P_TAKE_TYPE_OFFSET")] Offset = 1,
    /// <summary>
    /// Мультивыигрыш
    /// </summary>
    [pbr::OriginalName("P_TAKE_TYPE_MULTIWIN")] Multiwin = 2,
    /// <summary>
    /// Серия
    /// </summary>
    [pbr::OriginalName("P_TAKE_TYPE_SERIES")] Series = 3,
    /// <summary>
    /// Банки
    /// </summary>
    [pbr::OriginalName("P_TAKE_TYPE_BANK")] Bank = 4,
  }

  /// <summary>
  /// Pending is 0, so an unset phase reads as a pending bet.
  /// </summary>
  public enum PVsportBetPhase {
    [pbr::OriginalName("P_VSPORT_BET_PHASE_PENDING")] Pending = 0,
    [pbr::OriginalName("P_VSPORT_BET_PHASE_TAKEN")] Taken = 1,
    [pbr::OriginalName("P_VSPORT_BET_PHASE_LOSE")] Lose = 2,
  }

  /// <summary>
  /// Статус игры
  /// </summary>
  public enum PVsportGeneratorPhase {
    /// <summary>
    /// Принимаются ставки
    /// </summary>
    [pbr::OriginalName("P_VSPORT_GENERATOR_PHASE_BET")] Bet = 0,
    /// <summary>
    /// Определен победитель
    /// </summary>
    [pbr::OriginalName("P_VSPORT_GENERATOR_PHASE_WIN")] Win = 1,
  }

  /// <summary>
  /// This is the only unset value of the options; the rest are separate flags with fixed numbers.
  /// </summary>
  public enum PWebInfoOptions {
    /// <summary>
    /// Тип - не определен
    /// </summary>
    [pbr::OriginalName("P_WEB_INFO_OPTIONS_UNDEFINED")] Undefined = 0,
    /// <summary>
    /// Показывать диалоговое окно дисклеймера
    /// </summary>
    [pbr::OriginalName("P_WEB_INFO_OPTIONS_SHOW_DISCLAIMER")] ShowDisclaimer = 1,
    /// <summary>
    /// Отключить вывод логотипа
    /// </summary>
    [pbr::OriginalName("P_WEB_INFO_OPTIONS_DISABLE_LOGO")] DisableLogo = 2,
    /// <summary>
    /// Есть заставка Hold&amp;Play
    /// </summary>
    [pbr::OriginalName("P_WEB_INFO_OPTIONS_IS_LIGHT_BLOCK_HOME_PLAY")] IsLightBlockHomePlay = 3,
    /// <summary>
    /// The lowercase "x" in the original name is part of the wire name and must be kept as it is.
    /// </summary>
    [pbr::OriginalName("P_WEB_INFO_OPTIONS_IS_HARDx_BLOCK_HOME_PLAY")] IsHardxBlockHomePlay = 4,
  }

  /// <summary>
  /// Статусы выполнения запросов
  /// </summary>
  public enum PWebStatus {
    /// <summary>
    /// Статус не установлен
    /// </summary>
    [pbr::OriginalName("PWEB_STATUS_UNSPECIFIED")] Unspecified = 0,
    /// <summary>
    /// Запрос выполнен успешно
    /// </summary>
    [pbr::OriginalName("PWEB_STATUS_OK")] Ok = 200,
    /// <summary>
    /// Доступно обновление клиента (данное сообщение применимо лишь для handshake)
    /// </summary>
    [pbr::OriginalName("PWEB_STATUS_UPDATE_AVAILABLE")] UpdateAvailable = 250,
    /// <summary>
    /// Ретрансляция (Указывает на необходимость повторного подключения по указанному IP адресу)
    /// </summary>
    [pbr::OriginalName("PWEB_STATUS_REDIRECT")] Redirect = 307,
    /// <summary>
    /// Неверный формат запроса
    /// </summary>
    [pbr::OriginalName("PWEB_STATUS_BAD_REQUEST")] BadRequest = 400,
    /// <summary>
    /// Время жизни сессии истекло
    /// </summary>
    [pbr::OriginalName("PWEB_STATUS_SESSION_EXPIRED")] SessionExpired = 401,
    /// <summary>
    /// Недостаточный баланс
    /// </summary>
    [pbr::OriginalName("PWEB_STATUS_INSUFFICIENT_BALANCE")] InsufficientBalance = 402,
    /// <summary>
    /// Игра неконфигурирована
    /// </summary>
    [pbr::OriginalName("PWEB_STATUS_GAME_NOT_CONFIGURED")] GameNotConfigured = 404,
    /// <summary>
    /// Конфликт
    /// </summary>
    [pbr::OriginalName("PWEB_STATUS_CONFLICT")] Conflict = 409,
    /// <summary>
    /// Устройство не зарегистрировано
    /// </summary>
    [pbr::OriginalName("PWEB_STATUS_DEVICE_UNREGISTERED")] DeviceUnregistered = 410,
    /// <summary>
    /// Версия протокола обмена сообщениями старее, чем допустимо (применимо только к web клиенту)
    /// </summary>
    [pbr::OriginalName("PWEB_STATUS_UPDATE_REQUIRED")] UpdateRequired = 426,
    /// <summary>
    /// Every code except 200 is not a success. Codes 250 and 307 call for action by the client
    /// rather than an error display.
    /// </summary>
    [pbr::OriginalName("PWEB_STATUS_TOO_MANY_REQUESTS")] TooManyRequests = 429,
    /// <summary>
    /// Внутренняя ошибка
    /// </summary>
    [pbr::OriginalName("PWEB_STATUS_INTERNAL_ERROR")] InternalError = 500,
    /// <summary>
    /// Плохой шлюз
    /// </summary>
    [pbr::OriginalName("PWEB_STATUS_BAD_GATEWAY")] BadGateway = 502,
    /// <summary>
    /// Сервис недоступен
    /// </summary>
    [pbr::OriginalName("PWEB_STATUS_SERVICE_UNAVAILABLE")] ServiceUnavailable = 503,
  }

  /// <summary>
  /// Codes are grouped in tens by bet family: dozens, parity, colour, sector, column and size.
  /// </summary>
  public enum PWheelBetCode {
    /// <summary>
    /// Тип не задан
    /// </summary>
    [pbr::OriginalName("P_WHEEL_BET_CODE_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("P_WHEEL_BET_DOZEN_1")] PWheelBetDozen1 = 101,
    [pbr::OriginalName("P_WHEEL_BET_DOZEN_2")] PWheelBetDozen2 = 102,
    [pbr::OriginalName("P_WHEEL_BET_DOZEN_3")] PWheelBetDozen3 = 103,
    [pbr::OriginalName("P_WHEEL_BET_ODD")] PWheelBetOdd = 111,
    [pbr::OriginalName("P_WHEEL_BET_EVEN")] PWheelBetEven = 112,
    [pbr::OriginalName("P_WHEEL_BET_RED")] PWheelBetRed = 121,
    [pbr::OriginalName("P_WHEEL_BET_BLACK")] PWheelBetBlack = 122,
    [pbr::OriginalName("P_WHEEL_BET_SECTOR_A")] PWheelBetSectorA = 131,
    [pbr::OriginalName("P_WHEEL_BET_SECTOR_B")] PWheelBetSectorB = 132,
    [pbr::OriginalName("P_WHEEL_BET_SECTOR_C")] PWheelBetSectorC = 133,
    [pbr::OriginalName("P_WHEEL_BET_SECTOR_D")] PWheelBetSectorD = 134,
    [pbr::OriginalName("P_WHEEL_BET_SECTOR_E")] PWheelBetSectorE = 135,
    [pbr::OriginalName("P_WHEEL_BET_SECTOR_F")] PWheelBetSectorF = 136,
    [pbr::OriginalName("P_WHEEL_BET_COLUMN_1")] PWheelBetColumn1 = 141,
    [pbr::OriginalName("P_WHEEL_BET_COLUMN_2")] PWheelBetColumn2 = 142,
    [pbr::OriginalName("P_WHEEL_BET_COLUMN_3")] PWheelBetColumn3 = 143,
    [pbr::OriginalName("P_WHEEL_BET_BIG")] PWheelBetBig = 151,
    [pbr::OriginalName("P_WHEEL_BET_SMALL")] PWheelBetSmall = 152,
  }

  /// <summary>
  /// Undefined is 0, and types 1 to 3 are told apart only by their numbers.
  /// </summary>
  public enum PWinBonusTypes {
    [pbr::OriginalName("WIN_BONUS_TYPES_UNDEFINED")] WinBonusTypesUndefined = 0,
    [pbr::OriginalName("WIN_BONUS_TYPES_1")] WinBonusTypes1 = 1,
    [pbr::OriginalName("WIN_BONUS_TYPES_2")] WinBonusTypes2 = 2,
    [pbr::OriginalName("WIN_BONUS_TYPES_3")] WinBonusTypes3 = 3,
  }

  /// <summary>
  /// Определяет тип выигрышного объекта
  /// </summary>
  public enum PWinObjectTypes {
    /// <summary>
    /// Line is 0, so a win object with an unset type reads as a line win.
    /// </summary>
    [pbr::OriginalName("WIN_OBJECT_TYPES_LINE")] WinObjectTypesLine = 0,
    [pbr::OriginalName("WIN_OBJECT_TYPES_SCATTER")] WinObjectTypesScatter = 1,
    [pbr::OriginalName("WIN_OBJECT_TYPES_OTHER")] WinObjectTypesOther = 2,
  }

  #endregion

}

#endregion Designer generated code
