/*
 * Drives each orientation component through the shared Model and checks what it writes or changes.
 * The controller test counts model events to show when it writes; the others set
 * IsVerticalOrientation before and after Start and check the canvas resolution, active objects,
 * parents and rotations that follow it.
 */
using org.ElvoMex.Core.Settings;
using SolreTec.Orientation;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class OrientationTests
    {
        [Fact]
        public void ControllerWritesHorizontalAtStartAndOnARatioChange()
        {
            Screen.width = 1920;
            Screen.height = 1080;
            // Starting from true makes the controller's first write visible: Start turns the model
            // to false, and that write is the one counted before any Update.
            Model.Set("IsVerticalOrientation", true);
            int ratioChanges = 0, writes = 0;
            Model.EventManager.Add("OnScreenRatioChanged", _ => ratioChanges++);
            Model.EventManager.Add("OnIsVerticalOrientationChanged", _ => writes++);

            var controller = Scene.Start<OrientationControllerStriped>();
            Assert.False(Model.Get("IsVerticalOrientation", true));
            // An Update with the screen unchanged raises no ratio event and writes nothing.
            controller.gameObject.SendMessage("Update");
            Assert.Equal((0, 1), (ratioChanges, writes));

            Screen.width = 1080;
            Screen.height = 1920;
            // Only the first of these two Updates sees the new 1080x1920 ratio, so each count
            // rises by one; the model event fires although the value written is again false.
            controller.gameObject.SendMessage("Update");
            controller.gameObject.SendMessage("Update");
            Assert.Equal((1, 2), (ratioChanges, writes));
            // A forced check writes once more, and the controller still reports horizontal on the
            // tall screen.
            controller.ForceOrientationCheck();
            Assert.Equal(3, writes);
            Assert.False(controller.IsVerticalOrientation);
        }

        [Fact]
        public void CanvasScalerFollowsTheModelAndIgnoresAnUnchangedOrientation()
        {
            Model.Set("IsVerticalOrientation", false);
            var gameObject = new GameObject("canvas");
            var scaler = gameObject.AddComponent<CanvasScaler>();
            Scene.Add<CanvasScalerOrientation>(gameObject, ("_canvasScaler", scaler));
            gameObject.SendMessage("Start");
            Assert.Equal(new Vector2(1920, 1080), scaler.referenceResolution);

            Model.Set("IsVerticalOrientation", true);
            Assert.Equal(new Vector2(1080, 1920), scaler.referenceResolution);
            // With the resolution overwritten by hand, a second write of true leaves it alone,
            // which shows the component skips an orientation equal to the current one.
            scaler.referenceResolution = new Vector2(1, 1);
            Model.Set("IsVerticalOrientation", true);
            Assert.Equal(new Vector2(1, 1), scaler.referenceResolution);
            Model.Set("IsVerticalOrientation", false);
            Assert.Equal(new Vector2(1920, 1080), scaler.referenceResolution);
        }

        [Fact]
        public void ObjectsShowOneSetAndAnObjectInBothStaysActive()
        {
            Model.Set("IsVerticalOrientation", false);
            GameObject wide = new GameObject("wide"), tall = new GameObject("tall"), both = new GameObject("both");
            Scene.Start<GameObjectsOrientation>(("_horizontalObjects", new[] { wide, both }),
                ("_verticalObjects", new[] { tall, both }));
            Assert.Equal((true, false, true), (wide.activeSelf, tall.activeSelf, both.activeSelf));

            Model.Set("IsVerticalOrientation", true);
            Assert.Equal((false, true, true), (wide.activeSelf, tall.activeSelf, both.activeSelf));
        }

        [Fact]
        public void ParentsAreSwappedWithPositionAndScaleResetOnlyWhenSet()
        {
            Model.Set("IsVerticalOrientation", false);
            Transform wide = new GameObject("wide").transform, tall = new GameObject("tall").transform;
            tall.localPosition = new Vector3(10, 0, 0);
            Transform reset = new GameObject("reset").transform, kept = new GameObject("kept").transform;
            // Only reset has its scale set back to one on transfer.
            reset.localScale = kept.localScale = new Vector3(2, 2, 2);
            kept.localPosition = new Vector3(1, 2, 3);
            Scene.Start<ObjectsParentOrientation>(("_objectsToTransfer", new[] { reset }),
                ("_horizontalParent", wide), ("_verticalParent", tall), ("_resetScaleOnTransfer", true));
            Scene.Start<ObjectsParentOrientation>(("_objectsToTransfer", new[] { kept }),
                ("_horizontalParent", wide), ("_verticalParent", tall), ("_setZeroPosOnTransfer", false));
            Assert.Same(wide, reset.parent);
            Assert.Equal(Vector3.one, reset.localScale);

            reset.localPosition = new Vector3(5, 5, 5);
            Model.Set("IsVerticalOrientation", true);
            Assert.Equal((tall, tall), (reset.parent, kept.parent));
            // reset, with the zero-position field left at its default, loses its (5, 5, 5) on
            // transfer.
            Assert.Equal(Vector3.zero, reset.localPosition);
            // kept keeps its world position: at (1, 2, 3) under wide, which sits at the origin,
            // and moved under tall at (10, 0, 0), it lands at 1 - 10 = -9 on x.
            Assert.Equal(new Vector3(-9, 2, 3), kept.localPosition);
            Assert.Equal(new Vector3(2, 2, 2), kept.localScale);
        }

        [Fact]
        public void ObjectsTakeTheRotationOfTheOrientation()
        {
            Model.Set("IsVerticalOrientation", false);
            Transform first = new GameObject("first").transform, second = new GameObject("second").transform;
            Scene.Start<ObjectsRotationOrientation>(("_objectsToRotate", new[] { first, second }),
                ("_horizontalRotation", new Vector3(0, 0, 90)), ("_verticalRotation", new Vector3(0, 0, 0)));
            Assert.Equal((Quaternion.Euler(new Vector3(0, 0, 90)), Quaternion.Euler(new Vector3(0, 0, 90))),
                (first.localRotation, second.localRotation));

            Model.Set("IsVerticalOrientation", true);
            // Euler of all zeros yields exactly (0, 0, 0, 1), since every axis term has sine 0 and
            // cosine 1, so the exact comparison with identity holds.
            Assert.Equal(Quaternion.identity, second.localRotation);
        }
    }
}
