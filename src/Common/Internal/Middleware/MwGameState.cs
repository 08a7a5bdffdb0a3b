using ZalmeNo.Internal.Proto.Stellar;

namespace SolreTec.Common.Internal.Middleware
{
    /// <summary>
    /// The game state that the game stores in the model under State.
    /// </summary>
    public class MwGameState
    {
        public PEventGameState Status { get; set; }
    }
}
