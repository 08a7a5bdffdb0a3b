/*
 * Piggy player states, plus a contract for objects that receive each state change.
 */
namespace SolreTec.Piggy.Base
{
    public enum EPiggyPlayerStateType
    {
        Empty,
        Play,
        Win,
        WinInfo,
        Lose,
        Jp,
        FreeSpin,
        WaitWin
    }
    
    public interface IPiggyPlayerStateSubscriber
    {
        void SetState(EPiggyPlayerStateType state);
    }
}
