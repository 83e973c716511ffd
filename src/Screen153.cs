/*
 * On start, loads m_SorotteiruImage when PIC_PARTS is DELETE_ITEM and hides the parts image.
 * Otherwise it loads m_SorottenaiImage and shows the parts image only when PIC_PARTS is PUT_ITEM.
 */
using UnityEngine;
using UnityEngine.UI;

// 153画面(メニュー)を操作する
// クラス名変更禁止
public class Screen153 : MonoBehaviour
{
    public RawImage m_ScreenImage;

    public GameObject m_PartsImageObj;

    public string m_SorottenaiImage = "153";
    public string m_SorotteiruImage = "155";

    //=====================================================================================
    // 関数プロトタイプ宣言
    //=====================================================================================

    private void Start()
    {
        if( ApplicationController.itemInfo[Const.Item.PIC_PARTS] == Const.ItemInfo.DELETE_ITEM)
        {
            //ピクチャーパーツセット済みである
			Texture2D myTex = Resources.Load(m_SorotteiruImage) as Texture2D;     //画像読み込み
			m_ScreenImage.texture = myTex;
			m_PartsImageObj.SetActive(false);
        }
        else
        {
			//ピクチャーパーツがない
			Texture2D myTex = Resources.Load(m_SorottenaiImage) as Texture2D;     //画像読み込み
			m_ScreenImage.texture = myTex;

            // This branch is reached only when PIC_PARTS is not DELETE_ITEM, so the parts image
            // shows just for PUT_ITEM and is hidden for any other value.
            if (ApplicationController.itemInfo[Const.Item.PIC_PARTS] == Const.ItemInfo.PUT_ITEM)
            {
                //ピクチャーパーツセット可能である
                m_PartsImageObj.SetActive(true);
            }
            else
            {
                //ピクチャーパーツがない
                m_PartsImageObj.SetActive(false);
            }
        }
    }
}
