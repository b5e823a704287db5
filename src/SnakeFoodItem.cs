/*
 * Displays one food pellet. Assigning a vo sizes and places it. Each frame, Update orbits it in a
 * small circle and pulses its alpha, but only when Common.battleQuality is 1, and it always runs
 * any pending pull toward a target. tweenToTarget stops the orbit and, when its 0.2-second
 * real-time pull ends, passes the object to the mediator callback. disposeItem clears the state so
 * the item can take a new vo.
 */
using System;
using UnityEngine;

public class SnakeFoodItem : MonoBehaviour
{
    public SpriteRenderer m_s_food ;

    private SnakeFoodVO mvo;

    public SpriteRenderer m_s_shine;
    private Transform _trans;

    public static int FOOD_Z_DEEP = 200;

    public Transform trans
    {
        get
        {
            if (_trans == null)
            {
                _trans = transform;
            }
            return _trans;
        }
    }

    public SnakeFoodVO vo
    {
        // The orbit radius is 5% of r, so r = 10 gives 0.5. The int overload of Random.Range
        // excludes its upper bound, so the start angle is a whole number from 0 to 359. The orbit
        // centre sits at z FOOD_Z_DEEP, while this first placement uses z 0.
        set
        {
            mvo = value;
            isNeedRotation = true;
            trans.localScale = new Vector3(mvo.r, mvo.r, mvo.r);
            trans.localPosition = new Vector3(mvo.pos.x, mvo.pos.y, 0);

            _center_pos = new Vector3(mvo.pos.x, mvo.pos.y, FOOD_Z_DEEP);

            _radius_length = mvo.r * 0.05f;
            temp_angle = UnityEngine.Random.Range(0, 360);

        }
        get
        {
            return mvo;
        }
    }

    public static Sprite picFood1;
    public static Sprite picFood2;
    public static Sprite picFood3;
    public void RandomColor()
    {
        m_s_food.color = Color.blue;
    }

    public Vector3 _center_pos;
    private Vector3 _pos_new;
    private float _angle_speed = 2;
    private float _radius_length = 1;
    private float temp_angle = 0.0f;

    private bool isNeedRotation = false;
    public void rotationSelf()
    {
        if (mvo == null)
        {
            return;
        }
        if (isNeedRotation == false)
        {
            return;
        }

        // The angle grows by _angle_speed per second of frame time, and the new position lies on a
        // circle of _radius_length around _center_pos.
        temp_angle += _angle_speed * Time.deltaTime;
        if (temp_angle > 360)
        {
            temp_angle -= 360;
        }

        _pos_new.x = _center_pos.x + Mathf.Cos(temp_angle) * _radius_length;
        _pos_new.y = _center_pos.y + Mathf.Sin(temp_angle) * _radius_length;
        _pos_new.z = FOOD_Z_DEEP;

        trans.localPosition = _pos_new;
    }

    float alpha_c = 1.0f;
    int alpha_flag = -1;
    void alphaSelf()
    {
        if (mvo == null)
        {
            return;
        }

        // The bounds flip the direction: alpha falls to 0.6, then rises to 1. Each step is
        // proportional to the current alpha, so from 1.0 with deltaTime 0.02 the next value is
        // 0.98.
        if (alpha_c >= 1.0f)
        {
            alpha_c = 1.0f;
            alpha_flag = -1;
        }
        if (alpha_c <= 0.6f)
        {
            alpha_c = 0.6f;
            alpha_flag = 1;
        }

        alpha_c += alpha_flag * alpha_c * Time.deltaTime;
        color_food.a = alpha_c;
        m_s_food.color = color_food;
    }

    Color color_food = Color.white;
    Color color1 = new Color(1.0f, 0, 1.0f);
    Color color2 = new Color(1.0f, 1f, 0f);
    Color color3 = new Color(0, 0.69f, 0.75f);
    public void setFoodHead()
    {
        // The int overload excludes 4, so the result is 1, 2 or 3 and each case picks a colour.
        // The shine shows only at battle quality 1.
        int randomcolor = UnityEngine.Random.Range(1, 4);
        switch (randomcolor)
        {
            case 1:
                color_food = color1;
                break;
            case 2:
                color_food = color2;
                break;
            case 3:
                color_food = color3;
                break;
        }
        m_s_food.color = color_food;

        if (Common.battleQuality == 1) {
            m_s_shine.gameObject.SetActive(true);
        } else {
            m_s_shine.gameObject.SetActive(false);
        }
    }

    private void Update()
    {
        // Orbit and pulse run only at quality 1. The target pull runs at every quality, so
        // collected food still arrives and fires its callback.
        if (Common.battleQuality == 1) {
            rotationSelf();
            alphaSelf();
        }
        tweenToTargetUpdate();
    }

    private Vector2 tweenPos = Vector2.zero;
    private bool isNeedToPos = false;
    private float startTick;
    private SnakeBattleViewWinMediator.OnTweenFoodCallBack callback;

    public void tweenToTarget(Vector2 toPos,SnakeBattleViewWinMediator.OnTweenFoodCallBack call)
    {
        isNeedRotation = false;
        isNeedToPos = true;
        // Real time is used, so Time.timeScale does not stretch or shrink the 0.2-second window.
        startTick = Time.realtimeSinceStartup;
        tweenPos = toPos;
        callback = call;
    }

    private void tweenToTargetUpdate()
    {
        if (isNeedToPos == true) {
            float tempTick = Time.realtimeSinceStartup - startTick;
            if (tempTick < 0.2f)
            {
                Vector3 localpos = trans.localPosition;
                float temp1 = tweenPos.x;
                float temp2 = tweenPos.y;
                // Each frame covers 10% of the remaining gap, so the item closes in on tweenPos
                // but does not land exactly on it.
                temp1 = localpos.x + (temp1 - localpos.x) * 0.1f;
                temp2 = localpos.y + (temp2 - localpos.y) * 0.1f;
                trans.localPosition = new Vector3(temp1,temp2,localpos.z);

            }
            else {
                // The flag is cleared before the callback, so the callback fires once per tween.
                // It is skipped when its target's string form is "null".
                isNeedToPos = false;
                if (callback != null && callback.Target.ToString() != "null" && gameObject != null)
                {
                    callback.Invoke(gameObject);
                }
            }
        }
    }

    public void disposeItem()
    {
        mvo = null;
        isNeedRotation = false;
        // Zero scale hides the item until a new vo sets its size.
        trans.localScale = Vector3.zero;
        _center_pos = Vector3.zero;
        _pos_new = Vector3.zero;
        _angle_speed = 2;
        _radius_length = 1;
        temp_angle = 0;
        color_food.a = 1.0f;
        alpha_c = 1.0f;
        alpha_flag = -1;
        m_s_food.color = color_food;
    }
}
