// Stand-in for the Adfurikun video ad SDK: a video "plays" at once and reports START, FINISH and
// CLOSE to the registered object, or ERROR when ADS_FAIL=1. No ad network is reached.
using System;
using System.Collections;
using UnityEngine;

public class AdfurikunMovieUtility : MonoBehaviour
{
	public enum ADF_MovieStatus
	{
		PREPARE_SUCCESS,
		START,
		FINISH,
		ERROR,
		CLOSE,
	}

	GameObject m_SrcObject;

	protected void SetSrcObject(GameObject srcObject)
	{
		m_SrcObject = srcObject;
	}

	protected void Play(string kind, string callback)
	{
		if (Environment.GetEnvironmentVariable("ADS_FAIL") == "1")
		{
			Console.WriteLine("[Adfurikun] " + kind + " video failed");
			Send(callback, ADF_MovieStatus.ERROR);
			return;
		}
		Console.WriteLine("[Adfurikun] " + kind + " video plays");
		Send(callback, ADF_MovieStatus.START);
		Send(callback, ADF_MovieStatus.FINISH);
		Send(callback, ADF_MovieStatus.CLOSE);
	}

	void Send(string callback, ADF_MovieStatus status)
	{
		m_SrcObject.SendMessage(callback, new ArrayList { (int)status, status.ToString(), "" });
	}
}
