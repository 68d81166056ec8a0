/*
 * Draws a custom progress bar. In the non-marquee styles it fills a share of the width with
 * BarColor and centres a percentage label, drawing the label black over the empty part and white
 * over the filled part. In Marquee style a timer steps a counter that slides a fixed-width block
 * across the control. Every frame is composed in an off-screen BufferedGraphics, which is
 * reallocated on resize, and then copied to the paint surface. Property setters store the new
 * value and call Invalidate so that the next paint shows it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CompareTool.Components
{
    public class ExProgressbar : UserControl
    {
        private Color _barColor = Color.Blue;
        private Color _backgroundColor = Color.Gray;
        /// <summary>
        /// Width in pixels of the sliding marquee block.
        /// </summary>
        private readonly int MarqueeWidth = 100;
        /// <summary>
        /// Step counter from 0 to 99, advanced once per timer tick; it is not a pixel position.
        /// </summary>
        private int MarqueePos = 0;
        private Color _marqueeColor = Color.Red;
        /// <summary>
        /// Divisor for both the label percentage and the bar width.
        /// </summary>
        private int _maxValue = 100;

        private System.ComponentModel.IContainer components;
        private C1.Win.C1Themes.C1ThemeController c1ThemeController1;
        private System.Windows.Forms.Timer AnimationTimer;

        /// <summary>
        /// Shared buffer manager, used again in OnResize to allocate a buffer for the new size.
        /// </summary>
        private BufferedGraphicsContext Context { get; set; }
        /// <summary>
        /// Off-screen surface sized to ClientRectangle, which OnPaint draws into before rendering.
        /// </summary>
        private BufferedGraphics Buffer { get; set; }
        /// <summary>
        /// Multicast delegate that holds every ValueChanged subscriber.
        /// </summary>
        private EventHandler InnerOnValueChanged { get; set; }

        [System.ComponentModel.Category("ExProgress")]
        [System.ComponentModel.Description("プログレスバーのマーキー色")]
        public Color MarqueeColor
        {
            get
            {
                return this._marqueeColor;
            }
            set
            {
                this._marqueeColor = value;
                Invalidate();
            }
        }
        /// <summary>
        /// The designer calls ShouldSerialize&lt;Property&gt; methods and writes the property only
        /// when this returns true, here when it differs from the Red default.
        /// </summary>
        public bool ShouldSerializeMarqueeColor()
        {
            return ((this._marqueeColor != Color.Red));
        }

        [System.ComponentModel.Category("ExProgress")]
        [System.ComponentModel.Description("プログレスバーのバーの色")]
        public Color BarColor
        {
            get
            {
                return this._barColor;
            }
            set
            {
                this._barColor = value;
                Invalidate();
            }
        }
        public bool ShouldSerializeBarColor()
        {
            return ((this._barColor != Color.Blue));
        }

        [System.ComponentModel.Category("ExProgress")]
        [System.ComponentModel.Description("プログレスバーの背景色")]
        public Color BackgroundColor
        {
            get
            {
                return this._backgroundColor;
            }
            set
            {
                this._backgroundColor = value;
                // BackColor is also set because OnPaint clears with BackColor, not with this
                // field.
                BackColor = value;
                Invalidate();
            }
        }
        public bool ShouldSerializeBackgroundColor()
        {
            return ((this._backgroundColor != Color.Gray));
        }

        [System.ComponentModel.Category("ExProgress")]
        [System.ComponentModel.Description("最大値")]
        public int MaxValue
        {
            get { return _maxValue; }
            set
            {
                this._maxValue = value;
                Invalidate();
            }
        }

        private int _value = 0;
        [System.ComponentModel.Category("ExProgress")]
        [System.ComponentModel.Description("カレント値")]
        public int Value
        {
            get { return _value; }
            set
            {
                // Assigning the current value again raises no event and causes no repaint.
                if (value != _value)
                {
                    _value = value;
                    OnValueChanged(EventArgs.Empty);
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// Always true, so the designer writes Value even when it is 0.
        /// </summary>
        public bool ShouldSerializeValue()
        {
            return true;
        }

        [Description("Raised when the Value displayed changes")]
        public event System.EventHandler ValueChanged
        {
            add
            {
                // Combine adds the handler to the delegate chain, and Remove drops its last
                // matching occurrence.
                InnerOnValueChanged = (System.EventHandler)System.Delegate.Combine(InnerOnValueChanged, value);
            }
            remove
            {
                InnerOnValueChanged = (System.EventHandler)System.Delegate.Remove(InnerOnValueChanged, value);
            }
        }

        private ProgressBarStyle _style = ProgressBarStyle.Continuous;
        [System.ComponentModel.Category("ExProgress")]
        [System.ComponentModel.Description("バーのスタイル")]
        public ProgressBarStyle Style
        {
            get
            {
                return _style;
            }
            set
            {
                // Repaints only on a real change of style.
                if (this._style != value)
                {
                    this._style = value;
                    Invalidate();
                }
            }
        }
        public bool ShouldSerializeProgressBarStyle()
        {
            return true;
        }

        private string ProgressText
        {
            get
            {
                if (this.Style == ProgressBarStyle.Marquee)
                {
                    return "";
                }
                else
                {
                    // The cast truncates; for example Value 37 and MaxValue 200 give 0.185 * 100 =
                    // 18.5, which becomes "18 %".
                    return string.Format("{0} %", (int)(((double)Value / MaxValue) * 100));
                }
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            return;
        }

        protected virtual void OnValueChanged(EventArgs e)
        {
            // With no subscribers the delegate is null and nothing is called.
            InnerOnValueChanged?.Invoke(this, e);
        }

        public ExProgressbar()
        {
            InitializeComponent();
            // UserPaint with AllPaintingInWmPaint skips the separate background erase, so OnPaint
            // alone produces each frame.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            Context = BufferedGraphicsManager.Current;
            // OnResize can already run inside InitializeComponent while Context is still null, so
            // this is the first real buffer.
            Buffer = Context.Allocate(CreateGraphics(), ClientRectangle);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Drawing goes to the buffer and not to e.Graphics, so the finished frame reaches the
            // screen in one Render call.
            Graphics graphics = Buffer.Graphics;

            // A disabled control shows only a flat ControlDark fill, with no bar or text.
            if (Enabled == false)
            {
                graphics.Clear(SystemColors.ControlDark);
                Buffer.Render(e.Graphics);
                return;
            }

            // The buffer keeps the last frame, so it must be cleared each time.
            graphics.Clear(BackColor);

            var rect = ClientRectangle;

            if (this.Style != ProgressBarStyle.Marquee)
            {
                // For example Value 30, MaxValue 100 and width 713 give 213.9, truncated to 213
                // pixels.
                int width = (int)((double)Value / MaxValue * rect.Width);
                using (var barBrush = new SolidBrush(BarColor))
                {
                    string displayText = this.ProgressText;
                    // The text is measured on the paint surface but drawn on the buffer.
                    SizeF textSize = e.Graphics.MeasureString(displayText, this.Font);
                    PointF textPos = new PointF((rect.Width - textSize.Width) / 2, (rect.Height - textSize.Height) / 2);

                    // Nothing is filled at zero or negative width.
                    if (width > 0)
                    {
                        graphics.FillRectangle(barBrush, new Rectangle(0, 0, width, rect.Height));
                    }

                    RectangleF textRect = new RectangleF(textPos, textSize);
                    RectangleF fillRect = new RectangleF(0, 0, width, rect.Height);
                    // The part of the label that lies over the filled bar; it is empty when the
                    // bar does not reach the text.
                    RectangleF intersectRect = RectangleF.Intersect(textRect, fillRect);

                    using (var TextBrush = new SolidBrush(Color.Black))
                    {
                        using Region region = new Region(textRect);
                        // Black is drawn only where the label lies over the unfilled background.
                        region.Exclude(intersectRect);
                        graphics.SetClip(region, System.Drawing.Drawing2D.CombineMode.Replace);
                        graphics.DrawString(displayText, this.Font, TextBrush, textPos);
                        // The clip is reset so that the next pass and later drawing are not
                        // restricted.
                        graphics.ResetClip();
                    }
                    using (var TextBrush = new SolidBrush(Color.White))
                    {
                        using Region region = new Region(intersectRect);
                        // White is drawn only over the filled bar, so a label that crosses the bar
                        // edge is split between the two colours.
                        graphics.SetClip(region, System.Drawing.Drawing2D.CombineMode.Replace);
                        graphics.DrawString(displayText, this.Font, TextBrush, textPos);
                        graphics.ResetClip();
                    }
                }
            }
            else
            {
                // Marqueeスタイルの場合
                using (Brush brush = new SolidBrush(MarqueeColor))
                {
                    // The multiply runs before the integer divide; with width 713, step 0 gives
                    // -100 (block fully off the left edge), step 50 gives 406 - 100 = 306, and
                    // step 99 gives 804 - 100 = 704.
                    int marqueeX = (MarqueePos * (rect.Width + MarqueeWidth) / 100) - MarqueeWidth;
                    graphics.FillRectangle(brush, marqueeX, 0, MarqueeWidth, Height);
                }
            }

            // Copies the composed frame onto the screen.
            Buffer.Render(e.Graphics);
        }

        private void AnimationTimer_Tick(object sender, EventArgs e)
        {
            if (this.Style == ProgressBarStyle.Marquee)
            {
                // The counter wraps from 99 to 0; at the WinForms Timer's default 100 ms interval
                // one sweep takes about 10 seconds.
                MarqueePos = (MarqueePos + 1) % 100;
                Invalidate();
            }
        }

        protected override void OnResize(EventArgs e)
        {
            // The old buffer is released before one is allocated for the new client size; both
            // calls are null-conditional because this runs during InitializeComponent before
            // Context is assigned.
            Buffer?.Dispose();
            using (Graphics graphics = CreateGraphics())
            {
                Buffer = Context?.Allocate(graphics, ClientRectangle);
            }
            base.OnResize(e);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Releases the off-screen buffer together with the window handle.
            Buffer?.Dispose();
            base.OnHandleDestroyed(e);
        }

        protected override void Dispose(bool disposing)
        {
            // The animation timer was created with this container, so disposing the container also
            // stops and frees it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The timer is enabled here and ticks in every style, but only Marquee uses the ticks.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.c1ThemeController1 = new C1.Win.C1Themes.C1ThemeController();
            this.AnimationTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.c1ThemeController1)).BeginInit();
            this.SuspendLayout();
            // 
            // AnimationTimer
            // 
            this.AnimationTimer.Enabled = true;
            this.AnimationTimer.Tick += new System.EventHandler(this.AnimationTimer_Tick);
            // 
            // ExProgressbar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 30F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("メイリオ", 10F);
            this.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "ExProgressbar";
            this.Size = new System.Drawing.Size(713, 55);
            this.c1ThemeController1.SetTheme(this, "(default)");
            ((System.ComponentModel.ISupportInitialize)(this.c1ThemeController1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
