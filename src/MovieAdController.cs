/*
 * Plays rewarded and interstitial video ads and handles the status callbacks they return. On the
 * first Update it finds the two utility objects by name and gives each of them this GameObject as
 * its source object. Each play method first removes the banners through DeleteAdBanner and then
 * starts a video. The callback methods read a positional ArrayList and react per status. On error
 * or close they force portrait orientation and request the banners again. m_PlayMovieType is set
 * when a reward video starts and is read on FINISH, where it decides between the hint board and
 * the answer board.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class MovieAdController : MonoBehaviour
{
	/// <summary>
	/// Holds the reward that the next finished reward video unlocks, SHOW_HINT or SHOW_ANSWER. It
	/// keeps the value from the last play call, and its default of 0 equals SHOW_HINT.
	/// </summary>
	int m_PlayMovieType;
	const int SHOW_HINT = 0;
	const int SHOW_ANSWER = 1;
	/// <summary>
	/// Set on the first Update so the utility lookup and registration below run only once for this
	/// component.
	/// </summary>
	bool initialized = false;
	
	/// <summary>
	/// Advanced one step per Update: QUIT_WAIT becomes QUIT and QUIT becomes END on the following
	/// frames. MAIN and END stay as they are, and nothing in this class moves the state out of
	/// MAIN.
	/// </summary>
	enum SCENE_STATE
	{
		MAIN,
		QUIT_WAIT,
		QUIT,
		END
	}
	
	SCENE_STATE sceneState = SCENE_STATE.MAIN;
		
	void Update () 
	{
		if(!initialized)
		{
			initialized = true;
			
			// GameObject.Find matches by exact object name, so both utilities must exist under
			// these names. If one is missing, its variable is null and the GetComponent call on it
			// throws.
			GameObject objRecv = GameObject.Find("AdfurikunMovieRewardUtility");
		    GameObject objRecv2 = GameObject.Find("AdfurikunMovieInterstitialUtility");
		    
		    AdfurikunMovieRewardUtility utilityMovieReward = objRecv.GetComponent<AdfurikunMovieRewardUtility>();
		    AdfurikunMovieInterstitialUtility utilityMovieInter = objRecv2.GetComponent<AdfurikunMovieInterstitialUtility>();

		    // Hands this GameObject to both utilities as their source object, once for the life of
		    // this component.
		    utilityMovieReward.setMovieRewardSrcObject(this.gameObject);
		    utilityMovieInter.setMovieInterstitialSrcObject(this.gameObject);
		}
		
		switch(sceneState)
		{
			case SCENE_STATE.MAIN:
				break;
			case SCENE_STATE.QUIT_WAIT:
				sceneState = SCENE_STATE.QUIT;
				break;
			case SCENE_STATE.QUIT:
				sceneState = SCENE_STATE.END;
				break;
			case SCENE_STATE.END:
				break;
			default:
				break;
		}
	}

	/// <summary>
	/// Starts a reward video whose FINISH status opens the hint board.
	/// </summary>
	void ShowMovieAds()
	{
		DeleteAdBanner();
		
		//ヒント表示のために動画を表示
		m_PlayMovieType = SHOW_HINT;
		
		// The mode is stored before playback because the FINISH branch of MovieRewardCallback
		// reads it later.
		GameObject objRecv = GameObject.Find("AdfurikunMovieRewardUtility");
		AdfurikunMovieRewardUtility utilityMovieReward = objRecv.GetComponent<AdfurikunMovieRewardUtility>();
		
		//	再生指示
		utilityMovieReward.playMovieReward(); 		
	}
	
	/// <summary>
	/// Same flow as ShowMovieAds, but it marks the reward as the answer board.
	/// </summary>
	void ShowMovieAdsForAnswer()
	{
		DeleteAdBanner();
		
		//答え表示のために動画を表示
		m_PlayMovieType = SHOW_ANSWER;
		
		GameObject objRecv = GameObject.Find("AdfurikunMovieRewardUtility");
		AdfurikunMovieRewardUtility utilityMovieReward = objRecv.GetComponent<AdfurikunMovieRewardUtility>();
		
		//	再生指示
		utilityMovieReward.playMovieReward(); 		
	}
	
	/// <summary>
	/// Plays an interstitial video without setting m_PlayMovieType, because
	/// MovieInterstitialCallback shows no reward board.
	/// </summary>
	void ShowMovieInterstitialAds()
	{
		DeleteAdBanner();
		
		GameObject objRecv = GameObject.Find("AdfurikunMovieInterstitialUtility");
		AdfurikunMovieInterstitialUtility utilityMovieInter = objRecv.GetComponent<AdfurikunMovieInterstitialUtility>();
		//	再生指示
		utilityMovieInter.playMovieInterstitial(); 				
	}
	
	// アドバナーを消す
	void DeleteAdBanner()
	{
		// Each call looks up the AdController-tagged object again. SendMessage then invokes the
		// named method on that object's components.
		GameObject.FindWithTag("AdController").SendMessage("DestroyAdmobBanner");
		GameObject.FindWithTag("AdController").SendMessage("HideAdfuriBanner");
	}
	
	// アドバナーを表示する
	void DispAdBanner()
	{
		// Reverse of DeleteAdBanner, called from the ERROR and CLOSE branches of both callbacks.
		GameObject.FindWithTag("AdController").SendMessage("RequestBanner");
		GameObject.FindWithTag("AdController").SendMessage("ShowAdfuriBanner");
	}
	
	/// <summary>
	/// Always sets portrait, whatever the current orientation is; nothing is checked first.
	/// </summary>
	void CheckScreenOrientation()
	{
		Screen.orientation = ScreenOrientation.Portrait;
	}
	
	// 動画リワードの再生コールバック
	void MovieRewardCallback(ArrayList vars)
	{
        // エラーコードを取得
        int movieStatus = (int)vars[0];
        // メッセージを取得
        string message  = (string)vars[1];
        // vars is read by position: [0] is the status code as an int, [1] is the message and [2]
        // is the reward string. A shorter list or a different element type throws on the index or
        // the cast.
        string reward	= (string)vars[2];
		
        // _statusがAdfurikunMovieStatusのどれかを判定
        switch((AdfurikunMovieRewardUtility.ADF_MovieStatus)movieStatus)
        {
			case AdfurikunMovieRewardUtility.ADF_MovieStatus.PREPARE_SUCCESS:       // 準備が完了した
				Debug.Log("*** 準備完了 ***");
				break;
				
            case AdfurikunMovieRewardUtility.ADF_MovieStatus.START:       // 再生が開始された
				Debug.Log("*** 再生開始 ***");
				// Music is stopped when playback starts. It is restarted only in the ERROR and
				// CLOSE branches, not on FINISH.
				GameObject.FindWithTag("GameController").SendMessage("StopMusic");
				break;
				
            case AdfurikunMovieRewardUtility.ADF_MovieStatus.FINISH:      // 動画が最後まで再生された
				Debug.Log("*** 再生完了 ***");
				// FINISH only opens a board. Music, orientation and banners are restored only in
				// the ERROR and CLOSE branches.
				if(m_PlayMovieType == SHOW_HINT)
				{
					GameObject.FindWithTag("UIController").SendMessage("DispHintBoard");
				}
				else if(m_PlayMovieType == SHOW_ANSWER)
				{
					GameObject.FindWithTag("UIController").SendMessage("DispAnswerBoard");
				}
                break;
				
			case AdfurikunMovieRewardUtility.ADF_MovieStatus.ERROR:       // 動画の再生に失敗した
				Debug.Log("*** 再生失敗 ***");
				// On failure the error board replaces any reward. Orientation, music and banners
				// are then restored just as in the CLOSE branch.
				GameObject.FindWithTag("UIController").SendMessage("DispErrorAdsBoard");
				CheckScreenOrientation();
				
				GameObject.FindWithTag("GameController").SendMessage("PlayMusic");
				
				//アドバナーを再表示
				DispAdBanner();
				break;
				
			case AdfurikunMovieRewardUtility.ADF_MovieStatus.CLOSE:       // 動画を閉じた
				Debug.Log("*** 動画を閉じた ***");
				CheckScreenOrientation();
				
				GameObject.FindWithTag("GameController").SendMessage("PlayMusic");
				
				//アドバナーを再表示
				DispAdBanner();
				break;
			
            default:
                break;
        }
	}
	
	// 動画インタースティシャルの再生コールバック
	void MovieInterstitialCallback(ArrayList vars)
	{
        // エラーコードを取得
        int movieStatus = (int)vars[0];
        // メッセージを取得
        string message  = (string)vars[1];
        // vars uses the same positional layout as in MovieRewardCallback.
        string reward	= (string)vars[2];
		
        // _statusがAdfurikunMovieStatusのどれかを判定
        switch((AdfurikunMovieInterstitialUtility.ADF_MovieStatus)movieStatus)
        {
			// PREPARE_SUCCESS, START and FINISH do nothing here, since interstitials neither stop
			// the music nor grant a reward.
			case AdfurikunMovieInterstitialUtility.ADF_MovieStatus.PREPARE_SUCCESS:       // 準備が完了した
				break;
				
            case AdfurikunMovieInterstitialUtility.ADF_MovieStatus.START:       // 再生が開始された
				break;
				
            case AdfurikunMovieInterstitialUtility.ADF_MovieStatus.FINISH:      // 動画が最後まで再生された
                break;
				
			case AdfurikunMovieInterstitialUtility.ADF_MovieStatus.ERROR:       // 動画の再生に失敗した
				// ERROR and CLOSE both restore portrait and the banners, undoing the
				// DeleteAdBanner call from ShowMovieInterstitialAds.
				CheckScreenOrientation();
				//アドバナーを再表示
				DispAdBanner();
				break;
				
			case AdfurikunMovieInterstitialUtility.ADF_MovieStatus.CLOSE:       // 動画を閉じた
				CheckScreenOrientation();
				//アドバナーを再表示
				DispAdBanner();
				break;
			
            default:
                break;
        }		
	}
}
