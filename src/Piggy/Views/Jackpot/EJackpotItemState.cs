/*
 * Two display states of a Piggy jackpot item: ready or won.
 */
namespace SolreTec.Piggy.Views.Jackpot
{
    public enum EJackpotItemState
    {
        Ready = 0,
        Win = 1
    }
}
