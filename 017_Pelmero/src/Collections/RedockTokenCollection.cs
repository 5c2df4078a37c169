using System;
using System.Collections;

using Pelmero.Windows.Forms.Docking;

namespace Pelmero.Collections
{
	/// <summary>
	/// The redock rules of a tool window, tried in order.
	/// </summary>
	public class RedockTokenCollection : CollectionBase
	{
		public RedockTokenCollection()
		{
		}

		public int Add(RedockToken token)
		{
			return this.List.Add(token);
		}

		public void AddRange(RedockToken[] tokens)
		{
			foreach (RedockToken token in tokens)
			{
				this.Add(token);
			}
		}

		public void Insert(int index, RedockToken token)
		{
			this.List.Insert(index, token);
		}

		public void Remove(RedockToken token)
		{
			this.List.Remove(token);
		}

		public bool Contains(RedockToken token)
		{
			return this.List.Contains(token);
		}

		public int IndexOf(RedockToken token)
		{
			return this.List.IndexOf(token);
		}

		public RedockToken this[int index]
		{
			get { return (RedockToken)this.List[index]; }
			set { this.List[index] = value; }
		}
	}
}
