/*
 * Draws one head, body or tail segment of a snake. SnakeItem sets skinId, scale, position and a
 * target angle. Each frame, Update eases the sprite's rotation toward that angle and, after
 * snakeDie, fades its alpha to zero. Skin sprites load asynchronously into a static cache keyed by
 * skin id, and a default skin is used when a load fails.
 */
using UnityEngine;
using System.Collections.Generic;

public class SnakeNodeItem : MonoBehaviour
{
    public GameObject m_scale_layer;
    public SpriteRenderer s_skin;

    private float angle_change_time = 0.42f;
    private float mNextAngle = 0;
    private int angleFlag = 1;
    public SnakeNodeItem prenode;
    private float oldangle = 0;

    public static Dictionary<string, Sprite> nodeSpriteTempDic = new Dictionary<string, Sprite>();

    private Transform _trans;
    private void Awake()
    {
        _trans = transform;
    }


    public Vector2 curpos = Vector2.zero;

    /// <summary>
    /// Sets the rotation directly, without easing, so a new node starts out facing its first
    /// direction.
    /// </summary>
    public void setFirstAngle(float firstangle) { 
        oldangle = firstangle;
        s_skin.transform.localRotation = Quaternion.Euler(0, 0, oldangle);
    }

    public float nextAngle
    {
        // Chooses the per-frame easing fraction from the gap to the current angle: 0.8 under 10
        // degrees, otherwise 0.2.
        set
        {
            mNextAngle = value;
            float dis = Mathf.Abs(mNextAngle - oldangle);
            if (dis < 10)
            {
                angle_change_time = 0.8f;
            }
            else
            {
                angle_change_time = 0.2f;
            }
        }
    }

    private void setAngle()
    {
        // Rotates only when the gap is at least 3 degrees. A gap of 180 or more turns the other
        // way round. For example, current -90, target 180 and fraction 0.2 give (270 - 360) * 0.2
        // - 90 = -108. The result is kept between -360 and 0.
        float disabs = Mathf.Abs( mNextAngle - oldangle);
        if (disabs >= 3) {
            if (disabs >= 180)
            {
                angleFlag = -1;
            }
            else {
                angleFlag = 1;
            }
            if (angleFlag == 1)
            {
                oldangle = (mNextAngle - oldangle) * angleFlag * angle_change_time + oldangle;
            }
            else if (angleFlag == -1)
            {
                if (oldangle < mNextAngle)
                {
                    oldangle = (disabs - 360) * 1 * angle_change_time + oldangle;
                }
                else {
                    oldangle = (disabs - 360) * -1 * angle_change_time + oldangle;
                }
            }
            if (oldangle < -360)
            {
                oldangle += 360;
            }
            if (oldangle > 0)
            {
                oldangle -= 360;
            }
            s_skin.transform.localRotation = Quaternion.Euler(0, 0, oldangle);
        }
    }

    float alpha_c = 1.0f;
    /// <summary>
    /// Stored for the next skinId assignment, which applies it to the colour; setting it does not
    /// recolour the sprite.
    /// </summary>
    public float setalpha
    {
        set
        {
            alpha_c = value;
        }
    }


    /// <summary>
    /// Sets the sprite's alpha directly, without touching alpha_c.
    /// </summary>
    public void setFuHuo(bool isfuhuoing) { 
        if(isfuhuoing){
            color_snake.a = 0.38f;
        }else{
            color_snake.a = 1;
        }
        s_skin.color = color_snake;
    }

    public void snakeDie(float time)
    {
        isTweenAlpha = true;
        // The fade starts from the current sprite colour, so it keeps the tint.
        color_snake = s_skin.color;
        alpha_flag = -1;
        alpha_c = 1.0f;
    }

    private bool isTweenAlpha = false;
    Color color_snake = Color.white;

    int alpha_flag = -1;
    void tweenAplha()
    {
        if (!isTweenAlpha)
        {
            return;
        }
        // Drops 0.05 per frame, so a fade from 1 takes about 20 frames whatever the frame time.
        alpha_c -= 0.05f;
        color_snake.a = alpha_c;
        s_skin.color = color_snake;
        if (alpha_c <= 0)
        {
            isTweenAlpha = false;
        }
    }

    private string mSkinId = string.Empty;

    public void disposeItem()
    {
        angle_change_time = 0.42f;
        angleFlag = 1;
        oldangle = 0;
        alpha_c = 1.0f;
        alpha_flag = -1;
        m_scale_layer.transform.localScale = Vector2.one;
        s_skin.transform.localRotation = Quaternion.Euler(0, 0, 0);
    }

    void Update()
    {
        tweenAplha();
        setAngle();
    }

    public Transform trans
    {
        get
        {
            return _trans;
        }
    }

    public string skinId
    {
        get
        {
            return mSkinId;
        }
        set
        {
            mSkinId = value;
            // An empty id hides the sprite.
            if (mSkinId == string.Empty)
            {
                s_skin.sprite = null;
                s_skin.gameObject.SetActive(false);
                return;
            }

            if (nodeSpriteTempDic.ContainsKey(mSkinId))
            {
                s_skin.sprite = nodeSpriteTempDic[mSkinId];
                s_skin.gameObject.SetActive(true);
            }
            else
            {
                // requestId keeps the id that was asked for. If skinId changes before the load
                // returns, the result is cached but not shown, and a failure for the old id does
                // not trigger the fallback.
                string requestId = mSkinId;
                Common.res.GetSnakeSkinId(requestId, (asset) =>
                {
                    if (asset == null)
                    {
                        if (mSkinId == requestId)
                        {
                            noSpriteUseDef();
                        }
                    }
                    else
                    {
                        Sprite temoSprite = (Sprite)asset;
                        nodeSpriteTempDic[requestId] = temoSprite;
                        if (mSkinId == requestId)
                        {
                            s_skin.sprite = temoSprite;
                            s_skin.gameObject.SetActive(true);
                        }
                    }
                });
            }

            // The alpha from setalpha applies at once, even while the sprite is still loading.
            color_snake.a = alpha_c;
            s_skin.color = color_snake;
        }
    }

    private void noSpriteUseDef()
    {
        int skin_id = 0;
        // The fallback skin is 20001 when the id starts with "2", otherwise 10001. It is cached
        // under that id's string, with a centred pivot and a width of one unit.
        if (mSkinId.StartsWith("2"))
        {
            skin_id = 20001;
        }
        else
        {
            skin_id = 10001;
        }
        if (nodeSpriteTempDic.ContainsKey(skin_id.ToString()))
        {
            s_skin.sprite = nodeSpriteTempDic[skin_id.ToString()];
            s_skin.gameObject.SetActive(true);
        }
        else
        {
            Common.res.GetSnakeSkinDef(skin_id, (asset) =>
            {
                Texture2D temp2D = (Texture2D)asset;
                Rect r = new Rect(0, 0, temp2D.width, temp2D.height);
                Vector2 v2 = new Vector2(0.5f, 0.5f);
                Sprite temoSprite = Sprite.Create(temp2D, r, v2, temp2D.width);
                s_skin.sprite = temoSprite;
                s_skin.gameObject.SetActive(true);
                nodeSpriteTempDic[skin_id.ToString()] = temoSprite;
            });

        }
    }

}
