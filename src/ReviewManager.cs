using UnityEngine;

/// <summary>
/// レビューを管理するクラス
/// </summary>
public class ReviewManager : SingletonMonoBehaviour<ReviewManager>
{
	private bool _canReviewInApp = false;

	/// <summary>アプリ内レビューができるかどうか</summary>
	public bool CanReviewInApp { get => _canReviewInApp; }

	/// <summary>
	/// These are serialized, so values set in the Inspector override these defaults.
	/// </summary>
	[SerializeField,Header("-----各OSのID-----")] private int _iosID = 0;
	[SerializeField] private string  _androidID = "com.example.app";

	/// <summary>
	/// Runs through InitIfNeeded on the first access to Instance, not during Awake.
	/// </summary>
	protected override void Init()
	{
		base.Init();
	}

	/// <summary>
	/// Where the in-app review is not available, the store page opens instead.
	/// </summary>
	public void RequestReview()
	{
		if (!CanReviewInApp)
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=" + _androidID);
		}
	}
}
