/*
 * Small generic helpers. They add items in bulk, shuffle a list in place, pick or remove random
 * items with Unity's random generator, join an array into one string, destroy components' objects
 * by index and negate a bool.
 */
using System.Collections.Generic;
using UnityEngine;

namespace IFSCL
{
	/// <summary>
	/// Extension methods on lists, arrays and flags.
	/// </summary>
	public static class CollectionExtensions
	{
		public static void AddMany<T>(this List<T> _list, params T[] _items)
		{
			_list.AddRange(_items);
		}

		public static void AddMany<T>(this List<T> _list, IEnumerable<T> _items)
		{
			_list.AddRange(_items);
		}

		public static void Shuffle<T>(this IList<T> _list)
		{
			// Walks from the last index down to 1 and swaps each item with a random one at or
			// before it. The int Range excludes its max, so i + 1 lets an item stay in place.
			for (int i = _list.Count - 1; i > 0; i--)
			{
				int j = UnityEngine.Random.Range(0, i + 1);
				(_list[i], _list[j]) = (_list[j], _list[i]);
			}
		}

		public static T RemoveRandom<T>(this List<T> _list)
		{
			// An empty list throws here: Range(0, 0) gives 0, and index 0 is out of range for
			// RemoveAt's read.
			int i = UnityEngine.Random.Range(0, _list.Count);
			T item = _list[i];
			_list.RemoveAt(i);
			return item;
		}

		public static T RandomItem<T>(this IList<T> _list)
		{
			return _list[UnityEngine.Random.Range(0, _list.Count)];
		}

		public static string ArrayToString<T>(this T[] _array)
		{
			return string.Concat(_array);
		}

		public static void Destroy<T>(this List<T> _list, int[] _indexes) where T : Component
		{
			foreach (int i in _indexes)
			{
				Object.Destroy(_list[i].gameObject);
			}
		}

		public static bool Not(this bool _b)
		{
			return !_b;
		}
	}
}
