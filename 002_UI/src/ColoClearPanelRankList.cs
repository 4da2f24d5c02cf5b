using UnityEngine;

/// <summary>
/// Horizontal tier strip that keeps the current tier centred and slides one tier to the right on
/// each promotion.
/// </summary>
public class ColoClearPanelRankList : MonoBehaviour
{
    [SerializeField]
    RectTransform listParent;

    [SerializeField]
    ColoClearPanelRankSlot[] slots;

    float timer;

    [SerializeField]
    int rank;

    [SerializeField]
    bool debugaa;

    [SerializeField]
    float time = 1f;

    void Awake( )
    {
        enabled = false;
    }

    public void Init( int rank )
    {
        for ( int i=0; i<slots.Length; ++i )
        {
            slots[i].Init( i, rank == i, time );
        }

        SetPos( rank );
        this.rank = rank;
    }


    public void SetPos( float setPos )
    {
        // Fractional part of the position; 2.25 means a quarter of the way from slot 2 to slot 3.
        float sabun = setPos - (int)setPos;
        Vector3 pos = transform.localPosition;

        if ( sabun == 0 )
        {
            pos.x = listParent.rect.width * 0.5f - (slots[(int)setPos].transform as RectTransform).anchoredPosition.x;
        }
        else
        {
            // A fractional position needs slot index+1 to exist, so it must stay below
            // slots.Length-1.
            pos.x = listParent.rect.width * 0.5f - (Mathf.Lerp( (slots[(int)setPos].transform as RectTransform).anchoredPosition.x, (slots[(int)setPos+1].transform as RectTransform).anchoredPosition.x, sabun ));
            Util.Debug.Log( pos.x );
        }

        transform.localPosition = pos;
    }

    public void RankUp()
    {
        // Already at the last tier: no slide and no highlight change.
        if ( rank+1 >= slots.Length)
        {
            return;
        }
        ++rank;

        slots[rank-1].SetEnable( false );
        slots[rank].SetEnable( true );
        enabled = true;
        timer = 0f;
    }


    void Update()
    {
        debugaa = false;
        // Position runs from rank-1 to rank over time seconds, e.g. time 1 and timer 0.5 gives
        // rank-0.5.
        SetPos( (rank-1)+ timer/time );
        timer += Time.deltaTime;

        if ( timer > time )
        {
            // Snaps to the exact slot, since the last frame usually overshoots the fraction.
            SetPos( rank );
            enabled = false;
        }
    }
}
