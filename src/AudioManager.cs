/*
 * Plays looping background music through one AudioSource on this GameObject, and one-shot effect
 * sounds through NGUITools. Three on/off switches control both kinds of sound. Awake restores the
 * switches from PlayerPrefs as 0/1 ints, and each setter writes its value back. PlayBGM remembers
 * the current track id so that a repeat call does not restart the track. StopBGM resets that id to
 * 0.
 */
using UnityEngine;


public class AudioManager : MonoBehaviour {
	/// <summary>
	/// 主音效文件播放对象
	/// </summary>
	private AudioSource mAudioSource;

	/// <summary>
	/// 背景音乐Id
	/// </summary>
	private int mCurrentBgmId;

	/// <summary>
	/// 是否播放音效
	/// </summary>
	private bool mIsPlayEffectSound = true;

    private bool mIsPlayBattleBGM = true;

    private bool mIsPlayMainBGM = true;

    void Awake() {
        // Reuses an AudioSource already on the object and adds one only when none exists, so later
        // calls have a source to drive.
        mAudioSource = GetComponent<AudioSource>();
        if (mAudioSource == null) {
            mAudioSource = gameObject.AddComponent<AudioSource>();
        }
        // A missing key keeps the field default of true, and any stored nonzero value reads as on.
        if(PlayerPrefs.HasKey("isPlayEffectSound")){
            mIsPlayEffectSound = PlayerPrefs.GetInt("isPlayEffectSound") == 0 ? false : true;
        }
        if (PlayerPrefs.HasKey("mIsPlayBattleBGM"))
        {
            mIsPlayBattleBGM = PlayerPrefs.GetInt("mIsPlayBattleBGM") == 0 ? false : true;
        }
        if (PlayerPrefs.HasKey("mIsPlayMainBGM"))
        {
            mIsPlayMainBGM = PlayerPrefs.GetInt("mIsPlayMainBGM") == 0 ? false : true;
        }
    }

	/// <summary>
	/// 播放/停止 特效音乐
	/// </summary>
	/// <value><c>true</c> if is play effect sound; otherwise, <c>false</c>.</value>
	public bool isPlayEffectSound {
		get{
			return mIsPlayEffectSound;
		}
		set{
			mIsPlayEffectSound = value;
			// Saved immediately so the choice survives a restart; unlike the music setters, this
			// one writes even when the value is unchanged.
			PlayerPrefs.SetInt ("isPlayEffectSound", mIsPlayEffectSound ? 1 : 0);
			PlayerPrefs.Save ();
		}
	}

    public bool isPlayMainBGM
    {
        get
        {
            return mIsPlayMainBGM;
        }
        set
        {
            // Persisting and the UI refresh happen only on a real change, so assigning the current
            // value does nothing.
            if (mIsPlayMainBGM != value)
            {
                mIsPlayMainBGM = value;
                PlayerPrefs.SetInt("mIsPlayMainBGM", mIsPlayMainBGM ? 1 : 0);
                PlayerPrefs.Save();
                // Asks the UI manager to re-evaluate its open window; the inline note says that
                // step decides whether background music is turned off.
                Common.ui.OpenWindowNeedToDO();//在这里判断是否关闭背景音乐
            }
        }
    }

    public bool isPlayBattleBGM
    {
        get
        {
            return mIsPlayBattleBGM;
        }
        set
        {

            if (mIsPlayBattleBGM != value)
            {
                mIsPlayBattleBGM = value;
                PlayerPrefs.SetInt("mIsPlayBattleBGM", mIsPlayBattleBGM ? 1 : 0);
                PlayerPrefs.Save();
                Common.ui.OpenWindowNeedToDO();//在这里判断是否关闭背景音乐
            }
        }
    }

	/// <summary>
	/// 播放特效音
	/// </summary>
	/// <param name="clip">Clip.</param>
	public void PlaySound(AudioClip clip) {
		if (!isPlayEffectSound) {
			return;
		}
		NGUITools.PlaySound(clip);
	}

	/// <summary>
	/// 播放背景音乐
	/// </summary>
	/// <param name="id">Id.</param>
	public void PlayBGM(int id) {
        // Music stops only when both switches are off; if either is on, playback continues
        // whatever track the id names.
        if (!Common.audio.isPlayBattleBGM && !Common.audio.isPlayMainBGM)
        {
            StopBGM();
            return;
        }
		// A repeat of the current id returns early so the loop is not restarted; after StopBGM the
		// current id is 0.
		if (id == mCurrentBgmId) {
			return;
		}
		
		AudioClip clip = Common.res.GetEffectSound(id);
		// An unknown id leaves both the playing track and mCurrentBgmId unchanged.
		if (clip == null) {
			return;
		}
		mAudioSource.clip = clip;
		mAudioSource.loop = true;
        mAudioSource.volume = 0.7f;
		mAudioSource.PlayDelayed(0.1f);
		// The id is recorded after playback is scheduled 0.1 s ahead, so a quick second call with
		// the same id is ignored.
		mCurrentBgmId = id;
	}

	/// <summary>
	/// 停止背景音乐
	/// </summary>
	public void StopBGM() {
		mCurrentBgmId = 0;
		mAudioSource.Stop();
	}

	//关闭背景
	public void muteBGM(bool flag){
		if (flag) {
            // Muting only zeroes the volume while the clip keeps playing, so unmuting resumes at
            // 0.7, the same level PlayBGM sets.
            mAudioSource.volume = 0.000f;
		} else {
            mAudioSource.volume = 0.7f;
		}
	}
}
