using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Pelmero.Windows.Forms.Docking.Utils
{
    /// <summary>
    /// Provides a factory for creating new Cursor instances.
    /// </summary>
    internal sealed class CursorShapes
    {
        /// <summary>
        /// Process-wide shared cursors. They start as null until something assigns them, and
        /// whoever sets them owns their lifetime.
        /// </summary>
        static System.Windows.Forms.Cursor _MoveDocument; 
        static System.Windows.Forms.Cursor _MoveDocumentNo;
        static System.Windows.Forms.Cursor _MoveObject;

		/// <summary>
		/// These three are write-only; nothing in this class reads them back.
		/// </summary>
		private static Cursor _DragCursor;
		private static Cursor _DragMove;
		private static Cursor _CopyCursor;

        /// <summary>
        /// The private constructor prevents instances, since every member is static.
        /// </summary>
        private CursorShapes() { }

        /// <summary>
        /// Returns the document drag cursors.
        /// </summary>
        public static Cursor MoveDocument
        {
            get
            {
                return _MoveDocument;
            }
            set
            {
                _MoveDocument = value;
            }
        }
        /// <summary>
        /// Returns the no document drag cursors.
        /// </summary>
        public static Cursor MoveDocumentNo
        {
            get
            {
                return _MoveDocumentNo;
            }
            set
            {
                _MoveDocumentNo = value;
            }
        }

        /// <summary>
        /// Returns the object drag cursor.
        /// </summary>
        public static Cursor MoveObject
        {
            get
            {
                return _MoveObject;
            }
            set
            {
                _MoveObject = value;
            }
        }

		/// <summary>
		/// Sets the drag cursor.
		/// </summary>
		public static Cursor DragCursor
		{
			set 
			{
				_DragCursor = value;
			}
		}

		/// <summary>
		/// Sets the drag move cursor.
		/// </summary>
		public static Cursor DragMove
		{
			set 
			{
				_DragMove = value;
			}
		}

		/// <summary>
		/// Sets the copy cursor.
		/// </summary>
		public static Cursor CopyCursor
		{
			set 
			{
				_CopyCursor = value;
			}
		}
    }
}
