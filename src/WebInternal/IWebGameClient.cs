/*
 * Web game client contract whose Request returns an observable of module responses, plus update
 * and teardown calls.
 */
using System;
using SolreTec.Internal.Proto.GalleNo;

namespace SolreTec.WebInternal
{
    public interface IWebGameClient
    {
        IObservable<PWebModuleResponse> Request(PWebModuleRequest gameRequest, string gameModule, string gameSlug);

        void Update(float time);
        void Dispose();
        void ResetConnect();
        void DisposeGameModules();
    }
}
