/*
 * Drives the library's components outside Unity by doing the engine's part by hand: Add builds
 * each object, sets its serialized fields and records it in Scene, and Main sends Start to all of
 * them once, then plays the game by writing the shared Model. Frame alone moves time, sending
 * Update to Scene, ticking CPath by 0.1 s and updating the web client, so blends and server events
 * advance only while frames run.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reactive.Threading.Tasks;
using System.Threading;
using GameServer;
using org.ElvoMex.Core.Path;
using org.ElvoMex.Core.Settings;
using org.ElvoMex.Tools;
using SolreTec.Common.Internal.Middleware;
using SolreTec.Internal.Proto.GalleNo;
using SolreTec.ObjectPool;
using SolreTec.Orientation;
using SolreTec.Piggy.Base;
using SolreTec.Piggy.Blends;
using SolreTec.Tools;
using SolreTec.WebInternal;
using UnityEngine;
using UnityEngine.UI;
using ZalmeNo.Internal.Proto.Stellar;

namespace Example
{
    /// <summary>
    /// The caller's part of the game-state view: it prints what it is called with.
    /// </summary>
    public class PrintingPiggy : APiggyStateBehaviour
    {
        protected override void SetPlayState() => Console.WriteLine("  piggy: SetPlayState");
        protected override void SetWinState() => Console.WriteLine("  piggy: SetWinState");
        protected override void ApplyState(MwGameState state) => Console.WriteLine($"  piggy: ApplyState {state.Status}");
    }

    /// <summary>
    /// Does Unity's part: builds the objects with the fields a scene would set, runs Start and the
    /// frames, and plays the game's part in the model.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Objects built through Add, in creation order; the Start loop and Frame walk only this
        /// list, so objects made directly with new GameObject never get Start or Update.
        /// </summary>
        private static readonly List<GameObject> Scene = new List<GameObject>();
        private static WebGameClientModule _client;

        /// <summary>
        /// Every named field is written before Main sends Start, so each component starts with the
        /// values a scene would give it.
        /// </summary>
        private static T Add<T>(string name, params (string Field, object Value)[] fields) where T : Component
        {
            var gameObject = new GameObject(name, typeof(RectTransform));
            Scene.Add(gameObject);
            T component = gameObject.AddComponent<T>();
            foreach ((string field, object value) in fields) component.SetSerializedField(field, value);
            return component;
        }

        private static void Frame()
        {
            // The copy keeps an Update that adds objects from breaking the loop, since a List
            // throws when it changes during enumeration; such objects update from the next frame.
            foreach (GameObject gameObject in Scene.ToArray()) gameObject.SendMessage("Update");
            // Game time moves 0.1 s per frame whatever the real time, so the blend (alpha 0 to 1,
            // scale 1 to 2) prints alpha 0.50 and scale (1.50, 1.50, 1.50) after five frames and
            // its end values after ten.
            CPath.Tick(0.1f);
            _client?.Update(0.1f);
            Thread.Sleep(10);
        }

        public static void Main(string[] args)
        {
            Screen.width = args.Length > 0 ? int.Parse(args[0]) : 1920;
            Screen.height = args.Length > 1 ? int.Parse(args[1]) : 1080;
            string query = args.Length > 2 ? args[2] : "token=t1&billing_name=demobill&currency=EUR";
            // Disposed when Main returns, after the client is disposed at its end.
            using var server = new GameServerStandIn();
            Application.absoluteURL = $"{server.Url}index.html?{query}";
            Console.WriteLine($"Page: {Application.absoluteURL}, screen {Screen.width}x{Screen.height}");

            // On Start the controller writes horizontal into the model, so the first print shows
            // false.
            var controller = Add<OrientationControllerStriped>("controller");
            var scaler = new GameObject("canvas").AddComponent<CanvasScaler>();
            Add<CanvasScalerOrientation>("canvas scaler", ("_canvasScaler", scaler));
            GameObject wide = new GameObject("wide panel"), tall = new GameObject("tall panel");
            Add<GameObjectsOrientation>("panels", ("_horizontalObjects", new[] { wide }), ("_verticalObjects", new[] { tall }));
            Transform wideParent = new GameObject("wide parent").transform, tallParent = new GameObject("tall parent").transform;
            Transform logo = new GameObject("logo").transform;
            Add<ObjectsParentOrientation>("logo parent", ("_objectsToTransfer", new[] { logo }),
                ("_horizontalParent", wideParent), ("_verticalParent", tallParent), ("_resetScaleOnTransfer", true));
            Add<ObjectsRotationOrientation>("logo rotation", ("_objectsToRotate", new[] { logo }),
                ("_horizontalRotation", new Vector3(0, 0, 0)), ("_verticalRotation", new Vector3(0, 0, 90)));
            Add<PrintingPiggy>("piggy");
            Add<TextToFieldModelSetter>("text", ("_format", "Display: {Display}"));
            var tool2D = Add<MonoBehaviourTool2D>("tool 2D");
            Image image = Add<Image>("blend");
            var blend = image.gameObject.AddComponent<AxAnimBlendTwoColorScaleRandomDelay>();
            blend.SetSerializedField("_alphaEnd", 1f);
            blend.SetSerializedField("_scaleStart", Vector3.one);
            blend.SetSerializedField("_scaleEnd", new Vector3(2, 2, 2));
            foreach (GameObject gameObject in Scene.ToArray()) gameObject.SendMessage("Start");

            Console.WriteLine("Orientation at start:");
            PrintOrientation(controller, scaler, wide, tall, logo);
            // The orientation components react to the write itself, without a frame, so the next
            // print already shows the tall panel active and the logo under the tall parent, turned
            // 90 degrees about z.
            Model.Set("IsVerticalOrientation", true);
            Console.WriteLine("Orientation set vertical by the game:");
            PrintOrientation(controller, scaler, wide, tall, logo);
            Model.Set("IsVerticalOrientation", false);
            Console.WriteLine("Orientation set horizontal again:");
            PrintOrientation(controller, scaler, wide, tall, logo);

            Console.WriteLine("Pools:");
            // Return deactivates and disposes the instance, and the next Rent hands back that same
            // one, so the print shows True; the clone sits under wideParent.
            var pool = new GameObjectPool<Image>(image, wideParent);
            Image first = pool.Rent();
            pool.Return(first);
            Image again = pool.Rent();
            Console.WriteLine($"  GameObjectPool: rented '{first.gameObject.name}' under '{first.transform.parent.gameObject.name}', " +
                $"returned it, next rent reuses it: {ReferenceEquals(first, again)}");
            // Only the key blend maps to a prefab and any other key gets null, so renting missing
            // gives null; Rent's optional parent puts the blend clone under the tall parent.
            var pools = new PoolObjectList<string, Image>(wideParent, key => key == "blend" ? image : null);
            Image pooled = pools.Rent("blend", tallParent);
            Console.WriteLine($"  PoolObjectList: 'blend' rented under '{pooled.transform.parent.gameObject.name}', " +
                $"'missing' rents {(pools.Rent("missing") == null ? "null" : "an object")}");

            Console.WriteLine("Game states:");
            // The started piggy handles each new status at once: Play prints ApplyState then
            // SetPlayState, and Win prints ApplyState then SetWinState.
            Model.Set("State", new MwGameState { Status = PEventGameState.Play });
            Model.Set("State", new MwGameState { Status = PEventGameState.Win });
            // Setting Display makes the text setter rewrite SystemMessage, by default to Display:
            // 1920x1080.
            Model.Set("Display", $"{Screen.width}x{Screen.height}");
            Console.WriteLine($"Text field SystemMessage: {Model.Get("SystemMessage", "")}");
            Console.WriteLine($"RectTransform of the 2D tool: {tool2D.RectTransform?.GetType().Name}");

            Console.WriteLine("Frames (the piggy picks up the model's state on its first update):");
            blend.Play();
            for (int i = 0; i < 5; i++) Frame();
            Console.WriteLine($"Blend halfway: alpha {image.color.a:F2}, scale {image.transform.localScale}");
            for (int i = 0; i < 5; i++) Frame();
            Console.WriteLine($"Blend at the end: alpha {image.color.a:F2}, scale {image.transform.localScale}");

            // LoadInfo reads the page URL set above into the global fields, so it must run after
            // that assignment.
            GalleNoTools.LoadInfo();
            int events = 0;
            _client = new WebGameClientModule(WebUtils.ExtractField(Application.absoluteURL, "token"), received =>
            {
                events++;
                Console.WriteLine($"Event {events} from the server: {received}");
            });
            PWebModuleResponse reply = _client.Request(new PWebModuleRequest(), "spin", "rocket").ToTask().Result;
            Console.WriteLine($"Reply: {reply}");
            // Waits for two events or 5 s of real time, whichever comes first; frames keep running
            // meanwhile, each calling _client.Update.
            var clock = Stopwatch.StartNew();
            while (events < 2 && clock.ElapsedMilliseconds < 5000) Frame();
            Console.WriteLine($"Sockets open on the server: {string.Join(", ", server.OpenSockets)}");
            _client.Dispose();
        }

        private static void PrintOrientation(OrientationControllerStriped controller, CanvasScaler scaler,
            GameObject wide, GameObject tall, Transform logo)
        {
            Console.WriteLine($"  model IsVerticalOrientation {Model.Get("IsVerticalOrientation", false)}, " +
                $"controller {controller.IsVerticalOrientation}, canvas resolution {scaler.referenceResolution}");
            Console.WriteLine($"  active: {wide.name} {wide.activeSelf}, {tall.name} {tall.activeSelf}; " +
                $"logo under '{logo.parent.gameObject.name}', rotation {logo.localRotation}");
        }
    }
}
