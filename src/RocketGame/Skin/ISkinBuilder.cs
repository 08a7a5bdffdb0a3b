/*
 * Rocket skin types: RocketElements pairs a ComponentType with UI images, ComponentElements pairs
 * one with sprites, and the disposable ISkinBuilder exposes Initialize and takes a list of integer
 * skin parameters through UpdateSkin.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SolreTec.RocketGame.Skin
{
    [Serializable]
    public struct RocketElements
    {
        public ComponentType Type;
        public UnityEngine.UI.Image[] Images;
    }

    [Serializable]
    public struct ComponentElements
    {
        public ComponentType Type;
        public List<Sprite> Sprites;
    }

    public enum ComponentType
    {
        Body,
        Nose,
        Decal,
        Flag,
        Logo,
        Window,
        LeftWing,
        RightWing
    }

    public interface ISkinBuilder : IDisposable
    {
        void Initialize();
        void UpdateSkin(IList<int> skinParams);
    }
}
