// Stand-in for Unity's UnityEngine.SerializeField: Instantiate copies a field that carries it.
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}
}
