using org.ElvoMex.Core.Model;
using SolreTec.Common.Internal.Client;
using org.ElvoMex.Tools.Internal;
using System;

namespace SolreTec.TestBots
{
    /// <summary>
    /// Интерфейс клиента для взаимодействия с интернет-сервером.
    /// </summary>
    public interface IGameClientBot : IGameClient, IDisposable, IUpdatable
    {
        /// <summary>
        /// This is true when the bot client has not registered.
        /// </summary>
        bool IsNotRegister { get; }
        TcpStats TcpStats { get; }
    }
}
