/*
 * Start copies the stored music and effect volumes into the two sliders. Each slider handler then
 * stores the new volume in ApplicationController, sends it to the object tagged
 * AudioMixerController and writes it to PlayerPrefs. The close button destroys the board once its
 * punch animation ends.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// Sound settings: the MusicButton on it mutes, and the two sliders set the music and effect
/// volumes, 0..1, which the next launch loads.
/// </summary>
public class SoundBoard : MonoBehaviour
{
	public Slider m_MusicSlider;
	public Slider m_EffectSlider;
	public GameObject m_CloseImageObj;
	public GameObject m_BGObj;

	bool m_OnButton;

	void Awake()
	{
		if (ApplicationController.onAspect34)
		{
			m_BGObj.transform.localPosition = new Vector3(0, 50, 0);
			m_BGObj.GetComponent<RectTransform>().sizeDelta = new Vector2(860, 1060);
		}
	}

	void Start()
	{
		// Setting a slider's value raises its onValueChanged, so handlers wired there rerun once
		// with the stored volume.
		m_MusicSlider.value = ApplicationController.musicVolume;
		m_EffectSlider.value = ApplicationController.effectVolume;
	}

	//BGM VOLUME
	public void OnMusicSlider(float _volume)
	{
		ApplicationController.musicVolume = _volume;
		GameObject.FindWithTag("AudioMixerController").SendMessage("SetMusicVolume", _volume);
		// Save is called on every change, so the latest volume is on disk even mid-drag.
		PlayerPrefs.SetFloat(Const.PlayerPrefsKey.MusicVolume, _volume);
		PlayerPrefs.Save();
	}

	//SE VOLUME
	public void OnEffectSlider(float _volume)
	{
		ApplicationController.effectVolume = _volume;
		GameObject.FindWithTag("AudioMixerController").SendMessage("SetEffectVolume", _volume);
		PlayerPrefs.SetFloat(Const.PlayerPrefsKey.EffectVolume, _volume);
		PlayerPrefs.Save();
	}

	public void OnCloseButton()
	{
		// m_OnButton is never reset, because the board is destroyed as soon as the tween
		// completes.
		if (m_OnButton) { return; }
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");

		m_OnButton = true;	//連続で押されないように
		m_CloseImageObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f, 1, 0).OnComplete(() =>
		{
			Destroy(gameObject);
		});
	}
}
