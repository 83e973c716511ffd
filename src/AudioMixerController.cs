/*
 * Receives calls by method name from other scripts and either sets exposed parameters on an
 * AudioMixer or plays one of the assigned clips through a single shared AudioSource. The volume
 * methods map a 0 to 1 fraction onto the mixer's decibel range, while mute works on a separate
 * master parameter, so muting leaves the music and effect levels unchanged.
 */
using UnityEngine;
using UnityEngine.Audio;

public class AudioMixerController : MonoBehaviour {
	public AudioMixer m_MasterMixer;
	public AudioSource m_AudioSource;
	public AudioClip m_TapSound;
	public AudioClip m_TapSystemButtonSound;
	public AudioClip m_GetItemSound;
	public AudioClip m_ButtonTapSound;
	public AudioClip m_UnlockKeySound;
	public AudioClip m_LockKeySound;
	public AudioClip m_BookTurnPageSound;
	public AudioClip m_CutScissorsSound;
	public AudioClip m_LightSwitchSound;
	public AudioClip m_OpenMemoSound;
	public AudioClip m_OpenShikakeSound;
	public AudioClip m_OpenDoorSound;
	public AudioClip m_NejiSound;
	public AudioClip m_ScratchSound;


#region SET VOLUME
	//MUTE
	void MuteSoundVolume() {
		// -80 dB is the bottom of the mixer's range, which silences everything routed through the
		// master group.
		m_MasterMixer.SetFloat("masterVol", -80.0f);
	}

	//UNMUTE
	void UnmuteSoundVolume() {
		// ClearFloat releases the exposed parameter, so its value again comes from the mixer's
		// snapshot rather than from a script.
		m_MasterMixer.ClearFloat("masterVol");
	}


	//MUSIC VOLUME
	void SetMusicVolume( float _volume ) {
		// Mathf.Lerp clamps the fraction to 0..1 and is linear in decibels: 0 gives -80 dB, 0.5
		// gives -40 dB and 1 gives 0 dB.
		m_MasterMixer.SetFloat("MusicVolume", Mathf.Lerp( -80.0f, 0.0f, _volume));
	}
	
	//EFFECT VOLUME
	void SetEffectVolume( float _volume ) {
		m_MasterMixer.SetFloat("EffectVolume", Mathf.Lerp( -80.0f, 0.0f, _volume));
	}



	//MUSIC VOLUME
	void SetMusicVolumeValue( float _value) {
		// Same mapping as SetMusicVolume; ApplicationController sends this name at startup.
		m_MasterMixer.SetFloat("MusicVolume", Mathf.Lerp( -80.0f, 0.0f, _value));
	}
	
	//EFFECT VOLUME
	void SetEffectVolumeValue( float _value) {
		m_MasterMixer.SetFloat("EffectVolume", Mathf.Lerp( -80.0f, 0.0f, _value));
	}

#endregion


	//TAPSOUND
	void PlayTapSound(){
		// All Play methods share one AudioSource, so starting a sound swaps the clip and cuts off
		// any sound still playing.
		m_AudioSource.clip = m_TapSound;
		m_AudioSource.Play();
	}

	//TAPSOUND FOR SYSTEM BUTTON
	void PlaySystemButtonTapSound(){
		m_AudioSource.clip = m_TapSystemButtonSound;
		m_AudioSource.Play();
	}
	
	//GETITEMSOUND
	void PlayGetItemSound(){
		m_AudioSource.clip = m_GetItemSound;
		m_AudioSource.Play();
	}

	//BUTTONTAPSOUND
	void PlayButtonTapSound(){
		m_AudioSource.clip = m_ButtonTapSound;
		m_AudioSource.Play();
	}

	//UNLOCKKEYSOUND
	void PlayUnlockKeySound(){
		m_AudioSource.clip = m_UnlockKeySound;
		m_AudioSource.Play();
	}
	
	//LOCKKEYSOUND
	void PlayLockKeySound(){
		m_AudioSource.clip = m_LockKeySound;
		m_AudioSource.Play();
	}

	//BOOKTURNPAGESOUND
	void PlayBookTurnPageSound(){
		m_AudioSource.clip = m_BookTurnPageSound;
		m_AudioSource.Play();
	}

	//CUTSCISSORSSOUND	
	void PlayCutScissorsSound(){
		m_AudioSource.clip = m_CutScissorsSound;
		m_AudioSource.Play();
	}

	//LIGHTSWITCHSOUND	
	void PlayLightSwitchSound(){
		m_AudioSource.clip = m_LightSwitchSound;
		m_AudioSource.Play();
	}

	//OPENMEMOSOUND	
	void PlayOpenMemoSound(){
		m_AudioSource.clip = m_OpenMemoSound;
		m_AudioSource.Play();
	}

	//OPENSHIKAKESOUND	
	void PlayOpenShikakeSound(){
		m_AudioSource.clip = m_OpenShikakeSound;
		m_AudioSource.Play();
	}

	//OPENDOORSOUND
	void PlayOpenDoorSound(){
		m_AudioSource.clip = m_OpenDoorSound;
		m_AudioSource.Play();
	}

	//NEJISOUND
	void PlayNejiSound(){
		m_AudioSource.clip = m_NejiSound;
		m_AudioSource.Play();
	}

	//SCRATCHSOUND
	void PlayScratchSound(){
		m_AudioSource.clip = m_ScratchSound;
		m_AudioSource.Play();
	}
}
