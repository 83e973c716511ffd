/*
 * At start, moves this canvas to local position (0, 110, 0) when GetAspect.CheckAspect34 returns
 * true; otherwise the position set in the scene is kept.
 */
using UnityEngine;

// PanelWall1～8の共通処理
public class PanelWallCanvas : MonoBehaviour
{
	//=====================================================================================
	// 関数プロトタイプ宣言
	//=====================================================================================
	private void Start()
	{
        GetAspect getAspect = new GetAspect();
		//iPad等では一部シーンが欠けるため、位置調整を行う
		if (getAspect.CheckAspect34() == true)
		{
			gameObject.transform.localPosition = new Vector3(0f, 110f, 0f);
		}
	}
}
