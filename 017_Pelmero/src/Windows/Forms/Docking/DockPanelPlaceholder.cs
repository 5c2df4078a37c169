/*
 * A docking panel that fills its background with a pale blend of the system workspace color and
 * white, and uses the theme's placeholder brush instead whenever theming is on.
 */
using System.Drawing;

using Pelmero.Windows.Forms.Docking.Design;
using Pelmero.Windows.Forms.Docking.Utils;

namespace Pelmero.Windows.Forms.Docking{
   [System.ComponentModel.Designer(typeof(DockPanelPlaceholderDesigner)) ]   
   [System.ComponentModel.ToolboxItem(false)]
   public class DockPanelPlaceholder : DockPanel {

      public DockPanelPlaceholder(){
         BackBrush = new Pelmero.Drawing.BrushEx(Pelmero.Drawing.Colors.WeightedColor(System.Drawing.SystemColors.AppWorkspace,80, Color.White));
      }
      
      public override Pelmero.Drawing.BrushEx BackBrush {
         get {
            // While themed, the getter ignores any brush given to the setter; that brush stays
            // stored in the base and comes back once theming is off.
            if (IsThemed) {
               return Theme.PlaceholderTheme.BackBrush;
            }
            return base.BackBrush;
         }
         set {
            base.BackBrush = value;
         }
      }
   }
   
}
