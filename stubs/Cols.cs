// Stand-in for PRITATO.Command.Collection.Cols (outside library, not available): a list of items kept in order and found by key.
namespace PRITATO.Command.Collection {
	using System.Collections.Specialized;

	public class Cols {
		private OrderedDictionary _items = new OrderedDictionary ();

		public int Count { get { return _items.Count; } }
		public object Item (int index) { return _items [index]; }
		public object Item (string key) { return _items [key]; }
		public void Add (string key, object item) { _items.Add (key, item); }
		public void Remove (string key) { _items.Remove (key); }
		public void Remove (int index) { _items.RemoveAt (index); }
		public void Clear () { _items.Clear (); }
	}
}
