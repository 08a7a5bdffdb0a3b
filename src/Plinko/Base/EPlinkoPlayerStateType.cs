/*
 * Plinko player states with gapped values, and a subscriber taking a state plus a hard flag.
 */
namespace SolreTec.Plinko.Base
{
    public enum EPlinkoPlayerStateType
    {
        Empty = 0,
        Play = 1,
        WinInfo = 3,
        Jp = 5,
    }
    
    public interface IPlinkoPlayerStateSubscriber
    {
        void SetState(EPlinkoPlayerStateType state, bool hard);
    }
}
