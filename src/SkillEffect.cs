/*
 * Self-managing visual effect. Start pushes renderQueue onto every child particle and mesh
 * renderer, and playEffect arms a timer. Update then fires a one-shot callback at triggerTime or
 * when the particle system stops, and destroys the object at destroyTime or on stop. Create and
 * CreateAndReturn load an effect through Common.res.GetUIFx and start it under a parent.
 */
using UnityEngine;

public class SkillEffect : MonoBehaviour
{
    public bool looping = false;

    public bool isAnimation = false;
    private MyTools.CallBack mTriggerCall;
    private ParticleSystem mEffect;
    private bool mHasTriggered;
    private bool mPlaying;
    private float mStartPlayTime;

    public float triggerTime;
    public float destroyTime;

    /// <summary>
    /// 飞行速度
    /// </summary>
    public float flySpeed = 0.0f;

    /// <summary>
    /// 渲染队列
    /// </summary>
    public int renderQueue=4000;
    void Start()
    {
        ParticleSystem[] ps = transform.GetComponentsInChildren<ParticleSystem>();
        for (int i = 0; i < ps.Length; i++)
        {
            ps[i].renderer.material.renderQueue = renderQueue;
            // sortingOrder is the queue minus 3000, so the default 4000 gives 1000 and 3001 gives
            // 1.
            ps[i].renderer.sortingOrder = renderQueue - 3000;
        }
        MeshRenderer[] mrs = transform.GetComponentsInChildren<MeshRenderer>();
        for (int i = 0; i < mrs.Length; i++)
        {
            mrs[i].material.renderQueue = renderQueue;
            mrs[i].sortingOrder = renderQueue - 3000;
        }
    }

    public void playEffect(MyTools.CallBack triggerCall)
    {
        mTriggerCall = triggerCall;

        // realtimeSinceStartup ignores Time.timeScale, so timings keep running when timeScale is
        // 0. mEffect is null if this object has no ParticleSystem.
        mStartPlayTime = Time.realtimeSinceStartup;
        mEffect = GetComponent<ParticleSystem>();
        mPlaying = true;
        mHasTriggered = false;
    }

    void Update()
    {
        // Looping effects never time out, trigger or destroy themselves here. A destroyTime of 0
        // disables the timed destroy.
        if (!mPlaying || looping)
            return;

        if (destroyTime != 0 && Time.realtimeSinceStartup - mStartPlayTime >= destroyTime)
            MyTools.Destroy(this.gameObject);

        // With triggerTime 0, the callback fires on the first Update after playEffect.
        if (!mHasTriggered && Time.realtimeSinceStartup - mStartPlayTime >= triggerTime)
        {
            mHasTriggered = true;
            if (mTriggerCall != null)
            {
                mTriggerCall();
            }
            mTriggerCall = null;
        }

        if (mEffect != null && !mEffect.isPlaying)
        {
            // Covers a particle system that stops before triggerTime. A callback whose target's
            // string form is "null" is skipped.
            if (!mHasTriggered && mTriggerCall != null && (mTriggerCall.Target == null || mTriggerCall.Target.ToString() != "null"))
            {
                mTriggerCall();
            }
            mTriggerCall = null;
            if (isAnimation) MyTools.Destroy(this.gameObject);
            if (mEffect != null) MyTools.Destroy(this.gameObject);
            mPlaying = false;
        }
    }

    public static void Create(string fxName, MyTools.CallBack callFun, GameObject parent)
    {
        if (parent == null)
        {
            return;
        }
        SkillEffect effect = null;
        Common.res.GetUIFx(fxName, (Object asset) =>
        {
            effect = (asset as GameObject).GetComponent<SkillEffect>();
            effect.transform.parent = parent.transform;
            effect.transform.localPosition = Vector3.zero;
            if (effect.isAnimation)
            {
                effect.transform.localScale = Vector3.one;
            }
            effect.playEffect(callFun);
        });
    }

    public static GameObject CreateAndReturn(string fxName, MyTools.CallBack callFun, GameObject parent)
    {
        SkillEffect effect = null;
        GameObject go=null;
        Common.res.GetUIFx(fxName, (Object asset) =>
        {
            go = (GameObject)asset;
            effect = (asset as GameObject).GetComponent<SkillEffect>();
            effect.transform.parent = parent.transform;
            effect.transform.localPosition = Vector3.zero;
            if (effect.isAnimation)
            {
                effect.transform.localScale = Vector3.one;
            }
            effect.playEffect(callFun);
        });
        // go is set inside the callback, so it is non-null only if GetUIFx invokes the callback
        // before returning.
        return go;
    }
    
}
