/*
 * Draws a dotted preview of a launch arc for the current Power and Angle, using a pool of sprite
 * dots. Awake works out the dot spacing from the prefab sprite's world width and pre-creates 45
 * hidden dots. When Power or Angle differs from the stored last values, Update hides every dot and
 * steps a simulated arc. At each step it checks the segment against the navigation stage and lays
 * dots at a fixed spacing until the arc lands or falls. GetNextDot hands out dots by index, and
 * IsCabin, WaterFall and CalcComplete report the outcome of the last simulation.
 */
using Scene;
using UnityEngine;
using System.Collections.Generic;

public class DotParabola : MonoBehaviour {

    /// <summary>
    /// Degrees-to-radians factor (pi / 180), used to turn Angle into a direction.
    /// </summary>
    public const float vectorCalcValue = 0.017453292f;
    [SerializeField]
    private SpriteRenderer dotPrefap;
    [SerializeField]
    private Transform parent;
    [SerializeField]
    private SpriteRenderer landingPos;
    private List<SpriteRenderer> parabola = new List<SpriteRenderer>();
    [SerializeField]
    private float sizeRate = 1.2f;
    public Color color = Color.white;
    public float oreScale = 1;
    public float dotScale = 1;
    public float Power;
    public float Angle;
    private float lastPower;
    private float lastAngle;
    private float sizeValue;
    private float size;

    public Vector2 targetPos_P = new Vector2();

    public bool IsCabin = false;
    public bool WaterFall = false;

    public bool CalcComplete = false;

    private void Awake()
    {
        float spriteWidth = dotPrefap.sprite.rect.width;
        // Pixel width divided by pixels per unit gives the sprite's width at scale 1, which is
        // then multiplied by world scale and sizeRate; e.g. a 32 px sprite at 100 ppu, scale 1 and
        // rate 1.2 gives a spacing of 0.384.
        size = spriteWidth * dotPrefap.transform.lossyScale.x / dotPrefap.sprite.pixelsPerUnit * sizeRate;
        oreScale = dotPrefap.transform.localScale.x;
        // Kept squared so Update can compare it with sqrMagnitude without a square root.
        sizeValue = size * size;
        for (int i = 0; i < 45; i++)
        {
            SpriteRenderer dot = GetNextDot(i);
            dot.gameObject.SetActive(false);
        }
    }

    public void ResetColor()
    {
        // The fixed count of 45 relies on Awake having already filled the pool with at least that
        // many dots.
        for(int i = 0; i < 45; i++)
        {
            parabola[i].color = this.color;
        }
    }

    void OnDisable()
    {
        for (int i = 0; i < parabola.Count; i++)
        {
            parabola[i].gameObject.SetActive(false);
        }
    }

    public void Update()
    {
        if (lastPower == Power && lastAngle == Angle){
            return;
        }

        for (int j = 0; j < parabola.Count; j++)
        {
            parabola[j].gameObject.SetActive(false);
        }

        if (this.landingPos != null){
            this.landingPos.gameObject.SetActive(false);
        }

        int l = 0;
        Vector3 calcStartPos = this.transform.position;
        calcStartPos.z = -10;
        Vector3 startPos = calcStartPos;
        // Since sin(90 - A) = cos A, this is (Power cos A, Power sin A): Angle 0 fires along +x
        // and Angle 90 fires straight up.
        Vector3 force = new Vector3(Mathf.Sin((90 - Angle) * vectorCalcValue) * Power, Mathf.Cos((90 - Angle) * vectorCalcValue) * Power, 0);
        NaviStage myStage = null;
        if(InGameScene.Instance != null && InGameScene.Instance.myShip != null) {
            myStage = InGameScene.Instance.myShip.naviStage;
        }

        this.IsCabin = false;
        this.WaterFall = true;
        this.CalcComplete = false;
        int i = 0;
        while (i <= 150){
            // Each step moves by 0.04 of the velocity, and force.y drops by 1 per step further
            // down, which bends the path into a parabola.
            Vector3 endPos_temp = calcStartPos + force * 0.04f;
            if(endPos_temp.y <= -10){//落ちたら終了
                this.CalcComplete = true;
                return;
            }
            Vector2 landingPos_min = Vector2.zero;
            NaviSector sector = null;
            bool flg = false;
            // In any mode other than Normal, collision is checked only once the segment end has
            // passed the target's x.
            if(ClientOption.Instance.cannonMode == Enums.Ingame.CannonMode.Normal ||
                    targetPos_P.x < endPos_temp.x)
            {//ホーミングのみ、カーソル判定
                if (NaviManager.Instance.IsCollideLine(calcStartPos, endPos_temp, ref landingPos_min, myStage)){
                    flg = true;
                }
                else{
                    sector = NaviManager.Instance.GetCurMySectorWorldPos(calcStartPos, endPos_temp, ref landingPos_min, true, myStage);
                    if (sector != null && sector.IsCabin()){
                        this.IsCabin = true;
                    }
                    // A sector hit counts as a landing only while the arc is descending, so
                    // touching a sector on the way up does not stop it.
                    if (calcStartPos.y > endPos_temp.y && sector != null){
                        this.WaterFall = false;
                        flg = true;
                    }
                }
            }

            if ((startPos - endPos_temp).sqrMagnitude > this.sizeValue){
                // i counts the dots placed and is shared with the outer loop, so about 150 dots
                // end the whole simulation.
                while (i <= 150){
                    i++;
                    Vector3 dotPos = startPos + (endPos_temp - startPos).normalized * size;
                    if (dotPos.x > endPos_temp.x){
                        break;
                    }
                    // Stops before the landing point so that no dot is drawn past where the arc
                    // hits.
                    if (flg && dotPos.x > landingPos_min.x){
                            break;
                    }

                    SpriteRenderer dot = this.GetNextDot(l);
                    l++;
                    dot.transform.position = dotPos;
                    dot.transform.localScale = Vector3.one * oreScale;
                    // The dot faces the previous dot and is then turned 90 degrees about world Y,
                    // so the sprite lies along the path.
                    dot.transform.LookAt(startPos);
                    dot.transform.Rotate(new Vector3(0, 90, 0), Space.World);
                    startPos = dotPos;
                }
            }
            if (flg){
                this.CalcComplete = true;
                return;
            }
            else
            {
                this.CalcComplete = true;
                calcStartPos = endPos_temp;
                force.y--;
                continue;
            }
        }
        return;
    }

    private SpriteRenderer GetNextDot(int num)
    {
        SpriteRenderer dot = null;
        if (this.parabola.Count <= num)
        {
            // The pool grows on demand; callers request indices in order, so num equals Count
            // here.
            dot = Instantiate(dotPrefap);
            parabola.Add(dot);
            if(parent != null)
            {
                dot.transform.SetParent(parent, false);
            }
        }
        parabola[num].color = this.color;
        this.parabola[num].gameObject.SetActive(true);
        return this.parabola[num];
    }

}
