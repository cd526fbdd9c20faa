/*
 * A WinForms control that draws the low BitCount bits of a ulong as a grid of cells and lets the
 * user flip them. RecalculateLayout chooses the line count and builds the cell brushes, and it
 * runs from OnSizeChanged and from the colour, AutoLayout and BitCount setters. OnPaint and
 * OnMouseMove both derive cell geometry from that line count and the inset draw rectangle. Input
 * handlers only move mSelectedIndex, a cell position in drawing order, and OnValueChanged maps
 * that cell to a bit under BitMSBFirst, toggles it and raises ValueChanged.
 */
namespace BitmaskCtrl
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;

    /// <summary>
    /// Shows up to 64 bits of a ulong as a grid of cells. Clicking, dragging or pressing Space
    /// toggles bits. Cells wrap onto power-of-two line counts, at most BitCount, when AutoLayout
    /// is on.
    /// </summary>
    public class BitmaskCtrl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Number of cells drawn, 0 to 64; only the low mBitCount bits of mValue are shown.
        /// </summary>
        private int mBitCount = 8; // Datatype: byte default
        private StringFormat mSF;
        private Color mBitNotSetColor = Color.Transparent;
        private Color mBitSetColor = Color.Orange;
        /// <summary>
        /// True once a Shift or Control arrow run has toggled its starting cell, so later steps of
        /// the run toggle only the cell moved onto.
        /// </summary>
        private bool mMultiSelectOperationStart = false;
        private ulong mValue;
        /// <summary>
        /// Client area inset by one pixel; every cell position and size is measured inside it.
        /// </summary>
        private Rectangle mBitsDrawRect;
        /// <summary>
        /// Last pointer position handled by OnMouseMove, used to ignore move events that report the
        /// same point.
        /// </summary>
        private Point mLastMousePos;
        /// <summary>
        /// Cell position in drawing order, 0 at top left; it equals the bit number only when
        /// mBitMSBFirst is false.
        /// </summary>
        private int mSelectedIndex = 0;
        private int mBitStartValue = 0;
        private bool mBitMSBFirst = false;
        private bool mReadOnly = false;
        /// <summary>
        /// Rows of cells, set only by RecalculateLayout; 1 when AutoLayout is off.
        /// </summary>
        private int mCountLines = 1;
        private bool mAutoLayout = true;
        private bool mShowNumbering = true;

        [Category("BitmaskCtrl")]
        [Description("Occurs whenever the bitmask's value has changed")]
        public event EventHandler ValueChanged;
        [Description("Occurs whenever the bitmask's selection has changed")]
        [Category("BitmaskCtrl")]
        public event EventHandler SelectedIndexChanged;

        public BitmaskCtrl()
        {
            // Double buffering with all painting in OnPaint, plus a repaint on every resize, since
            // cell sizes depend on the client size.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // Bit labels sit on one line at the top centre of each cell.
            this.mSF = new StringFormat(StringFormatFlags.NoWrap);
            this.mSF.LineAlignment = StringAlignment.Near;
            this.mSF.Alignment = StringAlignment.Center;
            
            this.Font = new Font(this.Font.FontFamily, 6.75f, FontStyle.Regular);
            base.ForeColor = Color.DimGray;
            this.InitializeComponent();
            // Runs the size logic once so the draw rectangle, line count and brushes match the
            // initial size before the first paint.
            this.OnSizeChanged(System.EventArgs.Empty);
        }

        [DefaultValue(typeof(System.Drawing.Font), "Microsoft Sans Serif, 6.75pt")]
        public override Font Font
        {
            // Only the setter is overridden; RecalculateLayout is not called here, so the line
            // count stays until another trigger runs it.
            set
            {
                base.Font = value;
            }
        }

        [DefaultValue(typeof(Color), "DimGray")]
        public override Color ForeColor
        {
            get { return base.ForeColor; }
            set { base.ForeColor = value; }
        }

        [Category("BitmaskCtrl"), DefaultValue(typeof(Color), "Transparent")]
        public Color BitNotSetColor
        {
            get { return this.mBitNotSetColor; }
            // Brushes are built from these colours in RecalculateLayout, so changing one rebuilds
            // them.
            set { this.mBitNotSetColor = value; this.RecalculateLayout(); }
        }
        [Category("BitmaskCtrl"), DefaultValue(typeof(Color), "Orange")]
        public Color BitSetColor
        {
            get { return this.mBitSetColor; }
            set { this.mBitSetColor = value; this.RecalculateLayout(); }
        }
        [Category("BitmaskCtrl"), Description("Start bit numbering with this value"), DefaultValue(0)]
        public int BitStartValue
        {
            get { return this.mBitStartValue; }
            // Only the labels change, by adding this offset; bit positions in Value do not.
            set { this.mBitStartValue = value; Invalidate(); }
        }
        [Description("true if the multiline layout should be disabled"), Category("BitmaskCtrl"), DefaultValue(true)]
        public bool AutoLayout
        {
            get { return this.mAutoLayout; }
            // When false, RecalculateLayout always uses one line; when true it may wrap onto more.
            set { this.mAutoLayout = value; this.RecalculateLayout(); }
        }
        [Category("BitmaskCtrl"), Description("true if the most significant bit should be drawn first"), DefaultValue(false)]
        public bool BitMSBFirst
        {
            get { return this.mBitMSBFirst; }
            // Cell count and layout stay the same, only which bit each cell shows, so a repaint is
            // enough; mSelectedIndex keeps its cell, so SelectedIndex now names a different bit.
            set { this.mBitMSBFirst = value; Invalidate(); }
        }
        [Category("BitmaskCtrl"), Description("true if bitmask indizes should be displayed"), DefaultValue(true)]
        public bool ShowNumbering
        {
            get { return mShowNumbering; }
            set { mShowNumbering = value; Invalidate(); }
        }
        [Category("BitmaskCtrl"), Description("Disable user's input"), DefaultValue(false)]
        public bool ReadOnly
        {
            get { return this.mReadOnly; }
            // Ends any Shift or Control run and repaints, since the focus rectangle is drawn only
            // when not read-only.
            set { this.mReadOnly = value; this.mMultiSelectOperationStart = false; this.Invalidate(); }
        }
        [Browsable(false)]
        public int SelectedIndex
        {
            // Converts the cell position to a bit number: with 8 bits MSB first, cell 0 is bit 7
            // and cell 7 is bit 0.
            get { if (this.mBitMSBFirst == false) return this.mSelectedIndex; else return this.mBitCount - 1 - this.mSelectedIndex; }
        }
        [Category("BitmaskCtrl"), Description("The count of bits displayed (The datatype)."), DefaultValue(8)]
        public int BitCount
        {
            get { return this.mBitCount; }
            // Accepts 0 to 64 inclusive and rebuilds the layout; Value is not changed, so bits at
            // or above a smaller count stay set but are not drawn.
            set { if (value < 0 || value > 64) throw new System.NotSupportedException("BitCounts between 0 and 64 are supported only!"); this.mBitCount = value; this.RecalculateLayout(); }
        }
        [Category("BitmaskCtrl"), Description("The Bitmask's value itself."), DefaultValue(0)]
        public ulong Value
        {
            get { return this.mValue; }
            // ValueChanged is raised on every assignment, even when the value is the same.
            set { this.mValue = value; base.Invalidate(); if (this.ValueChanged != null) this.ValueChanged(this, EventArgs.Empty); }
        }

        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged(e);
            this.mBitsDrawRect = this.ClientRectangle;
            // Leaves a one-pixel border; RecalculateLayout reads this rectangle, so it must be set
            // first.
            this.mBitsDrawRect.Inflate(-1, -1);
            this.RecalculateLayout();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // In read-only mode every key goes to the base handling.
            if (!mReadOnly)
            {
                int nextIndex = this.mSelectedIndex;
                // A run of toggles needs Shift or Control held; only the exact combinations in the
                // case labels are handled, so Shift plus Control with an arrow goes to the base.
                Boolean multiselect = ((Control.ModifierKeys & Keys.Control) > 0) || ((Control.ModifierKeys & Keys.Shift) > 0);
                switch (keyData)
                {
                    // Space toggles the bit under the selected cell.
                    case Keys.Space: this.OnValueChanged(); return true;
                    case Keys.Left:
                    case Keys.Shift | Keys.Left:
                    case Keys.Control | Keys.Left:
                        // Steps left, wrapping from cell 0 to the last cell.
                        nextIndex--;
                        if (nextIndex < 0)
                            nextIndex = this.mBitCount - 1;
                        if (multiselect)
                        {
                            // On the first step of a run the cell being left is toggled too: with
                            // all bits clear and cell 2 selected, two presses of Shift+Left toggle
                            // cells 2 and 1, then 0, leaving all three set.
                            if (!this.mMultiSelectOperationStart)
                            {
                                this.OnValueChanged();
                                this.mMultiSelectOperationStart = true;
                            }
                            this.mSelectedIndex = nextIndex;
                            this.OnValueChanged();
                        }
                        else
                        {
                            this.mSelectedIndex = nextIndex;
                            this.Invalidate();
                        }
                        // Raised on each handled arrow, even when a one-bit control keeps index 0.
                        if (this.SelectedIndexChanged != null)
                            this.SelectedIndexChanged(this, EventArgs.Empty);
                        return true;
                    // Mirror of the Left case, wrapping from the last cell back to 0.
                    case Keys.Right:
                    case Keys.Shift | Keys.Right:
                    case Keys.Control | Keys.Right:
                        nextIndex++;
                        if (nextIndex >= this.mBitCount)
                            nextIndex = 0;
                        if (multiselect)
                        {
                            if (!this.mMultiSelectOperationStart)
                            {
                                this.OnValueChanged();
                                this.mMultiSelectOperationStart = true;
                            }
                            this.mSelectedIndex = nextIndex;
                            this.OnValueChanged();
                        }
                        else
                        {
                            this.mSelectedIndex = nextIndex;
                            this.Invalidate();
                        }
                        if (this.SelectedIndexChanged != null)
                            this.SelectedIndexChanged(this, EventArgs.Empty);
                        return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            // The run stays open while either modifier is still held; once both are up, the next
            // modified arrow toggles its starting cell again.
            this.mMultiSelectOperationStart =
                ((Control.ModifierKeys & Keys.Shift) > 0)
                || ((Control.ModifierKeys & Keys.Control) > 0);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (this.mReadOnly)
                return;
            // Toggles the selected cell, which OnMouseMove has already set from the pointer; any
            // button counts.
            this.OnValueChanged();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Ignores a move reported at the last handled point.
            if (this.mLastMousePos == e.Location)
                return;
            int oldIndex = this.mSelectedIndex;
            // For 16 bits on 2 lines, cellsPerLine is 8 and each cell is Width/8 wide.
            int cellsPerLine = (this.mBitCount + this.mCountLines - 1) / this.mCountLines;
            float cellWidth = (float)this.mBitsDrawRect.Width / cellsPerLine;
            float lineHeight = (float)this.mBitsDrawRect.Height / this.mCountLines;
            // Index is column + row * cellsPerLine. With 20-pixel cells, 8 per line and x = 45 in
            // row 1, the index is 2 + 8 = 10.
            int cellIndex = (int)((e.Location.X - this.mBitsDrawRect.Left) / cellWidth);
            cellIndex += ((int)((e.Location.Y - this.mBitsDrawRect.Top) / lineHeight)) * cellsPerLine;
            
            this.mSelectedIndex = cellIndex;
            // Clamps to the valid range: 10 bits on 4 lines put 3 cells on a line, so pointing at
            // column 2 of row 3 gives 11, which becomes the last bit, 9.
            if (this.mSelectedIndex < 0)
                this.mSelectedIndex = 0;
            if (this.mSelectedIndex >= this.mBitCount)
                this.mSelectedIndex = this.mBitCount - 1;
            if (oldIndex != this.mSelectedIndex)
            {
                if (this.SelectedIndexChanged != null)
                    this.SelectedIndexChanged(this, EventArgs.Empty);
                // Read-only mode still reports selection moves but never toggles; this return also
                // skips storing the pointer position.
                if (this.mReadOnly)
                    return;
                // With the left or right button held, each newly entered cell is toggled, so a
                // drag flips a run of bits; without a button only the highlight moves.
                if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right)
                    this.OnValueChanged();
                else
                    this.Invalidate();
            }
            this.mLastMousePos = e.Location;
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            if (this.mReadOnly)
                return;
            // Repaints to show or hide the focus rectangle.
            this.Invalidate();
        }
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (this.mReadOnly)
                return;
            this.Invalidate();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // Stop the base from doing it's background thing.
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Brushes exist only after a layout with a non-empty draw area, so an empty area draws
            // nothing.
            if (this.mBitsDrawRect.Height == 0 || this.mBitsDrawRect.Width == 0)
                return;
            // Clears the whole client area, border included, because OnPaintBackground does
            // nothing.
            using (Brush bkg = new SolidBrush(this.BackColor))
                e.Graphics.FillRectangle(bkg, this.ClientRectangle);
            int cellsPerLine = (this.mBitCount + this.mCountLines - 1) / this.mCountLines;
            float cellWidth = (float)this.mBitsDrawRect.Width / cellsPerLine;
            float lineHeight = (float)this.mBitsDrawRect.Height / this.mCountLines;
            SizeF cellSizeF = new SizeF(cellWidth, lineHeight);
            Point drawCellPt = this.mBitsDrawRect.Location;
            // _bit walks down from the top displayed bit when MSB first, else up from bit 0, one
            // step per cell.
            ulong _bit = this.mBitMSBFirst ? (ulong)1 << (this.mBitCount - 1) : (ulong)1;
            for (int i = 0; i < this.mBitCount; i++)
            {
                // ToSize truncates, so a cell can be a pixel narrower than the spacing; the inset
                // adds a gap between cells.
                Rectangle drawCellRect = new Rectangle(drawCellPt, cellSizeF.ToSize());
                drawCellRect.Inflate(-1, -1);
                e.Graphics.FillRectangle((((this.mValue & _bit) > 0) ? this.mBrSetBit : this.mBrNotSetBit), drawCellRect);
                if (this.mShowNumbering)
                {
                    // Labels count in bit order: with 8 bits, start value 1 and MSB first, cell 0
                    // reads 8 and cell 7 reads 1.
                    string drawNumbering = (this.mBitMSBFirst == false)
                        ? (i + this.mBitStartValue).ToString()
                        : (this.mBitCount - i + this.mBitStartValue - 1).ToString();
                    using (Brush foreBrush = new SolidBrush(this.ForeColor))
                        e.Graphics.DrawString(drawNumbering, this.Font, foreBrush, drawCellRect, this.mSF);
                }
                // The focus rectangle is drawn two pixels further in, only on the selected cell
                // while focused and editable.
                if (!this.mReadOnly && this.Focused && this.mSelectedIndex == i)
                {
                    drawCellRect.Inflate(-2, -2);
                    ControlPaint.DrawFocusRectangle(e.Graphics, drawCellRect);
                }
                // After the last cell of a row, X returns to the left edge and Y moves to the next
                // row.
                if (((i + 1) % cellsPerLine) == 0)
                {
                    drawCellPt.X = this.mBitsDrawRect.Left;
                    // (i + 1) / cellsPerLine is the next row number, so after cell 7 with 8 per
                    // line, Y moves down one line height.
                    drawCellPt.Y = this.mBitsDrawRect.Top + (int)((i + 1) * lineHeight / cellsPerLine);
                }
                else
                {
                    // X is the column times the float width each time, so rounding does not
                    // accumulate along the row.
                    drawCellPt.X = (int)(this.mBitsDrawRect.Left + ((i + 1) % cellsPerLine) * cellWidth);
                }
                if (this.mBitMSBFirst)
                    _bit = _bit >> 1;
                else
                    _bit = _bit << 1;

            }
        }

        private void OnValueChanged()
        {
            // Maps the cell to its bit: with 8 bits MSB first, cell 2 gives 0x80 >> 2 = 0x20, bit
            // 5; LSB first it gives 1 << 2, bit 2.
            ulong _bit = (this.mBitMSBFirst == false) ? ((ulong)1 << this.mSelectedIndex) : ((ulong)1 << (this.mBitCount - 1)) >> this.mSelectedIndex;
            // Toggles the bit in the field directly, then repaints and raises ValueChanged as the
            // Value setter does.
            if ((this.mValue & _bit) > 0)
                this.mValue &= ~_bit;
            else
                this.mValue |= _bit;
            base.Invalidate();
            if (this.ValueChanged != null)
                this.ValueChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// When AutoLayout is false, a single line is used. Otherwise the line count doubles, capped
        /// at BitCount, until cells as wide as the widest label fit. For a 12-pixel label, 32 bits
        /// and width 200: 384 is too wide, so 2 lines give 192. A line holds BitCount / lines
        /// cells, rounded up, so 10 bits on 4 lines take 3 a line.
        /// </summary>
        private void RecalculateLayout()
        {
            Size labelSize;
            if (this.mAutoLayout == false)
            {
                this.mCountLines = 1;
            }
            else
            {
                // Measures the text of the bit count as the label width used in the fit test
                // below.
                labelSize = TextRenderer.MeasureText(this.mBitCount.ToString(),
                    this.Font);
                labelSize.Width += 2; // Little tweak
                this.mCountLines = 1;
                // The loop stops at BitCount lines, one cell per line, even if that still does not
                // fit.
                while ((labelSize.Width * this.mBitCount / this.mCountLines) > this.mBitsDrawRect.Width &&
                    this.mCountLines < this.mBitCount)
                {
                    this.mCountLines = Math.Min(this.mCountLines << 1, this.mBitCount);
                }
            }

            // The line count is kept even with an empty draw area, but the brushes are left as
            // they are and no repaint is requested.
            if (this.mBitsDrawRect.Width == 0 || this.mBitsDrawRect.Height == 0)
                return;

            // Old brushes are freed before new ones replace them.
            if (null != this.mBrSetBit)
                this.mBrSetBit.Dispose();
            if (null != this.mBrNotSetBit)
                this.mBrNotSetBit.Dispose();

            int cellsPerLine = (this.mBitCount + this.mCountLines - 1) / this.mCountLines;
            float cellWidth = (float)this.mBitsDrawRect.Width / cellsPerLine;
            float lineHeight = (float)this.mBitsDrawRect.Height / this.mCountLines;
            SizeF cellSizeF = new SizeF(cellWidth, lineHeight);
            RectangleF cellRectF = new RectangleF(Point.Empty, cellSizeF);

            // Start and end colours are equal, so the gradient fills as a solid colour; its
            // rectangle is one cell at the origin.
            this.mBrSetBit = new LinearGradientBrush(cellRectF, this.mBitSetColor, this.mBitSetColor, LinearGradientMode.Vertical);
            this.mBrNotSetBit = new LinearGradientBrush(cellRectF, this.mBitNotSetColor, this.mBitNotSetColor, LinearGradientMode.Vertical);
            base.Invalidate();
        }

        /// <summary>
        /// The brushes and the string format are owned by the control and freed with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.mBrSetBit != null)
                this.mBrSetBit.Dispose();
            if (disposing && this.mBrNotSetBit != null)
                this.mBrNotSetBit.Dispose();
            if (disposing && this.mSF != null)
                this.mSF.Dispose();
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Owned by the control; null until RecalculateLayout first runs with a non-empty draw
        /// area.
        /// </summary>
        private LinearGradientBrush mBrSetBit;
        private LinearGradientBrush mBrNotSetBit;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Sets font-based scaling and the hand cursor; the constructor calls it after setting the
        /// font and fore colour.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BitmaskCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Name = "BitmaskCtrl";
            this.ResumeLayout(false);

        }
    }
}
