/*
 * Keeps ordered lists of tasks or timeline-row items, setting each item's parent link when it
 * enters a list, and supplies two orderings for timeline items. Each parented collection wraps a
 * List<T>. Add, AddRange, Insert and the indexer setter set ParentTask or ParentRow to the owner
 * given at construction. Most mutations then raise CollectionChanged. TimeMarkerComparer puts
 * non-milestones ahead of milestones, then orders by descending weight, height percentage or area.
 * DateDurationComparer orders by start date and then duration, and TLRowParentedCollection.Sort
 * can apply such a comparer in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace NewGantt
{
	/// <summary>
	/// The collection that can contain items that need to be 
	/// children of the input task 
	/// </summary>
	public class TaskParentedCollection<T> : ICollection<T>, IList<T> where T : ITaskParented
	{
		public TaskParentedCollection(Task parent)
		{
			Parent = parent;
		}

		/// <summary>
		/// Subclasses can change this list directly, which skips both the parent assignment and the
		/// change notification.
		/// </summary>
		protected List<T> list = new List<T>();

		/// <summary>
		/// This is a public delegate field, not an event. It is invoked with this collection as
		/// sender after Add, AddRange, both Inserts, RemoveAt, a successful Remove, Swap and a real
		/// Move. Clear and the indexer setter do not invoke it.
		/// </summary>
		public EventHandler<EventArgs> CollectionChanged;

		protected Task Parent { get; set; }

		protected void OnCollectionChanged()
		{
			if (CollectionChanged != null)
			{
				CollectionChanged(this, new EventArgs());
			}
		}

		public int Count { get { return list.Count; } }

		public void Clear()
		{
			list.Clear();
		}

		public T this[int idx]
		{
			get
			{
				return list[idx];
			}
			// The new item gets its parent after it is stored. The item it replaces keeps whatever
			// ParentTask it had.
			set
			{
				list[idx] = value;
				value.ParentTask = Parent;
			}
		}

		public void Add(T item)
		{
			// The parent is assigned before the item is added, so listeners see it already
			// parented.
			item.ParentTask = Parent;
			list.Add(item);
			OnCollectionChanged();
		}

		public void AddRange(IEnumerable<T> items)
		{
			items.ForEach(item => item.ParentTask = Parent);
			list.AddRange(items);
			OnCollectionChanged();
		}

		public void Insert(int index, T item)
		{
			item.ParentTask = Parent;
			list.Insert(index, item);
			OnCollectionChanged();
		}

		public void Insert(int index, IEnumerable<T> items)
		{
			items.ForEach(item =>
			{
				item.ParentTask = Parent;
				// The captured index is advanced after each insert, so the sequence keeps its
				// order. Inserting [a, b] at 2 puts a at 2 and b at 3.
				list.Insert(index++, item);
			});
			OnCollectionChanged();
		}

		public void RemoveAt(int index)
		{
			list.RemoveAt(index);
			OnCollectionChanged();
		}

		public bool Remove(T item)
		{
			// The membership test ensures the handler runs only when an item was actually removed.
			// List.Remove drops just the first equal occurrence.
			if (!list.Contains(item)) return false;
			list.Remove(item);
			OnCollectionChanged();
			return true;
		}

		public void Swap(int index1, int index2)
		{
			T temp = list[index1];
			list[index1] = list[index2];
			list[index2] = temp;
			OnCollectionChanged();
		}

		public void Move(T item, int toIndex)
		{
			int curIndex = list.IndexOf(item);
			if (curIndex < 0) throw new ArgumentException("T must be in collection to move");
			if (curIndex == toIndex) return;
			// Moving backward removes first so toIndex still points at the intended slot. For
			// [A,B,C,D], moving D to 1 gives [A,D,B,C]. Moving forward inserts first, and the
			// later removal shifts the item down by one. Moving A to 2 gives [B,A,C,D], leaving A
			// just before the item that was at toIndex.
			if (curIndex > toIndex)
			{
				list.RemoveAt(curIndex);
				list.Insert(toIndex, item);
			}
			else
			{
				list.Insert(toIndex, item);
				list.RemoveAt(curIndex);
			}
			OnCollectionChanged();
		}

		public int IndexOf(T item)
		{
			return list.IndexOf(item);
		}

		public void Swap(T item1, T item2)
		{
			// An item that is absent gives index -1, and the list indexer then throws
			// ArgumentOutOfRangeException.
			Swap(list.IndexOf(item1), list.IndexOf(item2));
		}

		#region IEnumerable

		public IEnumerator<T> GetEnumerator()
		{
			return list.GetEnumerator();
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return list.GetEnumerator();
		}

		#endregion IEnumerable

		#region IList

		public bool Contains(T item)
		{
			return list.Contains(item);
		}

		public void CopyTo(T[] array, int arrayIndex)
		{
			// Copies one element at a time with no size check up front. An array that is too short
			// throws IndexOutOfRangeException after a partial copy.
			for (int i = 0; i < list.Count; i++)
			{
				array[arrayIndex + i] = list[i];
			}
		}

		public bool IsReadOnly { get { return false; } }

		#endregion IList
	}

	public class TimeMarkerComparer : IComparer<ITimelineRowItem>
	{
		public int Compare(ITimelineRowItem item1, ITimelineRowItem item2)
		{
			#region Weight

			// Any non-milestone sorts before any milestone. Between two milestones the heavier one
			// comes first.
			if (item1 is Milestone)
			{
				if (item2 is Milestone)
				{
					// The comparison is made from item2's side, which gives a descending order.
					// With weights 3 for item1 and 5 for item2, 5.CompareTo(3) is 1, so item2
					// sorts first.
					float weightDif = (item2 as Milestone).Marker.Weight;
					return weightDif.CompareTo((item1 as Milestone).Marker.Weight);
				}
				else
				{
					return 1;
				}
			}
			else
			{
				if (item2 is Milestone)
				{
					return -1;
				}
			}

			#endregion Weight

			Timeline timeline1 = item1 as Timeline;
			Timeline timeline2 = item2 as Timeline;
			int diff = 0;
			if (timeline1 != null && timeline2 != null)
			{
				// Height percentage decides only when both timelines are drawn as Bar or Process.
				// Otherwise diff stays 0 and area decides.
				if ((timeline1.Style == TimelineStyle.Bar || timeline1.Style == TimelineStyle.Process)
					&& (timeline2.Style == TimelineStyle.Bar || timeline2.Style == TimelineStyle.Process))
				{
					float heightDif = timeline2.HeightPcnt;
					diff = heightDif.CompareTo(timeline1.HeightPcnt);
				}
			}
			if (diff != 0) return diff;

			// As a fallback, the larger Rect area comes first, again by comparing from item2's
			// side.
			return (item2.Rect.Height * item2.Rect.Width).CompareTo(item1.Rect.Height * item1.Rect.Width);
		}
	}

	/// <summary>
	/// Компаратор элементов таймлайна, сортирующий их по дате начала и длительности
	/// </summary>
	public class DateDurationComparer : IComparer<ITimeLinesAreaItem>
	{
		public int Compare(ITimeLinesAreaItem item1, ITimeLinesAreaItem item2)
		{
			// Orders by ascending start date. Equal start dates fall back to ascending duration,
			// and a 0 result means both match.
			var diff = item1.StartDate.CompareTo(item2.StartDate);
			if (diff == 0)
				diff = item1.Duration.CompareTo(item2.Duration);

			return diff;
		}
	}

	/// <summary>
	/// The collection that can contain items that need to be 
	/// children of the input timeline row 
	/// </summary>
	public class TLRowParentedCollection<T> : ICollection<T>, IList<T> where T : ITLRowParented
	{
		public TLRowParentedCollection(TimelineRow parent)
		{
			Parent = parent;
		}

		protected List<T> list = new List<T>();

		public EventHandler<EventArgs> CollectionChanged;

		protected TimelineRow Parent { get; set; }

		protected void OnCollectionChanged()
		{
			if (CollectionChanged != null)
			{
				CollectionChanged(this, new EventArgs());
			}
		}

		public int Count { get { return list.Count; } }

		public void Clear()
		{
			list.Clear();
		}

		public T this[int idx]
		{
			get
			{
				return list[idx];
			}
			set
			{
				list[idx] = value;
				// The replaced item keeps its old ParentRow.
				value.ParentRow = Parent;
			}
		}

		public void Add(T item)
		{
			item.ParentRow = Parent;
			list.Add(item);
			OnCollectionChanged();
		}

		public void AddRange(IEnumerable<T> items)
		{
			items.ForEach(item => item.ParentRow = Parent);
			list.AddRange(items);
			OnCollectionChanged();
		}

		public void Insert(int index, T item)
		{
			item.ParentRow = Parent;
			list.Insert(index, item);
			OnCollectionChanged();
		}

		public void Insert(int index, IEnumerable<T> items)
		{
			items.ForEach(item =>
			{
				item.ParentRow = Parent;
				list.Insert(index++, item);
			});
			OnCollectionChanged();
		}

		public void RemoveAt(int index)
		{
			list.RemoveAt(index);
			OnCollectionChanged();
		}

		public bool Remove(T item)
		{
			if (!list.Contains(item)) return false;
			list.Remove(item);
			OnCollectionChanged();
			return true;
		}

		public void Swap(int index1, int index2)
		{
			T temp = list[index1];
			list[index1] = list[index2];
			list[index2] = temp;
			OnCollectionChanged();
		}

		public int IndexOf(T item)
		{
			return list.IndexOf(item);
		}

		public void Swap(T item1, T item2)
		{
			Swap(list.IndexOf(item1), list.IndexOf(item2));
		}

		#region IEnumerable

		public IEnumerator<T> GetEnumerator()
		{
			return list.GetEnumerator();
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return list.GetEnumerator();
		}

		#endregion IEnumerable

		/// <summary>
		/// Uses List.Sort, which is not stable, so items the comparer ranks equal may swap places.
		/// Neither CollectionChanged nor any parent link is touched.
		/// </summary>
		public void Sort(IComparer<T> comparer)
		{
			list.Sort(comparer);
		}

		#region IList

		public bool Contains(T item)
		{
			return list.Contains(item);
		}

		public void CopyTo(T[] array, int arrayIndex)
		{
			for (int i = 0; i < list.Count; i++)
			{
				array[arrayIndex + i] = list[i];
			}
		}

		public bool IsReadOnly { get { return false; } }

		#endregion IList
	}
}
