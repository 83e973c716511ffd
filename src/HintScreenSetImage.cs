/*
 * Each time the object is enabled, loads the texture named by m_ImageNo from Resources and shows
 * it in this object's RawImage.
 */
using UnityEngine;
using UnityEngine.UI;

public class HintScreenSetImage : MonoBehaviour {

  public string m_ImageNo; //画像の名前

	// Use this for initialization
  void OnEnable () {
    RawImage hintImage = this.gameObject.transform.GetComponent<RawImage>();

    Texture2D imageTex = Resources.Load(m_ImageNo) as Texture2D;
    hintImage.texture = imageTex;
  }

}
