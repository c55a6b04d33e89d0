// Stand-in for VisualHint.SmartPropertyGrid (commercial, not served): the owner-drawn, scrolling
// area of the grid that draws the rows and turns clicks and keys into selection, expanding,
// check box toggling and enabling.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VisualHint.SmartPropertyGrid
{
    internal class GridArea : Control
    {
        private const int GlyphWidth = 16;
        private readonly PropertyGrid _grid;
        private readonly VScrollBar _scrollBar;
        private int _firstRow;

        public GridArea(PropertyGrid grid)
        {
            _grid = grid;
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable | Utilities.DoubleBufferStyle, true);
            TabStop = true;
            _scrollBar = new VScrollBar();
            _scrollBar.Dock = DockStyle.Right;
            _scrollBar.Visible = false;
            _scrollBar.ValueChanged += (s, e) => ScrollTo(_scrollBar.Value);
            Controls.Add(_scrollBar);
        }

        public int RowHeight
        {
            get { return _grid.Font.Height + _grid.PropertyVerticalMargin + 2; }
        }

        private int RowsInView
        {
            get { return Math.Max(1, ClientSize.Height / RowHeight); }
        }

        private int ContentWidth
        {
            get { return ClientSize.Width - (_scrollBar.Visible ? _scrollBar.Width : 0); }
        }

        private int LabelColumnWidth
        {
            get { return (int)(ContentWidth * _grid.LabelColumnWidthRatio); }
        }

        public void UpdateScroll()
        {
            int count = _grid.ShownProperties().Count;
            _scrollBar.Visible = count > RowsInView;
            _scrollBar.Minimum = 0;
            _scrollBar.Maximum = Math.Max(0, count - 1);
            _scrollBar.LargeChange = RowsInView;
            ScrollTo(_firstRow);
        }

        public void ScrollTo(int firstRow)
        {
            int count = _grid.ShownProperties().Count;
            firstRow = Math.Max(0, Math.Min(firstRow, count - RowsInView));
            if (firstRow == _firstRow)
                return;
            _firstRow = firstRow;
            if (_scrollBar.Visible && _scrollBar.Value != firstRow)
                _scrollBar.Value = Math.Min(firstRow, _scrollBar.Maximum);
            _grid.RefreshInPlaceControl();
            Invalidate();
        }

        public void EnsureVisible(Property property)
        {
            int index = _grid.ShownProperties().IndexOf(property);
            if (index < 0)
                return;
            if (index < _firstRow)
                ScrollTo(index);
            else if (index >= _firstRow + RowsInView)
                ScrollTo(index - RowsInView + 1);
        }

        private Rectangle GetRowRect(int index)
        {
            return new Rectangle(0, (index - _firstRow) * RowHeight, ContentWidth, RowHeight);
        }

        public Rectangle GetValueRect(Property property)
        {
            int index = _grid.ShownProperties().IndexOf(property);
            if (index < _firstRow || index >= _firstRow + RowsInView)
                return Rectangle.Empty;
            Rectangle row = GetRowRect(index);
            return new Rectangle(LabelColumnWidth + 1, row.Y, ContentWidth - LabelColumnWidth - 1, row.Height - 1);
        }

        private Property GetPropertyAt(Point point, out Rectangle row)
        {
            int index = _firstRow + point.Y / RowHeight;
            List<Property> shown = _grid.ShownProperties();
            row = GetRowRect(index);
            return point.Y >= 0 && index < shown.Count ? shown[index] : null;
        }

        private Rectangle GetManualCheckRect(Property property, Rectangle row)
        {
            int x = (property.Level + 1) * GlyphWidth;
            return new Rectangle(x, row.Y + (row.Height - 13) / 2, 13, 13);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.FillRectangle(SystemBrushes.Window, ClientRectangle);
            CustomDrawManager drawManager = _grid.DrawManager;
            List<Property> shown = _grid.ShownProperties();
            int labelWidth = LabelColumnWidth;
            for (int index = _firstRow; index < shown.Count && index < _firstRow + RowsInView + 1; index++)
            {
                Property property = shown[index];
                var propEnum = new PropertyEnumerator(_grid, property);
                Rectangle row = GetRowRect(index);
                int indent = property.Level * GlyphWidth;
                if (property.IsCategory)
                {
                    var labelRect = new Rectangle(indent + GlyphWidth, row.Y, row.Width - indent - GlyphWidth, row.Height);
                    if (property.ParentProperty == null)
                    {
                        drawManager.DrawCategoryLabelBackground(g, row, propEnum);
                        DrawGlyph(g, property, new Rectangle(indent, row.Y, GlyphWidth, row.Height));
                        drawManager.DrawCategoryLabelText(g, row, labelRect, SystemColors.ControlText, propEnum);
                    }
                    else
                    {
                        drawManager.DrawLeftColumnBackground(g, new Rectangle(0, row.Y, indent, row.Height), propEnum);
                        drawManager.DrawSubCategoryLabelBackground(g, labelRect.X, new Rectangle(indent, row.Y, row.Width - indent, row.Height), propEnum);
                        DrawGlyph(g, property, new Rectangle(indent, row.Y, GlyphWidth, row.Height));
                        drawManager.DrawSubCategoryLabelText(g, row, labelRect, SystemColors.ControlText, propEnum);
                    }
                    if (property == _grid.Selected)
                        ControlPaint.DrawFocusRectangle(g, labelRect);
                    continue;
                }

                drawManager.DrawLeftColumnBackground(g, new Rectangle(0, row.Y, indent + GlyphWidth, row.Height), propEnum);
                var label = new Rectangle(indent + GlyphWidth, row.Y, Math.Max(0, labelWidth - indent - GlyphWidth), row.Height);
                g.FillRectangle(property == _grid.Selected ? SystemBrushes.Highlight : SystemBrushes.Window, label);
                if (property.CanBeDisabledManually)
                {
                    Rectangle check = GetManualCheckRect(property, row);
                    ControlPaint.DrawCheckBox(g, check, (property.Enabled ? ButtonState.Checked : ButtonState.Normal) | ButtonState.Flat);
                    label = new Rectangle(check.Right + 2, label.Y, Math.Max(0, label.Right - check.Right - 2), label.Height);
                }
                Color labelColor = !property.Enabled ? SystemColors.GrayText : property == _grid.Selected ? SystemColors.HighlightText : SystemColors.ControlText;
                TextRenderer.DrawText(g, property.DisplayName, _grid.Font, label, labelColor, TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);

                var valueRect = new Rectangle(labelWidth + 1, row.Y, row.Width - labelWidth - 1, row.Height - 1);
                drawManager.DrawPropertyValueBackground(g, valueRect, propEnum, PropertyValue.DrawValueIn.Value);
                if (property.Value != null)
                {
                    PropertyValue value = property.Value;
                    Color textColor = !property.Enabled ? value.DisabledForeColor : value.ReadOnly ? value.ReadOnlyForeColor : value.ForeColor;
                    value.DrawValue(g, valueRect, textColor, propEnum, null, false, PropertyValue.DrawValueIn.Value);
                }
                g.DrawLine(SystemPens.ControlLight, 0, row.Bottom - 1, row.Right, row.Bottom - 1);
                g.DrawLine(SystemPens.ControlLight, labelWidth, row.Y, labelWidth, row.Bottom);
            }
        }

        private static void DrawGlyph(Graphics g, Property property, Rectangle rect)
        {
            if (property.Children.Count == 0)
                return;
            var box = new Rectangle(rect.X + (rect.Width - 9) / 2, rect.Y + (rect.Height - 9) / 2, 9, 9);
            g.FillRectangle(SystemBrushes.Window, box);
            g.DrawRectangle(SystemPens.ControlDark, box);
            g.DrawLine(SystemPens.ControlText, box.X + 2, box.Y + 4, box.Right - 2, box.Y + 4);
            if (!property.Expanded)
                g.DrawLine(SystemPens.ControlText, box.X + 4, box.Y + 2, box.X + 4, box.Bottom - 2);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            base.OnMouseDown(e);
            _grid.RaiseMouse(0, e);
            if (e.Button != MouseButtons.Left)
                return;
            Rectangle row;
            Property property = GetPropertyAt(e.Location, out row);
            if (property == null)
                return;
            int glyphX = property.Level * GlyphWidth;
            if (property.IsCategory && e.X >= glyphX && e.X < glyphX + GlyphWidth)
            {
                _grid.ExpandProperty(new PropertyEnumerator(_grid, property), !property.Expanded);
                return;
            }
            if (property.CanBeDisabledManually && GetManualCheckRect(property, row).Contains(e.Location))
            {
                _grid.EnableProperty(new PropertyEnumerator(_grid, property), !property.Enabled);
                return;
            }
            // A click on a value gives the editor it opens the keyboard focus.
            _grid.SelectAndFocusProperty(new PropertyEnumerator(_grid, property), e.X > LabelColumnWidth);
            if (!property.IsCategory && property.Value != null && e.X > LabelColumnWidth && property.Feel != null
                && property.Feel.DontShowInPlaceCtrl(new PropertyEnumerator(_grid, property)) && property.Value.UnderlyingType == typeof(bool))
                _grid.ToggleCheckbox(property);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _grid.RaiseMouse(1, e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            _grid.RaiseMouse(2, e);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            _grid.RaiseClick();
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            Property selected = _grid.Selected;
            if (selected != null && selected.IsCategory)
                _grid.ExpandProperty(new PropertyEnumerator(_grid, selected), !selected.Expanded);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            ScrollTo(_firstRow - Math.Sign(e.Delta) * 3);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (_grid != null)
            {
                UpdateScroll();
                _grid.RefreshInPlaceControl();
            }
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                case Keys.Space:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            List<Property> shown = _grid.ShownProperties();
            int index = shown.IndexOf(_grid.Selected);
            Property selected = _grid.Selected;
            switch (e.KeyCode)
            {
                case Keys.Down:
                    if (index + 1 < shown.Count)
                        _grid.Select(shown[index + 1]);
                    e.Handled = true;
                    break;
                case Keys.Up:
                    if (index > 0)
                        _grid.Select(shown[index - 1]);
                    e.Handled = true;
                    break;
                case Keys.Left:
                case Keys.Right:
                    if (selected != null && selected.IsCategory)
                        _grid.ExpandProperty(new PropertyEnumerator(_grid, selected), e.KeyCode == Keys.Right);
                    break;
                case Keys.Space:
                    if (selected != null && selected.Value != null && selected.Value.UnderlyingType == typeof(bool))
                        _grid.ToggleCheckbox(selected);
                    break;
            }
            _grid.RaiseKeyDown(e);
        }
    }
}
