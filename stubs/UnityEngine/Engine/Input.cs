// Stand-in for the Unity engine's Input: the Player presses taps, drags and keys through the StandIn hooks.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0,
        Backspace = 8,
        Return = 13,
        Escape = 27,
        Space = 32,
        Menu = 319
    }

    public class Input
    {
        static Vector3 mouse;
        static bool button, buttonDown, buttonUp;
        static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();
        static readonly Queue<object> presses = new Queue<object>();
        static object pressed;
        static int pathStep;

        public static Vector3 mousePosition
        {
            get { return mouse; }
        }

        public static bool GetMouseButton(int button)
        {
            return button == 0 && Input.button;
        }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && buttonDown;
        }

        public static bool GetMouseButtonUp(int button)
        {
            return button == 0 && buttonUp;
        }

        public static bool GetKey(KeyCode key)
        {
            return keys.Contains(key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return keysDown.Contains(key);
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return keysUp.Contains(key);
        }

        /// <summary>Queues a left-button tap at a screen point: down on one frame, held on the next two (a
        /// finger's touch lasts a few frames), up on the one after.</summary>
        public static void StandInTap(Vector2 screenPoint)
        {
            presses.Enqueue(new[] { screenPoint, screenPoint, screenPoint });
        }

        /// <summary>Queues a left-button drag: down at `from`, held there `hold` frames, moved to `to` over that many
        /// frames, up there.</summary>
        public static void StandInDrag(Vector2 from, Vector2 to, int frames, int hold = 0)
        {
            var path = new Vector2[hold + Mathf.Max(frames, 1) + 1];
            for (int i = 0; i < path.Length; i++)
                path[i] = Vector2.Lerp(from, to, Mathf.Max(i - hold, 0) / (float)(path.Length - 1 - hold));
            presses.Enqueue(path);
        }

        /// <summary>Queues a key press: down on one frame, up on the next.</summary>
        public static void StandInKey(KeyCode key)
        {
            presses.Enqueue(key);
        }

        /// <summary>Called by the runtime at the start of every frame: moves or releases the press held, or starts
        /// the next, and lets the engine parts without an Update of their own (Animator) move on.</summary>
        public static void StandInNextFrame()
        {
            Animator.StandInFrame();
            buttonDown = false;
            buttonUp = false;
            keysDown.Clear();
            keysUp.Clear();
            if (pressed != null)
            {
                if (pressed is KeyCode)
                {
                    keys.Remove((KeyCode)pressed);
                    keysUp.Add((KeyCode)pressed);
                }
                else if (++pathStep < ((Vector2[])pressed).Length)
                {
                    Vector2 at = ((Vector2[])pressed)[pathStep];
                    mouse = new Vector3(at.x, at.y, 0f);
                    return;
                }
                else
                {
                    button = false;
                    buttonUp = true;
                }
                pressed = null;
                return;
            }
            if (presses.Count == 0)
            {
                return;
            }
            pressed = presses.Dequeue();
            if (pressed is KeyCode)
            {
                keys.Add((KeyCode)pressed);
                keysDown.Add((KeyCode)pressed);
            }
            else
            {
                Vector2 p = ((Vector2[])pressed)[0];
                pathStep = 0;
                mouse = new Vector3(p.x, p.y, 0f);
                button = true;
                buttonDown = true;
            }
        }

        /// <summary>True while a queued tap or key is still waiting or held.</summary>
        public static bool StandInBusy
        {
            get { return pressed != null || presses.Count > 0; }
        }
    }
}
