using System;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel;

namespace Pelmero.Windows.Forms.Docking.Design
{
	/// <summary>Provides a type converter to convert Dock Model Tree Nodes to
	/// and from various other representations.</summary>
	internal sealed class DockModelTreeNodeConverter : TypeConverter
	{
		/// <summary>The <see cref="DockModelTreeNodeConverter"/> class provides
		/// a type converter for dock model tree nodes to and from various other
		/// representations.</summary>
		public DockModelTreeNodeConverter()
			: base()
		{
		}

		/// <summary>Returns a value indicating whether this converter can
		/// convert an object to the given destination type using the
		/// context.</summary>
		/// <param name="context">A type descriptor context.</param>
		/// <param name="destinationType">A destination type.</param>
		/// <returns>True if this converter can perform the conversion,
		/// otherwise false.</returns>
		public override bool CanConvertTo(
			ITypeDescriptorContext context,
			Type destinationType)
		{
			// Only InstanceDescriptor is added here; every other destination, string included, is
			// left to the base converter.
			if (destinationType == typeof(InstanceDescriptor))
			{
				return(true);
			}

			return(base.CanConvertTo(context, destinationType));
		}

		/// <summary>Converts the given value object to the specified
		/// destination type using the argument(s).</summary>
		/// <param name="context">A type descriptor context.</param>
		/// <param name="culture">The cuture values are represented in.</param>
		/// <param name="value">The value to convert.</param>
		/// <param name="destinationType">The type to convert the value to.
		/// </param>
		/// <returns>The converted value object or null.</returns>
		/// <exception cref="ArgumentNullException">The destinationType is null.
		/// </exception>
		/// <exception cref="NotSupportedException">The conversion cannot
		/// performed.</exception>
		public override object ConvertTo(
			ITypeDescriptorContext context,
			System.Globalization.CultureInfo culture,
			object value,
			Type destinationType)
		{
			DockModelTreeNode treeNode = value as DockModelTreeNode;

			// A null value or one that is not a tree node goes to the base converter.
			if ((destinationType == typeof(InstanceDescriptor)) &&
				(treeNode != null))
			{
				// The constructor is looked up by these five parameter types. The arguments below
				// must stay in the same order: Content, Main, Split, SplitType, ContainerSize.
				System.Reflection.ConstructorInfo ci =
					typeof(DockModelTreeNode).GetConstructor(new Type[] {
						typeof(DockPanel), typeof(DockModelTreeNode),
						typeof(DockModelTreeNode), typeof(DockContainerSplit),
						typeof(System.Drawing.Size) });

				// The descriptor carries the node's current values, so the designer can emit a
				// constructor call that rebuilds this node.
				return(new InstanceDescriptor(ci, new object[] {
					treeNode.Content, treeNode.Main, treeNode.Split,
					treeNode.SplitType, treeNode.ContainerSize }));
			}

			return(base.ConvertTo(context, culture, value, destinationType));
		}
	}
}
