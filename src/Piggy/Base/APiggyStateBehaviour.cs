/*
 * Drives a component from the game state object in the model. It listens for OnStateChanged and,
 * on enable, can replay the model's current state. Every state reaches ApplyState, while status
 * changes are filtered before they reach PreApplyStatus and the Play or Win handlers that
 * subclasses implement.
 */
using org.ElvoMex.Core;
using SolreTec.Common.Internal.Middleware;
using ZalmeNo.Internal.Proto.Stellar;
using UnityEngine;

namespace SolreTec.Piggy.Base
{
    public abstract class APiggyStateBehaviour : Binder
    {
        /// <summary>
        /// When set, EnableComponent replays the state currently held in the model.
        /// </summary>
        [SerializeField] private bool _setStateOnEnable = true;
        
        private PEventGameState _status;
        private MwGameState _stateCurrent;
        private org.ElvoMex.Core.Path.CPath _pathBetToPlay;
        private bool _isPlaying;
        protected MwGameState StateCurrent => _stateCurrent;
        protected MwGameState StateModel => Model.Get("State", (MwGameState) null);

        protected APiggyStateBehaviour()
        {
            // Hands EnableComponent to AddEnable from the constructor, so subclasses do not need
            // to register it themselves.
            AddEnable(EnableComponent);
        }

        protected override void BindOnStart()
        {
            base.BindOnStart();
            AutoBind<MwGameState>("OnStateChanged", OnStateChanged);
        }
        
        protected virtual void EnableComponent()
        {
            if (_setStateOnEnable)
            {
                AddOne(RefreshState);
            }
        }

        private void RefreshState()
        {
            // Nothing is replayed while the model holds no state yet.
            if (StateModel != null)
            {
                OnStateChanged(StateModel);
            }
        }

        protected void OnStateChanged(MwGameState state)
        {
            // state must not be null, since its Status is read without a check.
            _stateCurrent = state;
            // Runs before the status filter, so subclasses see every state, even one that repeats
            // the last status.
            ApplyState(state);

            // An unspecified status or a repeat of the last status stops here, so the handlers never
            // run twice in a row for one status.
            if (_status == state.Status || state.Status == PEventGameState.Unspecified) return;
            _status = state.Status;
            PreApplyStatus(state.Status);
            
            _pathBetToPlay?.Clear();
            switch (state.Status)
            {
                case PEventGameState.Play:
                    // SetPlayState runs only once per play phase; the flag clears further down on
                    // any status other than Play.
                    if (!_isPlaying)
                    {
                        _isPlaying = true;
                        SetPlayState();
                    }
                    break;
                case PEventGameState.Win:
                    SetWinState();
                    break;
                // Any other status is logged as an error, but it still becomes the last status and
                // still clears the playing flag.
                default:
                    Log.Error($"Error: ArgumentOutOfRangeException = {_status}");
                    break;
            }
            
            // Example: Play, Win, Play calls SetPlayState, SetWinState, SetPlayState. Play,
            // Unspecified, Play calls SetPlayState once, because Unspecified returns early and
            // leaves the last status at Play.
            if (state.Status != PEventGameState.Play)
            {
                _isPlaying = false;
            }
        }

        protected abstract void SetPlayState();
        protected abstract void SetWinState();
        
        protected virtual void ApplyState(MwGameState state) { }
        protected virtual void PreApplyStatus(PEventGameState gameStatus) { }
    }
}
