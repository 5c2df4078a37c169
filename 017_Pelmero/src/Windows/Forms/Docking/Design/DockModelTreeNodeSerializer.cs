using System;
using System.CodeDom;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel;
using Pelmero.Windows.Forms.Docking.Utils;

namespace Pelmero.Windows.Forms.Docking.Design
{
    /// <summary>
    /// Provides a serializer for the <see cref="DockModelTreeNode"/> object.
    /// </summary>
    internal sealed class DockModelTreeNodeSerializer : System.ComponentModel.Design.Serialization.CodeDomSerializer
    {
        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public DockModelTreeNodeSerializer()
        {}

        /// <summary>
        /// Serializes the specified object into a CodeDom object.
        /// </summary>
        /// <param name="manager">A serialization manager interface to use during serialization.</param>
        /// <param name="value">The object to serialize.</param>
        /// <returns>A CodeDom object that represents the serialized object.</returns>
        public override object Serialize(System.ComponentModel.Design.Serialization.IDesignerSerializationManager manager, object value)
        {
            DockModelTreeNode node = value as DockModelTreeNode;

            if (manager == null)
                throw new ArgumentNullException("manager");
            if(value == null)
                throw new ArgumentException(SR.GetString("invalidPropertyValue"), "value");
            
            // The generated code is a single constructor call, new DockModelTreeNode(content?, new
            // DockModelTreeNode[] {main, split}, splitType, containerSize?). The optional
            // arguments are left out when they are null, so the generated call selects between
            // overloads.
            CodeObjectCreateExpression codeObject = new CodeObjectCreateExpression();
            codeObject.CreateType=new CodeTypeReference(typeof(DockModelTreeNode));

            try
            {
                // The double cast through object converts Content to DockPanel, so it is
                // serialized as a reference to that component.
                if (node.Content != null)
                    codeObject.Parameters.Add(SerializeToExpression(manager, (DockPanel) (object) node.Content));

                CodeExpression nodeMain;
                // An absent child becomes new DockModelTreeNode(true), so the array always holds
                // exactly two entries.
                if (node != null && node.Main != null)
                    nodeMain = SerializeToExpression(manager, node.Main);
                else
                    nodeMain = new CodeObjectCreateExpression(typeof(DockModelTreeNode), new CodeExpression[] {new CodePrimitiveExpression(true)});

                CodeExpression nodeSplit;
                if (node != null && node.Split != null)
                    nodeSplit = SerializeToExpression(manager, node.Split);
                else
                    nodeSplit = new CodeObjectCreateExpression(typeof(DockModelTreeNode), new CodeExpression[] {new CodePrimitiveExpression(true)});

                CodeExpression[] inits1 = new CodeExpression[] {nodeMain,nodeSplit};
                CodeArrayCreateExpression nodes = new CodeArrayCreateExpression(typeof (DockModelTreeNode), inits1);
                codeObject.Parameters.Add(nodes);

                codeObject.Parameters.Add(SerializeToExpression(manager, node.SplitType));
                
                if (node.Container != null)
                {
                    // ContainerSize is copied from the live container just before it is written
                    // out, so the generated code records the current size.
                    node.ContainerSize = node.Container.Size;
                    codeObject.Parameters.Add(SerializeToExpression(manager, node.ContainerSize));
                }

            }
            catch (CodeDomSerializerException)
            {}
            catch (System.InvalidOperationException)
            {}
            return codeObject;
        }

        /// <summary>
        /// Distributes information that is encapsulated in the given CodeDom object to the given object.
        /// </summary>
        /// <param name="manager">A serialization manager interface to use during deserialization.</param>
        /// <param name="codeObject">The CodeDom object to deserialize.</param>
        /// <returns>The resulting deserialized object.</returns>
        public override object Deserialize(System.ComponentModel.Design.Serialization.IDesignerSerializationManager manager, object codeObject)
        {
            // Returns null: the node is rebuilt by running the generated constructor call, not
            // through this method.
            return null;
        }
    }
}
