/*
 * Rearranges the menu bar on 3:4 screens each time it is enabled: the bar moves to y 520, its
 * background is hidden and the menu, music and hint buttons are spread along x. On other aspects
 * the positions are left unchanged.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class MenuObj : MonoBehaviour
{
    public GameObject m_BGObj;
    public GameObject m_MenuButtonObj;
    public GameObject m_MusicButtonObj;
    public GameObject m_HintButtonObj;

    void OnEnable()
    {

        GetAspect getAspect = new GetAspect();

        if (getAspect.CheckAspect34() == true)
        {
            gameObject.transform.localPosition = new Vector3(0f, 520f, 0f);
            m_BGObj.SetActive(false);

            m_MenuButtonObj.transform.localPosition = new Vector3(-340f, 0f, 0f);
            m_MusicButtonObj.transform.localPosition = new Vector3(-240f, 0f, 0f);
            m_HintButtonObj.transform.localPosition = new Vector3(340f, 0f, 0f);
        }
    }
}
