using System;
using System.ComponentModel.Design;

namespace Pelmero.Windows.Forms.Design
{
	/// <summary>
	/// The collection editor the suite's collection editors derive from; they override its
	/// item hooks to refresh their owner.
	/// </summary>
	public class CollectionEditorEx : CollectionEditor
	{
		/// <summary>An editor for collections of the given type.</summary>
		public CollectionEditorEx(Type type) : base(type)
		{
		}
	}
}
