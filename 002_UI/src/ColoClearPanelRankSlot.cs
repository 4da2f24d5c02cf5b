using UnityEngine;
using UnityEngine.UI;
using static Scene.InGameScene;

/// <summary>
/// One tier tile that animates between the highlighted look (scale 1, width 120, white) and the
/// dimmed look (scale 0.8, width 80, grey 0.43).
/// </summary>
public class ColoClearPanelRankSlot : MonoBehaviour
{
    [SerializeField]
    Image mainImage;
    [SerializeField]
    Image[] subImages;

    float time;
    float Timer;

    bool isRankEnable;
    LayoutElement layout;
    int grade;
    bool isLevelUp;

    void Awake()
    {
        layout = GetComponent<LayoutElement>();
    }

    /// <summary>
    /// grade is the slot's tier, which picks the effect it plays.
    /// </summary>
    public void Init( int grade, bool isEnable, float time )
    {
        this.grade = grade;
        isRankEnable = isEnable;
        this.time = time;
        enabled = false;

        if ( isEnable )
        {
            transform.localScale = new Vector3( 1.0f, 1.0f, 1.0f );
            layout.minWidth = 120;
            mainImage.color = new Color( 1f, 1f, 1f);
        }
        else
        {
            transform.localScale = new Vector3( 0.8f, 0.8f, 0.8f );
            layout.minWidth = 80;
            mainImage.color = new Color( 0.43f, 0.43f, 0.43f );
        }

        foreach( Image it in subImages )
        {
            it.gameObject.SetActive( isEnable );
        }
    }

    /// <summary>
    /// Starts a countdown of time seconds; the visual swap and effect occur halfway through.
    /// </summary>
    public void SetEnable( bool isEnable )
    {
        isRankEnable = isEnable;
        Timer = time;
        isLevelUp = false;
        enabled = true;
    }

    void Update()
    {
        Timer -= Time.deltaTime;

        if ( Timer < 0 )
        {
            enabled = false;
        }

        // isLevelUp makes the sub-image swap and effect run only once per SetEnable call.
        if ( Timer < time*0.5f && isLevelUp == false )
        {
            foreach( Image it in subImages )
            {
                it.gameObject.SetActive( isRankEnable );
            }

            if (grade == 7)
            {
                Effect.BaseEffect effect = Effect.BaseEffect.CreateEffectFromPrefab( Option.ColosseumOption.Effect_Colosseum_Promotion_Sun, Vector3.zero, null, null );
            }
            if (grade == 6)
            {
                Effect.BaseEffect effect = Effect.BaseEffect.CreateEffectFromPrefab(Option.ColosseumOption.Effect_Colosseum_Promotion_Moon, Vector3.zero, null, null);
            }
            if (grade == 5)
            {
                Effect.BaseEffect effect = Effect.BaseEffect.CreateEffectFromPrefab(Option.ColosseumOption.Effect_Colosseum_Promotion_Star, Vector3.zero, null, null);
            }
            if (grade == 4)
            {
                Effect.BaseEffect effect = Effect.BaseEffect.CreateEffectFromPrefab(Option.ColosseumOption.Effect_Colosseum_Promotion_Diamond, Vector3.zero, null, null);
            }
            if (grade == 3)
            {
                Effect.BaseEffect effect = Effect.BaseEffect.CreateEffectFromPrefab(Option.ColosseumOption.Effect_Colosseum_Promotion_Platinum, Vector3.zero, null, null);
            }
            if (grade == 2)
            {
                Effect.BaseEffect effect = Effect.BaseEffect.CreateEffectFromPrefab(Option.ColosseumOption.Effect_Colosseum_Promotion_Gold, Vector3.zero, null, null);
            }
            if (grade == 1)
            {
                Effect.BaseEffect effect = Effect.BaseEffect.CreateEffectFromPrefab(Option.ColosseumOption.Effect_Colosseum_Promotion_Silver, Vector3.zero, null, null);
            }
            if (grade == 0)
            {
                Effect.BaseEffect effect = Effect.BaseEffect.CreateEffectFromPrefab(Option.ColosseumOption.Effect_Colosseum_Promotion_Bronze, Vector3.zero, null, null);
            }
            isLevelUp = true;
        }

        // Timer counts down, so Lerp moves from the old look (Timer near 1) to the new look (Timer
        // 0); Lerp clamps its t to 0..1, so a time longer than 1 holds the old look at first.
        if ( isRankEnable )
        {
            layout.minWidth = Mathf.Lerp( 120, 80, Timer);
            float col = Mathf.Lerp( 1f, 0.43f, Timer);
            mainImage.color = new Color( col, col, col);
            col = Mathf.Lerp( 1f, 0.8f, Timer);
            transform.localScale = new Vector3( col, col, col);
        }
        else
        {
            // Mirror of the branch above: fades from highlighted to dimmed as Timer runs out.
            layout.minWidth = Mathf.Lerp( 80, 120, Timer);
            float col = Mathf.Lerp( 0.43f, 1f, Timer);
            mainImage.color = new Color( col, col, col);
            col = Mathf.Lerp( 0.8f, 1f, Timer);
            transform.localScale = new Vector3( col, col, col);
        }
    }
}
