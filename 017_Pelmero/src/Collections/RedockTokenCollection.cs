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

		public RedockToken this[int index]
		{
			get { return (RedockToken)this.List[index]; }
		}
	}
}
