/*
 * Shows the value of one property of one object as a read-only, fixed-size IList of none or one
 * item, for grid binding. Each member reads the property again through reflection, so the list
 * follows later changes of the property, and a null instance or a null property value reads as an
 * empty list. Every write throws NotSupportedException.
 */
using System;
using System.Collections;
using System.Reflection;

namespace SOLRALOR.Q7.Base
{
	/// <summary>
	/// Shows a single data object held by a property as a read-only list of none or one item (for grid binding)
	/// </summary>
	public class SinglePropertyToIListWrapper
		: IList
	{
		private PropertyInfo propertyInfo;
		private object instance;

		public SinglePropertyToIListWrapper(PropertyInfo propertyInfo, object instance)
		{
			this.propertyInfo = propertyInfo;
			this.instance = instance;
		}

		private object Element
		{
			// Reads the property anew on each call, and a null instance gives null instead of
			// calling the getter.
			get { return instance == null ? null : propertyInfo.GetValue(instance, null); }
		}

		public int Count
		{
			get { return Element == null ? 0 : 1; }
		}

		public object this[int index]
		{
			get
			{
				// Only index 0 is valid, and only while the property holds a non-null value.
				if (index != 0 || Count == 0)
					throw new ArgumentOutOfRangeException("index");
				return Element;
			}
			set { throw new NotSupportedException(); }
		}

		public int IndexOf(object value)
		{
			// Uses object.Equals, but a null value is never found, because Count is 0 then.
			return Count > 0 && Equals(Element, value) ? 0 : -1;
		}

		public bool Contains(object value)
		{
			return IndexOf(value) == 0;
		}

		public void CopyTo(Array array, int index)
		{
			if (Count > 0)
				array.SetValue(Element, index);
		}

		public IEnumerator GetEnumerator()
		{
			return (Count > 0 ? new object[] { Element } : new object[0]).GetEnumerator();
		}

		public bool IsReadOnly
		{
			get { return true; }
		}

		public bool IsFixedSize
		{
			get { return true; }
		}

		public bool IsSynchronized
		{
			get { return false; }
		}

		public object SyncRoot
		{
			get { return this; }
		}

		public int Add(object value)
		{
			throw new NotSupportedException();
		}

		public void Clear()
		{
			throw new NotSupportedException();
		}

		public void Insert(int index, object value)
		{
			throw new NotSupportedException();
		}

		public void Remove(object value)
		{
			throw new NotSupportedException();
		}

		public void RemoveAt(int index)
		{
			throw new NotSupportedException();
		}
	}
}
