namespace SolreTec.Common.Internal.Client
{
    /// <summary>
    /// Client of the game server.
    /// </summary>
    public interface IGameClient
    {
    }
}
