// Stand-in for Unity's UnityEngine.SystemLanguage: the languages the game tells apart.
namespace UnityEngine
{
	public enum SystemLanguage
	{
		Arabic,
		Chinese,
		English,
		French,
		German,
		Italian,
		Japanese,
		Korean,
		Portuguese,
		Russian,
		Spanish,
		ChineseSimplified,
		ChineseTraditional,
		Unknown,
	}
}
