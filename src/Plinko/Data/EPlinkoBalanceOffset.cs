/*
 * Plinko balance offset kinds, numbered 1 to 4 without gaps.
 */
namespace SolreTec.Plinko.Data
{
    public enum EPlinkoBalanceOffset
    {
        WaitBet = 1, // +-
        CjpWin = 2, // -
        LuckyBet = 3, // -
        TakeWin = 4, // +
    }
}
