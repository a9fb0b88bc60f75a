using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Lanlavik.Windows
{
	/// <summary>
	/// Copie d'une collection indexée par élément : <see cref="Contains"/> et <see cref="IndexOf"/> en temps constant.
	/// <para>Sur demande, la copie suit les changements de sa source (<see cref="INotifyCollectionChanged"/>, abonnement
	/// faible) ; sinon elle n'est modifiée que par <see cref="Add"/>, <see cref="Remove"/> et <see cref="Clear"/>.</para>
	/// </summary>
	public class FastCollection : IEnumerable
	{
		private readonly IEnumerable _source;

		private readonly List<object> _items = new List<object>();

		private readonly Dictionary<object, int> _indexes = new Dictionary<object, int>();

		private int _nullIndex = -1;

		/// <summary>
		/// Copie la source et suit ses changements.
		/// </summary>
		/// <param name="source">Collection source.</param>
		public FastCollection(IEnumerable source)
			: this(source, true)
		{
		}

		/// <summary>
		/// Copie la source.
		/// </summary>
		/// <param name="source">Collection source.</param>
		/// <param name="followSourceChanges">Indique si la copie suit les changements de la source.</param>
		public FastCollection(IEnumerable source, bool followSourceChanges)
		{
			_source = source;
			Load();

			INotifyCollectionChanged notifier = source as INotifyCollectionChanged;
			if (followSourceChanges && notifier != null)
			{
				CollectionChangedEventManager.AddHandler(notifier, Source_CollectionChanged);
			}
		}

		/// <summary>
		/// Nombre d'éléments.
		/// </summary>
		public int Count
		{
			get { return _items.Count; }
		}

		/// <summary>
		/// Élément à l'index spécifié.
		/// </summary>
		public object this[int index]
		{
			get { return _items[index]; }
		}

		/// <summary>
		/// Indique si la collection contient l'élément.
		/// </summary>
		public bool Contains(object item)
		{
			return IndexOf(item) >= 0;
		}

		/// <summary>
		/// Index de la première occurrence de l'élément, ou -1.
		/// </summary>
		public int IndexOf(object item)
		{
			if (item == null)
			{
				return _nullIndex;
			}

			int index;
			return _indexes.TryGetValue(item, out index) ? index : -1;
		}

		/// <summary>
		/// Ajoute un élément en fin de collection.
		/// </summary>
		public void Add(object item)
		{
			_items.Add(item);
			Index(item, _items.Count - 1);
		}

		/// <summary>
		/// Retire la première occurrence de l'élément.
		/// </summary>
		/// <returns>true si l'élément a été retiré.</returns>
		public bool Remove(object item)
		{
			int index = IndexOf(item);
			if (index < 0)
			{
				return false;
			}

			_items.RemoveAt(index);
			Reindex();
			return true;
		}

		/// <summary>
		/// Vide la collection.
		/// </summary>
		public void Clear()
		{
			_items.Clear();
			Reindex();
		}

		/// <summary>
		/// Énumère les éléments.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return _items.GetEnumerator();
		}

		private void Source_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			Load();
		}

		private void Load()
		{
			_items.Clear();
			if (_source != null)
			{
				foreach (object item in _source)
				{
					_items.Add(item);
				}
			}

			Reindex();
		}

		private void Reindex()
		{
			_indexes.Clear();
			_nullIndex = -1;
			for (int i = 0; i < _items.Count; i++)
			{
				Index(_items[i], i);
			}
		}

		private void Index(object item, int index)
		{
			if (item == null)
			{
				if (_nullIndex < 0)
				{
					_nullIndex = index;
				}
			}
			else if (!_indexes.ContainsKey(item))
			{
				_indexes.Add(item, index);
			}
		}
	}
}
