// Stand-in for Unity's UnityEngine.Object: a name, Instantiate, Destroy, FindObjectOfType, and the
// rule that a destroyed object compares equal to null.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		[NonSerialized] internal bool m_Destroyed;

		public string name { get; set; }

		/// <summary>
		/// Copies the whole hierarchy and every component. Fields that point inside the copied
		/// hierarchy point at the copy.
		/// </summary>
		public static T Instantiate<T>(T original) where T : Object
		{
			// Only a GameObject can be copied here; a component throws InvalidCastException, while
			// Unity copies its object and returns the copied component.
			GameObject source = (GameObject)(Object)original;
			var map = new Dictionary<Object, Object>();
			var components = new List<Component>();
			GameObject copy = CloneTree(source, null, map, components);
			copy.name = source.name + "(Clone)";
			foreach (Component component in components)
			{
				CopyFields(component, (Component)map[component], map);
			}
			PlayerLoop.Sync(copy);
			return (T)(Object)copy;
		}

		static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map, List<Component> components)
		{
			var copy = new GameObject(source.name) { tag = source.tag };
			copy.m_ActiveSelf = source.m_ActiveSelf;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localScale = source.transform.localScale;
			copy.transform.localRotation = source.transform.localRotation;
			((RectTransform)copy.transform).sizeDelta = ((RectTransform)source.transform).sizeDelta;
			if (parent != null)
			{
				copy.transform.Attach(parent);
			}
			map[source] = copy;
			map[source.transform] = copy.transform;
			foreach (Component component in source.m_Components)
			{
				if (component is Transform)
				{
					continue;
				}
				var created = (Component)Activator.CreateInstance(component.GetType());
				copy.Attach(created);
				map[component] = created;
				components.Add(component);
			}
			foreach (Transform child in source.transform.m_Children)
			{
				CloneTree(child.gameObject, copy.transform, map, components);
			}
			return copy;
		}

		/// <summary>
		/// Copies what Unity serializes: public fields, [SerializeField] fields and the engine's own
		/// component state.
		/// </summary>
		static void CopyFields(Component source, Component copy, Dictionary<Object, Object> map)
		{
			for (Type type = source.GetType(); type != typeof(Component); type = type.BaseType)
			{
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					bool serialized = field.IsPublic || field.IsDefined(typeof(SerializeField)) || type.Assembly == typeof(Object).Assembly;
					if (serialized && !field.IsDefined(typeof(NonSerializedAttribute)))
					{
						field.SetValue(copy, Remap(field.GetValue(source), map));
					}
				}
			}
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			if (value is Object obj && map.TryGetValue(obj, out Object mapped))
			{
				return mapped;
			}
			if (value is Array array)
			{
				var copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++)
				{
					copy.SetValue(Remap(copy.GetValue(i), map), i);
				}
				return copy;
			}
			// Lists and nested serializable classes stay shared with the original here; Unity
			// copies them.
			return value;
		}

		/// <summary>
		/// Takes effect at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			// A component throws InvalidCastException here, whereas Unity removes just that
			// component.
			PlayerLoop.s_PendingDestroy.Add((GameObject)obj);
		}

		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject gameObject in PlayerLoop.ActiveObjects())
			{
				foreach (Component component in gameObject.m_Components)
				{
					if (type.IsInstanceOfType(component))
					{
						return component;
					}
				}
			}
			return null;
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.m_Destroyed;
			bool bNull = b is null || b.m_Destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return ReferenceEquals(this, other);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
