using System.Collections.Generic;

namespace SOLRALOR.Q7.Base
{
	/// <summary>
	/// The untyped view of <see cref="DualList{TKey,TValue}"/>
	/// </summary>
	public abstract class DualListBase
	{
		public abstract int Count { get; }

		public abstract void AddObjects(object key, object value);
	}

	/// <summary>
	/// An ordered list of key/value pairs, addressable by index from both sides
	/// </summary>
	public class DualList<TKey, TValue>
		: DualListBase
	{
		public DualList()
		{
			Keys = new List<TKey>();
			Values = new List<TValue>();
		}

		public List<TKey> Keys { get; private set; }
		public List<TValue> Values { get; private set; }

		public override int Count
		{
			get { return Keys.Count; }
		}

		public void Add(TKey key, TValue value)
		{
			Keys.Add(key);
			Values.Add(value);
		}

		public override void AddObjects(object key, object value)
		{
			Add((TKey)key, (TValue)value);
		}

		public void Clear()
		{
			Keys.Clear();
			Values.Clear();
		}

		/// <summary>
		/// The value of the first pair with this key, or the default value if there is none
		/// </summary>
		public TValue GetValueByKey(TKey key)
		{
			int i = Keys.IndexOf(key);
			return i < 0 ? default(TValue) : Values[i];
		}
	}
}
