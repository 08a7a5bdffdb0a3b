/*
 * Checks the piggy state view, the two-color blend and the text setter against the shared Model
 * and CPath time. Piggy records each handler the base class calls, so a test reads their order;
 * Blend builds an Image whose alpha runs 0 to 1 and scale 1 to 2 and starts it, so each CPath.Tick
 * moves it by that many seconds.
 */
using System.Collections.Generic;
using System.Linq;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Core;
using org.ElvoMex.Core.Path;
using org.ElvoMex.Core.Settings;
using SolreTec.Common.Internal.Middleware;
using SolreTec.Piggy.Base;
using SolreTec.Piggy.Blends;
using SolreTec.Tools;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using ZalmeNo.Internal.Proto.Stellar;

namespace Tests
{
    public class ViewTests
    {
        public class Piggy : APiggyStateBehaviour
        {
            public readonly List<string> Calls = new List<string>();
            protected override void SetPlayState() => Calls.Add("SetPlay");
            protected override void SetWinState() => Calls.Add("SetWin");
            protected override void ApplyState(MwGameState state) => Calls.Add("Apply");
            protected override void PreApplyStatus(PEventGameState gameStatus) => Calls.Add($"Pre{gameStatus}");
        }

        private static void SetStatus(PEventGameState status) => Model.Set("State", new MwGameState { Status = status });

        [Fact]
        public void PiggyCallsThePlayAndWinHandlersOnEachNewStatus()
        {
            // With the state cleared first, starting the piggy calls nothing, and each status set
            // afterwards gives three calls.
            Model.Set("State", null);
            var piggy = Scene.Start<Piggy>();
            SetStatus(PEventGameState.Play);
            SetStatus(PEventGameState.Win);
            Assert.Equal(new[] { "Apply", "PrePlay", "SetPlay", "Apply", "PreWin", "SetWin" }, piggy.Calls);
        }

        [Fact]
        public void PiggySkipsARepeatAndStatusZeroReentersPlayAndLogsAnUnknownStatus()
        {
            var log = new MemoryAppender();
            // A memory appender on the logging repository of the core assembly captures the error
            // the piggy logs for an unknown status.
            BasicConfigurator.Configure(LogManager.GetRepository(typeof(org.ElvoMex.Core.Log).Assembly), log);
            var piggy = Scene.Start<Piggy>();
            SetStatus(PEventGameState.Play);
            piggy.Calls.Clear();
            SetStatus(PEventGameState.Play);
            SetStatus(0);
            SetStatus((PEventGameState)7);
            SetStatus(PEventGameState.Play);
            // A repeated Play and status 0 give only Apply, the unknown 7 gives Apply and Pre7
            // with no set handler, and Play after 7 is new again, so it runs in full.
            Assert.Equal(new[] { "Apply", "Apply", "Apply", "Pre7", "Apply", "PrePlay", "SetPlay" }, piggy.Calls);
            Assert.Contains(log.GetEvents(), e => e.Level == Level.Error && e.RenderedMessage.Contains("7"));
        }

        [Fact]
        public void PiggyPicksUpTheStateInTheModelOnEnable()
        {
            SetStatus(PEventGameState.Win);
            var piggy = new GameObject("piggy").AddComponent<Piggy>();
            // Adding the component without Start calls nothing; the state already in the model is
            // applied on the first Update instead.
            Assert.Empty(piggy.Calls);
            piggy.gameObject.SendMessage("Update");
            Assert.Equal(new[] { "Apply", "PreWin", "SetWin" }, piggy.Calls);
        }

        private static (AxAnimBlendTwoColorScaleRandomDelay Blend, Image Image) Blend(params (string, object)[] fields)
        {
            var gameObject = new GameObject("blend");
            var image = gameObject.AddComponent<Image>();
            var blend = Scene.Add<AxAnimBlendTwoColorScaleRandomDelay>(gameObject, fields.Concat(new (string, object)[]
            {
                ("_alphaEnd", 1f), ("_scaleStart", Vector3.one), ("_scaleEnd", new Vector3(2, 2, 2))
            }).ToArray());
            blend.Play();
            return (blend, image);
        }

        [Fact]
        public void BlendMovesAlphaAndScaleOverItsTime()
        {
            var (blend, image) = Blend();
            Assert.Equal((0f, Vector3.one), (image.color.a, blend.transform.localScale));
            CPath.Tick(0.5f);
            // Half a second gives half the way: alpha 0 + 1 × 0.5 = 0.5 and scale 1 + 1 × 0.5 =
            // 1.5 on each axis.
            Assert.Equal((0.5f, new Vector3(1.5f, 1.5f, 1.5f)), (image.color.a, blend.transform.localScale));
            CPath.Tick(0.5f);
            CPath.Tick(0.5f);
            Assert.Equal((1f, new Vector3(2, 2, 2)), (image.color.a, blend.transform.localScale));
        }

        [Fact]
        public void BlendWaitsOnlyWithBothDelayBounds()
        {
            var (_, waiting) = Blend(("_delayMin", 0.2f), ("_delayMax", 0.4f));
            var (_, direct) = Blend(("_delayMin", 0f), ("_delayMax", 0.4f));
            CPath.Tick(0.19f);
            Assert.Equal(0f, waiting.color.a);
            // waiting draws a delay between 0.2 and 0.4 s, so at 0.19 s it has not begun; direct
            // has a zero minimum, starts at once and is at 0.19.
            Assert.Equal(0.19f, direct.color.a, 4);
            CPath.Tick(1.21f);
            // At 1.4 s in all, even the longest delay of 0.4 s plus the 1 s blend has finished.
            Assert.Equal(1f, waiting.color.a);
        }

        [Fact]
        public void BlendScaleOvershootsOnlyUnclampedWhileAlphaStaysClamped()
        {
            var (clamped, image) = Blend(("blend", AnimationCurve.Linear(0, 0, 1, 1.5f)));
            var (free, _) = Blend(("blend", AnimationCurve.Linear(0, 0, 1, 1.5f)), ("_lerpClamped", false));
            CPath.Tick(1);
            Assert.Equal(1f, image.color.a);
            Assert.Equal(new Vector3(2, 2, 2), clamped.transform.localScale);
            // The curve gives 1.5 at the end: clamped, that still means scale 2; unclamped, it is
            // 1 + (2 - 1) × 1.5 = 2.5, while alpha stays 1 in both.
            Assert.Equal(new Vector3(2.5f, 2.5f, 2.5f), free.transform.localScale);
        }

        [Fact]
        public void BlendLoopStartsAgainAtTheEnd()
        {
            var (_, image) = Blend(("loop", true));
            CPath.Tick(1);
            Assert.Equal(0f, image.color.a);
            CPath.Tick(0.25f);
            Assert.Equal(0.25f, image.color.a);
        }

        [Fact]
        public void TextSetterWritesTheFormatAtStartAndOnDisplayChanged()
        {
            Model.Set("Name", "Ann");
            Scene.Start<TextToFieldModelSetter>(("_format", "Hello {Name}"));
            Assert.Equal("Hello Ann", Model.Get("SystemMessage", ""));
            Model.Set("Name", "Bob");
            Model.Set("Display", true);
            // The new name shows up once Display is set, which makes the setter write again.
            Assert.Equal("Hello Bob", Model.Get("SystemMessage", ""));
        }

        [Fact]
        public void TextSetterWithADelayWritesAfterIt()
        {
            Model.Set("Later", null);
            Scene.Start<TextToFieldModelSetter>(("_format", "{Missing}"), ("_delay", 0.5f), ("_field", "Later"));
            CPath.Tick(0.4f);
            Assert.Null(Model.Get<string>("Later", null));
            CPath.Tick(0.1f);
            // A placeholder with no model field is left as written, and the delayed write lands in
            // the chosen field once 0.5 s have passed.
            Assert.Equal("{Missing}", Model.Get<string>("Later", null));
        }
    }
}
