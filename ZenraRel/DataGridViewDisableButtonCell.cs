using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenraRel
{
    public class DataGridViewDisableButtonCell : DataGridViewButtonCell
    {
        private bool _hide;

        /// <summary>
        /// A hidden cell paints its background and border only: no button and no text.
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
            if (_hide)
            {
                // Mono's button cell paints its button as the background, so a hidden cell fills
                // its background itself.
                using (SolidBrush brush = new SolidBrush(cellStyle.BackColor))
                {
                    graphics.FillRectangle(brush, cellBounds);
                }
                paintParts &= DataGridViewPaintParts.Border;
            }
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText,
                cellStyle, advancedBorderStyle, paintParts);
        }
    }
}
