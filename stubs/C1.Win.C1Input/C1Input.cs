// Stand-in for the ComponentOne input controls (C1.Win.C1Input), which no registry serves: the standard
// WinForms check box, text box and button with the members the program's forms set (see README, "Stand-ins").
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Input
{
    /// <summary>
    /// Visual style of an input control.
    /// </summary>
    public enum VisualStyle
    {
        Custom,
        Office2010Blue,
    }

    /// <summary>
    /// Vertical position of a text box's text.
    /// </summary>
    public enum VerticalAlignEnum
    {
        Top,
        Center,
        Bottom,
    }

    /// <summary>
    /// A check box whose value is its checked state.
    /// </summary>
    public class C1CheckBox : CheckBox, ISupportInitialize
    {
        private BorderStyle borderStyle = BorderStyle.None;

        /// <summary>Border drawn around the box.</summary>
        public BorderStyle BorderStyle
        {
            get => this.borderStyle;
            set { this.borderStyle = value; this.Invalidate(); }
        }

        /// <summary>The checked state as a bool; null or a non-true value leaves the box unchecked.</summary>
        public object Value
        {
            get => this.Checked;
            set => this.Checked = value is true;
        }

        public VisualStyle VisualStyleBaseStyle { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            if (this.borderStyle != BorderStyle.None)
            {
                ControlPaint.DrawBorder(pevent.Graphics, this.ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            }
        }
    }

    /// <summary>
    /// A text box whose value is its text.
    /// </summary>
    public class C1TextBox : TextBox, ISupportInitialize
    {
        /// <summary>The text; setting null clears it.</summary>
        public object Value
        {
            get => this.Text;
            set => this.Text = value?.ToString() ?? string.Empty;
        }

        public VerticalAlignEnum VerticalAlign { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// A push button.
    /// </summary>
    public class C1Button : Button, ISupportInitialize
    {
        public bool UseVisualStyleForeColor { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
