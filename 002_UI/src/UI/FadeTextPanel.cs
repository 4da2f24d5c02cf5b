/*
 * Shows a notice that fades out: Init sets the text and restarts the clock, and Update advances
 * the clock each frame and hides the panel once ShowTime plus FadeTime has passed.
 */
using UnityEngine;
using UnityEngine.UI;

namespace UI
{
    /// <summary>
    /// A short notice: the text stays ShowTime seconds, fades out over FadeTime, then the panel
    /// hides itself.
    /// </summary>
    [UIManager.UIAtt("FadeTextPanel")]
    public class FadeTextPanel : UI
    {
        [SerializeField] Text text;
        [SerializeField] public float ShowTime = 1.5f;
        [SerializeField] public float FadeTime = 0.5f;

        float timer;

        public void Init(Metadata.Text metadata)
        {
            text.text = metadata.GetText();
            // Resetting the timer and alpha lets the same panel be reused for a new notice.
            timer = 0f;
            SetAlpha(1f);
        }

        void Update()
        {
            timer += Time.deltaTime;
            if (timer >= ShowTime + FadeTime)
            {
                UIManager.Instance.Hide<FadeTextPanel>();
                return;
            }
            // With ShowTime 1.5 and FadeTime 0.5, a timer of 1.75 gives an alpha of 1 - 0.25 / 0.5
            // = 0.5.
            if (timer > ShowTime)
                SetAlpha(1f - (timer - ShowTime) / FadeTime);
        }

        void SetAlpha(float alpha)
        {
            Color color = text.color;
            color.a = alpha;
            text.color = color;
        }
    }
}
