/*
 * Piggy balance offset kinds, with explicit values that jump from 4 to 11.
 */
namespace SolreTec.Piggy.Data
{
    public enum EPiggyBalanceOffset
    {
        WaitBet = 1, // +-
        TakeBetWin = 2, // +
        TakeBonusWheel = 3, // +
        TakeBreakWin = 4, // +
        CjpWin = 11, // -
        LuckyBet = 12, // -
    }
}
