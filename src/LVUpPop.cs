/*
 * A level-up popup shows the new level with a fade-in and a scale-in from small to full size. A
 * coroutine closes it through Common.ui.CloseTips after two seconds, and OnHide clears the label
 * and the stored level.
 */
using System.Collections;
using UnityEngine;

public class LVUpPop : GWindow
{
    private int txt_lv;
    public UILabel m_txt_lv;
    


    public void setLv(int lv)
    {
       
        m_txt_lv.text = Lang.Get("txt_lv_tip") + lv.ToString();

    }

    IEnumerator waitToCall(float seconds)
    {
        yield return new WaitForSeconds(seconds);
        Common.ui.CloseTips();
    }

    public override void OnShow(object data = null)
    {
        // data must be a boxed int. Null or any other boxed type throws here, before the label or
        // the tweens are set.
        this.txt_lv = (int)data;
        m_txt_lv.text = Lang.Get("txt_lv_tip") + txt_lv;
        // The two-second timer runs as a coroutine on this component. The tweens below start
        // during the same call, so the popup closes about 1.5 seconds after the fade finishes.
        base.StartCoroutine(waitToCall(2f));
        var tween1 = TweenAlpha.Begin(gameObject, 0.5f, 1);
        tween1.from = 0.01f;
        TweenScale ts = TweenScale.Begin(gameObject, 0.2f, Vector3.one);
        ts.from = new Vector3(0.1f, 0.1f, 1f);
        GameObject modal = Common.res.AddChildLocal(gameObject, "UI/Common/Modal");
    }

    public override void OnHide()
    {
        this.txt_lv = 0;
        m_txt_lv.text = string.Empty;
    }
}
