/*
 * An image cell for the grid that can be blanked and that draws Icon values itself. Paint trims
 * the requested paint parts before it calls the base painter. A hidden cell keeps only its
 * background and border. A visible cell that holds an Icon drops its content foreground, so the
 * base paints no image, and the icon is then drawn on top of the cell.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenraRel
{
    public class DataGridViewDisableImageCell : DataGridViewImageCell
    {
        private bool _hide;

        /// <summary>
        /// A hidden cell paints its background and border only, no image.
        /// </summary>
        public bool Hide
        {
            get { return _hide; }
            set { _hide = value; }
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates elementState, Object value, Object formattedValue, String errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle,
            DataGridViewPaintParts paintParts)
        {
            // Mono's image cell cannot paint an Icon value, so an Icon is drawn here, centred.
            Icon icon = value as Icon;
            if (_hide)
            {
                paintParts &= DataGridViewPaintParts.Background | DataGridViewPaintParts.Border;
            }
            else if (icon != null)
            {
                paintParts &= ~DataGridViewPaintParts.ContentForeground;
            }
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText,
                cellStyle, advancedBorderStyle, paintParts);
            if (!_hide && icon != null)
            {
                // Integer division centres the icon: a 24-pixel cell and a 16-pixel icon give an
                // offset of (24-16)/2 = 4, and an icon larger than the cell starts before its
                // edge.
                graphics.DrawIcon(icon, cellBounds.X + (cellBounds.Width - icon.Width) / 2,
                    cellBounds.Y + (cellBounds.Height - icon.Height) / 2);
            }
        }
    }
}
