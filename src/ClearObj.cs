using UnityEngine;

/// <summary>
/// Shows the Arabic text object in place of the normal text, exactly one of the two being active.
/// </summary>
public class ClearObj : MonoBehaviour 
{
	public GameObject m_TextObj;
	public GameObject m_ARTextObj;

    void OnEnable()
    {
		SetLocalize();
    }

	/// <summary>
	/// Also sent by the language board to every object tagged TitleLocalize.
	/// </summary>
	void SetLocalize()
	{
		if (ApplicationController.language == Const.Language.ARABIC) 
		{
			m_TextObj.SetActive (false);
			m_ARTextObj.SetActive (true);
		} 
		else 
		{
			m_TextObj.SetActive (true);
			m_ARTextObj.SetActive (false);
		}
	}
}
