/*
 * Base for how-to-play pages. On every enable it shows m_LocalizeARObj when the language is Arabic
 * and m_LocalizeObj otherwise, keeping exactly one of the two active.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

//親クラス
public class HowToPlayPage : MonoBehaviour {

  public GameObject m_LocalizeObj;
  public GameObject m_LocalizeARObj;

  protected virtual void OnEnable(){
    if(ApplicationController.language == Const.Language.ARABIC){
      m_LocalizeObj.SetActive(false);
      m_LocalizeARObj.SetActive(true);
    }else{
      m_LocalizeObj.SetActive(true);
      m_LocalizeARObj.SetActive(false);
    }
  }

}
