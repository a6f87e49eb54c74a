/*
 * Finds the elements of an intermediate model tree that match a path of type names. Find tests the
 * given item with Visit and, unless it matches or has no children, passes its object properties or
 * list items to Walk. Walk lazily yields matches from a WalkStack of enumerator frames. Each frame
 * keeps the path index reached when it was pushed, so a matching type name advances the index only
 * for that object's descendants.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using PrideZa.IntermediateModel.IRModel;

namespace PrideZa.IntermediateModel.Extensions
{
	internal static class ElementSearch
	{
		/// <summary>
		/// Returns a one-element list on a direct match and an empty array for a leaf. Otherwise it
		/// returns Walk's lazy sequence, which searches nothing until it is enumerated.
		/// </summary>
		public static IEnumerable<ISIntermediate> Find(ISIntermediate item, string[] path, int index)
		{
			Dictionary<string, ISIntermediate>.ValueCollection properties;
			ICollection<ISIntermediate> items;
			ISIntermediate match = Visit(item, path, ref index, out properties, out items);

			if (match != null)
				return new List<ISIntermediate> { match };

			if (properties == null && items == null)
				// Not an SList/SObject or its children are not searchable; nothing to descend into
				return Array.Empty<ISIntermediate>();

			return Walk(properties, items, path, index);
		}

		private static ISIntermediate Visit(ISIntermediate item, string[] path, ref int index, out Dictionary<string, ISIntermediate>.ValueCollection properties, out ICollection<ISIntermediate> items)
		{
			properties = null;
			items = null;

			switch (item)
			{
				case SObject obj:
					// A non-matching object is still searched, at the same index. E.g. path
					// {"Beam","Length"} at index 0: an object typed "beam" moves index to 1, and
					// its properties are then searched for "Length".
					if (string.Equals(obj.TypeName, path[index], StringComparison.OrdinalIgnoreCase))
					{
						if (index + 1 == path.Length)
							return obj;
						++index;
					}

					properties = obj.Properties.Values;
					return null;

				case SList list:
					if (list.Items != null && list.Items.Count > 0)
						items = list.Items;
					return null;

				case SAttribute att:
					// Unlike type names, local names compare case-sensitively and match at any
					// path index, not only the last.
					return att.LocalName == path[index] ? att : null;

				default:
					return null;
			}
		}

		private static IEnumerable<ISIntermediate> Walk(Dictionary<string, ISIntermediate>.ValueCollection rootProperties, ICollection<ISIntermediate> rootItems, string[] path, int index)
		{
			// Explicit frame stack instead of a recursive iterator.
			using (var stack = new WalkStack())
			{
				stack.Push(rootProperties, rootItems, index);

				while (stack.TryNext(out var child, out var level))
				{
					// Copied so that an index advanced by one child does not leak into its
					// siblings.
					int childIndex = level;
					var match = Visit(child, path, ref childIndex, out var childProperties, out var childItems);

					// Matches are not descended into, and pushing the child frame on top makes the
					// walk depth-first.
					if (match != null)
						yield return match;
					else if (childProperties != null || childItems != null)
						stack.Push(childProperties, childItems, childIndex);
				}
			}
		}

		/// <summary>
		/// Parallel arrays indexed by depth hold each frame's kind, path index and enumerator.
		/// </summary>
		private sealed class WalkStack : IDisposable
		{
			private const byte PropertiesKind = 0;
			private const byte ListKind = 1;
			private const byte OtherKind = 2;

			private byte[] _kinds = new byte[8];
			private int[] _levels = new int[8];
			private Dictionary<string, ISIntermediate>.ValueCollection.Enumerator[] _properties = new Dictionary<string, ISIntermediate>.ValueCollection.Enumerator[8];
			private List<ISIntermediate>.Enumerator[] _lists = new List<ISIntermediate>.Enumerator[8];
			private IEnumerator<ISIntermediate>[] _others = new IEnumerator<ISIntermediate>[8];
			private int _depth;

			/// <summary>
			/// Callers always pass at least one non-null collection, and properties win if both are
			/// given. Only the interface enumerator used for non-List collections needs disposing,
			/// which Pop does.
			/// </summary>
			public void Push(Dictionary<string, ISIntermediate>.ValueCollection properties, ICollection<ISIntermediate> items, int level)
			{
				if (properties != null)
				{
					int frame = Reserve(PropertiesKind, level);
					_properties[frame] = properties.GetEnumerator();
				}
				else if (items is List<ISIntermediate> list)
				{
					int frame = Reserve(ListKind, level);
					_lists[frame] = list.GetEnumerator();
				}
				else
				{
					int frame = Reserve(OtherKind, level);
					_others[frame] = items.GetEnumerator();
				}
			}

			/// <summary>
			/// Pops exhausted frames until the top one yields a child, which is returned with that
			/// frame's path index.
			/// </summary>
			public bool TryNext(out ISIntermediate child, out int level)
			{
				while (_depth > 0)
				{
					int frame = _depth - 1;

					if (MoveNext(frame, out child))
					{
						level = _levels[frame];
						return true;
					}

					Pop();
				}

				child = null;
				level = 0;
				return false;
			}

			/// <summary>
			/// Runs when the walking iterator ends or is disposed early, closing any frames still
			/// open.
			/// </summary>
			public void Dispose()
			{
				while (_depth > 0)
					Pop();
			}

			private bool MoveNext(int frame, out ISIntermediate child)
			{
				switch (_kinds[frame])
				{
					case PropertiesKind:
						if (_properties[frame].MoveNext())
						{
							child = _properties[frame].Current;
							return true;
						}
						break;

					case ListKind:
						if (_lists[frame].MoveNext())
						{
							child = _lists[frame].Current;
							return true;
						}
						break;

					default:
						if (_others[frame].MoveNext())
						{
							child = _others[frame].Current;
							return true;
						}
						break;
				}

				child = null;
				return false;
			}

			private int Reserve(byte kind, int level)
			{
				if (_depth == _kinds.Length)
				{
					// E.g. a ninth frame grows all five parallel arrays from 8 to 16 slots,
					// keeping them the same length.
					int capacity = _kinds.Length * 2;
					Array.Resize(ref _kinds, capacity);
					Array.Resize(ref _levels, capacity);
					Array.Resize(ref _properties, capacity);
					Array.Resize(ref _lists, capacity);
					Array.Resize(ref _others, capacity);
				}

				// Each frame has its own slot, so siblings never alias one another's enumerator
				_kinds[_depth] = kind;
				_levels[_depth] = level;

				return _depth++;
			}

			private void Pop()
			{
				int frame = --_depth;

				// Drop the enumerator so the frame does not pin the collection it walks
				_properties[frame] = default;
				_lists[frame] = default;

				if (_others[frame] != null)
				{
					_others[frame].Dispose();
					_others[frame] = null;
				}
			}
		}
	}
}
