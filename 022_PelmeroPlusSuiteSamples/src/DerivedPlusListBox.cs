using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Pelmero.Windows.Forms;

namespace Pelmero.PlusSuite.Samples
{
	/// <summary>
	/// Summary description for DerivedPlusListBox.
	/// Note that there are <b>lots</b> of events that can be handled
	/// in DerivedPlusListBox, but for the sake of brevity, only 2 are
	/// shown here. The rest can easily be added by following their
	/// examples and overriding the approriate events.
	/// </summary>
	public class DerivedPlusListBox : Pelmero.Windows.Forms.PlusListBox
	{
		#region Overriden PlusListBox methods

		/// <summary>
		/// Returning true stops further painting of the item.
		/// </summary>
		protected override bool PrePaintListBoxItem(Graphics g,PlusListBoxItem item,int index)
		{
			if (index==3)
			{
				if (item.Selected)
				{
					g.FillRectangle(Brushes.Green,item.DisplayRectangle);
				}
				else 
				{
					g.FillRectangle(Brushes.Red,item.DisplayRectangle);
				}
				g.DrawString(item.GetText(),new Font("Verdana",10,FontStyle.Bold),Brushes.Blue,item.DisplayRectangle);

				// Return true, since no more painting should occur after this (not the default).
				return true;
			}
						
			// No return here, so item 10 falls through to the base call after its centred caption
			// is drawn.
			if (index==10)
			{
				// A copy: under Mono the shared typographic format would keep these settings for every later user.
				StringFormat sf=(StringFormat)StringFormat.GenericTypographic.Clone();
				sf.Alignment=StringAlignment.Center;
		
				if (item.Selected)
					g.DrawString("(prepaint ownerdrawn text)",new Font("Verdana",7),Brushes.Blue,item.DisplayRectangle,sf);
				else
					g.DrawString("(prepaint ownerdrawn text)",new Font("Verdana",7),Brushes.Red,item.DisplayRectangle,sf);
			}



			return base.PrePaintListBoxItem (g,item,index);
		}

		/// <summary>
		/// Runs after each item is painted, so the border line sits on top of any fill, including
		/// the green or red background drawn for item 3.
		/// </summary>
		protected override void PostPaintListBoxItem (Graphics g,PlusListBoxItem item, int index)
		{
			Rectangle rec=item.DisplayRectangle;
			// Bottom is exclusive, so shrinking the height by one puts the line on the item's last
			// pixel row instead of the first row of the next item.
			rec.Height-=1;
			// Draw border for each item.
			g.DrawLine(new Pen(Color.Black,1),new Point(rec.Left,rec.Bottom),new Point(rec.Right,rec.Bottom));
			base.PostPaintListBoxItem (g,item,index);
		}

		#endregion
	
	}
}
