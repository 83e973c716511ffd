using UnityEngine;

/// <summary>
/// Tells tablet-shaped screens from phones: a screen of 3:4 or wider is a tablet.
/// </summary>
public class GetAspect
{
	public bool CheckAspect34()
	{
		// height/width <= 4/3, in integers so that 1536x2048 counts exactly.
		return Screen.height * 3 <= Screen.width * 4;
	}
}
