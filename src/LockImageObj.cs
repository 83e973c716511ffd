/*
 * Shows a lock icon that starts locked and, on UnlockKey, switches to the open sprite and plays
 * the unlock sound through the tagged AudioMixerController.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class LockImageObj : MonoBehaviour
{
	public Image	m_LockImage;

	public Sprite	m_LockSprite;
	public Sprite	m_UnLockSprite;

	void Start()
	{
		m_LockImage.sprite = m_LockSprite;
	}

	void UnlockKey()
	{
		m_LockImage.sprite = m_UnLockSprite;

		GameObject AudioMixerController = GameObject.FindWithTag("AudioMixerController");
        AudioMixerController.SendMessage("PlayUnlockKeySound");
	}
}
