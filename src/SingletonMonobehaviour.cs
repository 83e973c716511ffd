/*
 * Provides a lazily found singleton for MonoBehaviourWithInit subclasses. The first Instance read
 * searches the scene with FindObjectOfType, caches the result and runs InitIfNeeded on it, so Init
 * runs once per object on first access rather than in Awake. Awake is sealed and reads Instance,
 * logging an error when the waking object is not the cached one.
 */
using UnityEngine;

/// <summary>
/// シングルトン
/// </summary>
/// <typeparam name="T">GetComponentしたいクラス</typeparam>
public class SingletonMonoBehaviour<T> : MonoBehaviourWithInit where T : MonoBehaviourWithInit
{
	static private T _instance;

	/// <summary>
	/// クラスのインスタンスをGetComponent
	/// </summary>
	public static T Instance
	{
		get
		{
			// When no object is found, the error is logged and null is returned; because the cache
			// stays null, the next read searches the scene again.
			if (_instance == null)
			{
				_instance = (T)FindObjectOfType(typeof(T));

				//インスタンスが見つからなかったらログを投げる
				if (_instance == null)
				{
					Debug.LogError(typeof(T) + " is nothing");
				}
				else
				{
					_instance.InitIfNeeded();
				}
			}

			return _instance;
		}
	}

	protected sealed override void Awake()
	{
		// Reading Instance here can itself trigger the search and Init; a second copy finds the
		// cache already set to another object and reaches the log below without being removed.
		if (this == Instance)
		{
			return;
		}

		//既にインスタンスが存在していた場合ログを投げる
		Debug.LogError(typeof(T) + " is duplicated");
	}
}

/// <summary>
/// 初期化処理を呼ぶためのクラス
/// </summary>
public class MonoBehaviourWithInit : MonoBehaviour
{
	private bool _isInitialized = false;

	/// <summary>
	/// 初期化されているかどうか調べて未初期化の場合のみ初期化する
	/// </summary>
	public void InitIfNeeded()
	{
		// The flag keeps Init from running twice, even when Instance is read many times.
		if (_isInitialized)
		{
			return;
		}

		Init();
		_isInitialized = true;
	}

	/// <summary>
	/// 初期化処理
	/// </summary>
	protected virtual void Init()
	{
		;
	}

	/// <summary>
	/// Awakeで初期化しないように
	/// </summary>
	protected virtual void Awake()
	{
		;
	}
}
