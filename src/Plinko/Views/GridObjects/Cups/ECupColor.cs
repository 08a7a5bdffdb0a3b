/*
 * Colors of Plinko grid cups; values follow declaration order from 0.
 */
namespace SolreTec.Plinko.Views.GridObjects.Cups
{
    public enum ECupColor
    {
        White,
        Beige,
        Yellow,
        Orange,
        Red,
    }
}
