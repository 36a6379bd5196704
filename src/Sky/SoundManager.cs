/*
 * Plays the game's audio through one background source, one shared one-shot source and one looping
 * source per sound kind, all of them child objects of this component. Awake first stores the
 * instance for the static accessor and builds the shared sources. It then reorders audios so each
 * enum value indexes the clip of the same name. Finally it subscribes to the PlayerPrefsManager
 * music and sound switches and applies their stored values. The music flag gates background and
 * loop playback, the sound flag gates one-shots, and every play path ends in the AudioClip
 * overload of playSound.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Sky.Privirex {
public class SoundManager : MonoBehaviour  {


	public enum SoundEnum{
		background=0,
		button = 1,
		GrassLvUp = 2,
		unLockHole=3,
		unLockSkill=4,
		goal = 5,
		lose =6,
		main = 7,
		Sheep_1_0=8,
		win = 9,
		Sheep_Write=10,
		bgm_match=11,
		closeButton = 12,
		level_sheepRound_End=13,
		Sheep_1_1  = 14,
		Sheep_2_0  = 15,
		Sheep_2_1  = 16,
		Sheep_3_0  = 17,
		Sheep_3_1  = 18,
		Sheep_4_0  = 19,
		Sheep_4_1  = 20,
		Sheep_5_0 =21,
		Sheep_5_1 =22,
		TickCountdown = 23,
		DiDa=24,
		GetAward = 25,
		KO=26
	};

	private static SoundManager instance = null;
	public AudioClip[] audios;
	private AudioSource audioSource_bg;    // 播放背景音乐 会被一直重用
	private AudioSource audioSource_oneShot;   // 播放某一次的音乐
	/// <summary>
	/// A source is created on the first playLoopSound for a kind and reused afterwards, and
	/// stopping it keeps the source in the map.
	/// </summary>
	private Dictionary<SoundEnum,AudioSource> loopAudioSources = new Dictionary<SoundEnum, AudioSource>();

	private float volumeScale = 1.0f;  //总声音
	private bool enableSound = true;  // 音效开关
	private bool enableMusic = true;  // 音乐开关

	public static SoundManager Instance
	{
		get{
			return instance;
		}
	}

	public float VolumeScale
	{
		get{
			return volumeScale;
		}
		set{
			setVolume (value);
		}
	}

	public bool EnableSound
	{
		get{
			return enableSound;
		}
		set{
			enableSound = value;
		}
	}

	public bool EnableMusic
	{
		get{
			return enableMusic;
		}
		set{
			// Turning music on restarts the background source, and turning it off stops every
			// source, one-shots included.
			if (value) {
				openSound ();
			} else {
				closeSound();
			}
		}
	}

	void RegisterNotify()
	{
		PlayerPrefsManager.RegisterNotify (PlayerPrefsManager.SETTING_MUSIC_SWITCH, SetMusicEnable);
		PlayerPrefsManager.RegisterNotify (PlayerPrefsManager.SETTING_SOUND_SWITCH, SetSoundEnable);
	}

	void RemoveNotify()
	{
		PlayerPrefsManager.RemoveNotify(PlayerPrefsManager.SETTING_MUSIC_SWITCH, SetMusicEnable);
		PlayerPrefsManager.RemoveNotify(PlayerPrefsManager.SETTING_SOUND_SWITCH, SetSoundEnable);
	}

	public void SetMusicEnable(string key)
	{
		int musicVal = PlayerPrefsManager.getVal<int> (key, 1);
		// A stored value of 1, or no stored value, enables music, and any other int disables it.
		EnableMusic = musicVal == 1 ? true : false;
	}

    public void SetSoundEnable(string key)
    {
		int soundVal = PlayerPrefsManager.getVal<int> (key, 1);
		EnableSound = soundVal == 1 ? true : false;
    }

	public void Awake()
	{
		instance = this;
        
        InitAudioSource(ref audioSource_bg);
        // This reads the main index before InitSoundEnum reorders audios, so it takes whatever
        // clip sits at that slot in the inspector array.
        audioSource_bg.clip = audios[(int)SoundEnum.main];
        // Background audio plays at 40 percent of the master volume, so a volumeScale of 1.0 gives
        // 0.4.
        audioSource_bg.volume = volumeScale * 0.4f;

        InitAudioSource(ref audioSource_oneShot);

        InitSoundEnum();

		// Subscribing and applying the saved switches come after the sources exist, because
		// turning music off calls stopAllSound on them.
		RegisterNotify ();

		SetMusicEnable (PlayerPrefsManager.SETTING_MUSIC_SWITCH);
		SetSoundEnable (PlayerPrefsManager.SETTING_SOUND_SWITCH);
    }

    public void Start()
	{


	}

	void OnDestroy() {
		// Delegates compare by target and method, so the new delegates built here match the ones
		// registered in Awake, and the static map stops pointing at this destroyed object.
		RemoveNotify ();
	}

    /// <summary>
    /// 初始化声音源
    /// </summary>
    void InitAudioSource(ref AudioSource audioSource)
    {
        audioSource = createAudioSource();
        audioSource.volume = volumeScale;
        // Each source is parented under this object so it is destroyed along with the manager.
        audioSource.transform.SetParent(transform);
    }

    void InitSoundEnum()
    {
        Dictionary<string, AudioClip> tempDic = new Dictionary<string, AudioClip>();
        //初始化声音
        for (int i = 0; i < audios.Length; i++)
        {
            if (audios[i] != null)
            {
                string clipName = audios[i].name;

                // If two clips share a name, the later one wins.
                tempDic[clipName] = audios[i];
            }
        }

        //按照枚举的顺序进行排序
        foreach (int index in Enum.GetValues(typeof(SoundEnum)))
        {
            string str = Enum.GetName(typeof(SoundEnum), index);
            Debuger.Log(str);
            // Example: SoundEnum.win is 9, so audios[9] becomes the clip named "win", or null if
            // no clip has that name. Enum values at or past the array length are skipped, and
            // array slots with no enum value keep their clip.
            if (index >= 0 && index < audios.Length)
            {
                Debuger.Log(index);
                if (tempDic.ContainsKey(str))
                {
                    audios[index] = tempDic[str];
                }
                else
                {
                    audios[index] = null;
                }
            }
        }
    }


    public void playBgSound(SoundEnum soundEnum, float volumeScale = 0.4f)
    {
		// Example: a VolumeScale of 0.5 with the default 0.4 gives 0.2.
		playSound(soundEnum, audioSource_bg, VolumeScale * volumeScale, true, false);
    }
    public void playBgSound(SoundEnum soundEnum,bool isloop)
    {
        playSound(soundEnum, audioSource_bg, VolumeScale * 0.4f, isloop, false);
    }

    /// <summary>
    /// 播放一次性声音
    /// </summary>
    /// <param name="soundEnum"></param>
    public void playOneShotSound(SoundEnum soundEnum)
    {
        playSound(soundEnum, audioSource_oneShot, VolumeScale, false, true);
    }

    /// <summary>
    /// 表示独立的音量
    /// </summary>
    /// <param name="soundEnum"></param>
    /// <param name="volume"></param>
    public void playOneShotSoundIdentifyVolume(SoundEnum soundEnum,float volume)
    {
        AudioSource tempAudioSource = null;
        // A separate temporary source is used so this volume does not change the shared one-shot
        // source, and it is destroyed one second after the clip's length.
        InitAudioSource(ref tempAudioSource);
        AudioClip clip = audios[(int)soundEnum];
        playSound(clip, tempAudioSource, volume, false, true);
        Destroy(tempAudioSource.gameObject,clip.length+1);
    }

    /// <summary>
    /// 播放循环的声音
    /// 一种类型的声音只有一个
    /// </summary>
    /// <param name="soundEnum"></param>
    public void playLoopSound(SoundEnum soundEnum, float volume = 1.0f)
    {
        AudioSource audioSource = null;
        if (!loopAudioSources.ContainsKey(soundEnum))
        {
            InitAudioSource(ref audioSource);
            loopAudioSources[soundEnum] = audioSource;
        }
        else
        {
            audioSource = loopAudioSources[soundEnum];
        }
        AudioClip clip = audios[(int)soundEnum];
        // This call goes through the music gate, so loop sounds stay silent while music is off.
        playSound(clip, audioSource, volume, true, false);
    }

    public void playSound(SoundEnum soundEnum,AudioSource audioSource, float volume, bool isLoop, bool isOneShot)
    {
        int index = (int)soundEnum;
        // Enum values outside the range of audios are ignored without an error.
        if (index < 0 || index >= audios.Length)
        {
            return;
        }
        AudioClip clip = audios[index];
        playSound(clip, audioSource, volume, isLoop, isOneShot);
    }


    /// <summary>
    /// 播放背景声音
    /// 或者 UI按钮点击的声音
    /// </summary>
    /// <param name="clip"></param>
    public void playSound(AudioClip clip, AudioSource audioSource, float volume, bool isLoop, bool isOneShot)
    {
        // One-shots need EnableSound and can overlap on the same source, while everything else
        // needs EnableMusic and replaces the source's current clip.
        if (isOneShot && EnableSound)
        {
            audioSource.volume = volume;
            audioSource.PlayOneShot(clip);
        }
        else
        {
            if (!isOneShot && EnableMusic && audioSource != null)
            {
                audioSource.volume = volume;
                audioSource.clip = clip;
                audioSource.loop = isLoop;
                audioSource.playOnAwake = false;
                audioSource.Play();
            }
        }
    }

    /// <summary>
    /// 停止所有声音
    /// 包括背景声音
    /// 和一次性声音
    /// </summary>
    public void stopAllSound()
    {
        stopBGSound();
        stopOneShotSound();
        stopAllLoopSound();
    }

    /// <summary>
    /// 停止背景音乐
    /// </summary>
    public void stopBGSound()
    {
        if (audioSource_bg.isPlaying)
        {
            audioSource_bg.Stop();
        }
    }
    /// <summary>
    /// 停止一次性音乐
    /// </summary>
    public void stopOneShotSound()
    {
        if (audioSource_oneShot.isPlaying)
        {
            audioSource_oneShot.Stop();
        }
    }
    /// <summary>
    /// 停止循环的音乐
    /// </summary>
    public void stopLoopSound(SoundEnum soundEnum)
    {
        if (loopAudioSources.ContainsKey(soundEnum))
        {
            loopAudioSources[soundEnum].Stop();
        }
    }

    public void stopAllLoopSound()
    {
        foreach (AudioSource audioSource in loopAudioSources.Values)
        {
            if (audioSource != null)
            {
                audioSource.Stop();
            }
        }
    }

    /// <summary>
    /// 设置总音量
    /// 最后乘起来
    /// </summary>
    /// <param name="volume"></param>
    public void setVolume(float volume)
    {
        // Only the two shared sources take the new value and loop sources keep theirs, while later
        // background and one-shot plays derive their volume from volumeScale.
        audioSource_bg.volume = volume;
        audioSource_oneShot.volume = volume;

        volumeScale = volume;
    }

    /// <summary>
    /// 关闭 游戏中的所有声音
    /// </summary>
    public void closeSound() {
        enableMusic = false;
        stopAllSound ();
    }

    /// <summary>
    /// 开起游戏的所有声音
    /// </summary>
    public void openSound(){
        enableMusic = true;
        // This resumes whatever clip the background source last held.
        audioSource_bg.Play ();
    }


    /// <summary>
    /// 创建声源
    /// </summary>
    /// <returns></returns>
    AudioSource createAudioSource()
    {
        GameObject audiosource = new GameObject("audiosource");
        AudioSource audio = audiosource.AddComponent<AudioSource>();
        return audio;
    }

}
}
