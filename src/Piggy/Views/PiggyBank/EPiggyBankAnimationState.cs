/*
 * Animation stages of the piggy bank, from idle through breaking to broken.
 */
namespace SolreTec.Piggy.Views.PiggyBank
{
    public enum EPiggyBankAnimationState
    {
        Idle = 0,
        InBreakProccess = 1,
        Broken = 2
    }
}
