// Stand-in for the Spine runtime's skeleton model (Spine namespace): skeleton data, bones, slots and
// animations. Asset files are not read: every bone or slot a caller asks for exists at the
// skeleton's origin, and every named animation exists and lasts one second.
using System.Collections.Generic;

namespace Spine
{
    /// <summary>
    /// Names are not checked against any asset data, so a null name gives null from FindAnimation,
    /// FindBone and FindSlot here, where the Spine runtime throws, and SetSkin keeps any name,
    /// where Spine throws for a skin the data lacks.
    /// </summary>
    public class Animation
    {
        public Animation(string name, float duration)
        {
            Name = name;
            Duration = duration;
        }

        public string Name { get; private set; }

        public float Duration { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }

    public class SkeletonData
    {
        public const float DefaultDuration = 1f;

        readonly Dictionary<string, Animation> animations = new Dictionary<string, Animation>();

        public SkeletonData(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public Animation FindAnimation(string animationName)
        {
            if (string.IsNullOrEmpty(animationName))
            {
                return null;
            }
            Animation animation;
            if (!animations.TryGetValue(animationName, out animation))
            {
                animation = new Animation(animationName, DefaultDuration);
                animations.Add(animationName, animation);
            }
            return animation;
        }
    }

    public class BoneData
    {
        public BoneData(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public class Bone
    {
        public float worldX, worldY;

        public Bone(BoneData data, Skeleton skeleton)
        {
            Data = data;
            Skeleton = skeleton;
        }

        public BoneData Data { get; private set; }

        public Skeleton Skeleton { get; private set; }

        /// <summary>Local rotation in degrees.</summary>
        public float Rotation { get; set; }

        public float WorldX
        {
            get { return worldX; }
        }

        public float WorldY
        {
            get { return worldY; }
        }

        /// <summary>
        /// Only the rotation goes back to zero here; Spine restores the bone's position, rotation,
        /// scale and shear from its data.
        /// </summary>
        public void SetToSetupPose()
        {
            Rotation = 0f;
        }

        public override string ToString()
        {
            return Data.Name;
        }
    }

    public class SlotData
    {
        public SlotData(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public class Slot
    {
        public float r = 1f, g = 1f, b = 1f, a = 1f;

        public Slot(SlotData data, Bone bone)
        {
            Data = data;
            Bone = bone;
        }

        public SlotData Data { get; private set; }

        public Bone Bone { get; private set; }

        /// <summary>
        /// The color goes back to white here; Spine takes the setup color and attachment from the
        /// slot's data.
        /// </summary>
        public void SetToSetupPose()
        {
            r = g = b = a = 1f;
        }

        public override string ToString()
        {
            return Data.Name;
        }
    }

    public class Skeleton
    {
        public float r = 1f, g = 1f, b = 1f, a = 1f;
        public bool flipX;

        readonly Dictionary<string, Bone> bones = new Dictionary<string, Bone>();
        readonly Dictionary<string, Slot> slots = new Dictionary<string, Slot>();

        public Skeleton(SkeletonData data)
        {
            Data = data;
        }

        public SkeletonData Data { get; private set; }

        public string Skin { get; private set; }

        public bool FlipX
        {
            get { return flipX; }
            set { flipX = value; }
        }

        public Bone FindBone(string boneName)
        {
            if (string.IsNullOrEmpty(boneName))
            {
                return null;
            }
            Bone bone;
            if (!bones.TryGetValue(boneName, out bone))
            {
                bone = new Bone(new BoneData(boneName), this);
                bones.Add(boneName, bone);
            }
            return bone;
        }

        public Slot FindSlot(string slotName)
        {
            if (string.IsNullOrEmpty(slotName))
            {
                return null;
            }
            Slot slot;
            if (!slots.TryGetValue(slotName, out slot))
            {
                slot = new Slot(new SlotData(slotName), FindBone(slotName));
                slots.Add(slotName, slot);
            }
            return slot;
        }

        public void SetSkin(string skinName)
        {
            Skin = skinName;
        }

        public void SetToSetupPose()
        {
            foreach (Bone bone in bones.Values)
            {
                bone.SetToSetupPose();
            }
            SetSlotsToSetupPose();
        }

        public void SetSlotsToSetupPose()
        {
            foreach (Slot slot in slots.Values)
            {
                slot.SetToSetupPose();
            }
        }
    }
}
