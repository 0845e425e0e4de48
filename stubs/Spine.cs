// Stand-in for the Spine runtime and its Unity side (Spine.Unity), which can't be had here: it
// records which animation each track plays, and draws nothing.
using System.Collections.Generic;

namespace Spine
{
    public class Animation
    {
        public string Name { get; }

        public Animation(string name) { Name = name; }
    }

    public class TrackEntry
    {
        public Animation Animation { get; internal set; }
        public float TimeScale { get; set; } = 1f;
    }

    public class AnimationState
    {
        private readonly Dictionary<int, TrackEntry> tracks = new Dictionary<int, TrackEntry>();

        public TrackEntry SetAnimation(int trackIndex, Animation animation, bool loop)
        {
            return tracks[trackIndex] = new TrackEntry { Animation = animation };
        }

        public TrackEntry GetCurrent(int trackIndex) { return tracks.GetValueOrDefault(trackIndex); }
    }
}

namespace Spine.Unity
{
    public class SkeletonAnimation : UnityEngine.MonoBehaviour
    {
        public AnimationState state = new AnimationState();
    }

    /// <summary>An asset naming one animation of a skeleton; it stands for that animation.</summary>
    public class AnimationReferenceAsset : UnityEngine.Object
    {
        public static implicit operator Animation(AnimationReferenceAsset asset) { return new Animation(asset.name); }
    }
}
