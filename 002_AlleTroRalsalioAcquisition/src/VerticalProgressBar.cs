/*
 * Draws a progress bar by hand, vertical by default, with dashed or solid fill, a gradient, an
 * optional border and a centred caption. Each property keeps its state in a private field, and
 * every setter calls Invalidate, so any change or resize leads to a repaint. OnPaint then rebuilds
 * the whole image from those fields, in this order: background, then bar, then edge, then caption.
 * Value is the only property clamped to the Minimum to Maximum range. Increment and PerformStep
 * both go through its setter, so they clamp the same way.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace AlleTro.RalsalioAcquisition
{
    internal class VerticalProgressBar : UserControl
    {
        private System.ComponentModel.IContainer components;
        private bool m_b_AntiAliasing = true;
        /// <summary>
        /// Only used when CaptionMode is Custom. The two tokens are replaced at paint time, so with
        /// the default value of 50 out of 0 to 100 the text is "50;50".
        /// </summary>
        private String m_x_Caption = "<VALUE>;<PERCENTAGE>";
        private Color m_x_CaptionColor = Color.FromKnownColor(KnownColor.Black);
        private ProgressCaptionMode m_e_CaptionMode = ProgressCaptionMode.Percent;
        private bool m_b_Shadow = true;
        private Color m_x_ShadowColor = Color.FromKnownColor(KnownColor.White);
        private int m_i_ShadowOffset = 1;
        private ProgressBarEdge m_e_Edge = ProgressBarEdge.Rounded;
        private Color m_x_EdgeColor = Color.FromKnownColor(KnownColor.Gray);
        private Color m_x_EdgeLightColor = Color.FromKnownColor(KnownColor.LightGray);
        /// <summary>
        /// Border thickness in pixels. Together with m_us_Offset it also sets how far the bar is
        /// inset from the control's outer border.
        /// </summary>
        private ushort m_us_EdgeWidth = 1;
        private bool m_b_Invert;
        private bool m_b_BlendInvert;
        private ProgressBarDirection m_e_Orientation = ProgressBarDirection.Vertical;
        private ProgressStyle m_e_Style;
        private Color m_x_BackgroundColor = Color.FromKnownColor(KnownColor.White);
        /// <summary>
        /// Dash length plus this gap gives the pitch of the dashed style: 5 + 2 = 7 pixels per dash
        /// by default.
        /// </summary>
        private ushort m_us_DashSpace = 2;
        private ushort m_us_DashWidth = 5;
        /// <summary>
        /// Share of the bar's thickness taken by the two colour ramps, split evenly between the two
        /// sides.
        /// </summary>
        private float m_f_BlendFactor = 0.2f;
        private Color m_x_MainColor = Color.FromKnownColor(KnownColor.Green);
        private ushort m_us_Offset = 1;
        private Color m_x_SecondaryColor = Color.FromKnownColor(KnownColor.White);
        /// <summary>
        /// The default range of 0 to 100 with a value of 50 paints a half-full bar.
        /// </summary>
        private uint m_ui_Maximum = 100;
        private uint m_ui_Minimum;
        private uint m_ui_Step = 1;
        private uint m_ui_Value = 50;
        
        public VerticalProgressBar()
        {
            InitializeComponent();
           
            // With user painting, all painting done in WM_PAINT and double buffering, the control
            // skips the separate background erase and draws each frame off-screen, which avoids
            // flicker on frequent value updates.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
        }

        protected override void Dispose(bool disposing)
        {
            // Standard dispose pattern: designer components are released only on an explicit
            // dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Default size 24 by 256, which matches the default vertical orientation.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Name = "VerticalProgressBar";
            Size = new Size(24, 256);
            ResumeLayout(false);
        }

        /// <summary>
        /// Both tokens are replaced on every call, so a caption without tokens is shown unchanged.
        /// </summary>
        private String GetCustomCaption(String i_x_Caption) { return i_x_Caption.Replace("<VALUE>", m_ui_Value.ToString()).Replace("<PERCENTAGE>", GetProgressPercentage().ToString()); }
        
        /// <summary>
        /// Fraction filled, from 0 to 1. For example, a value of 30 in the range 20 to 120 gives 10
        /// / 100 = 0.1. It assumes Maximum is above Minimum.
        /// </summary>
        private float GetProgressFloatPercentage() { return (float)(m_ui_Value - m_ui_Minimum) / (float)(m_ui_Maximum - m_ui_Minimum); }
        
        /// <summary>
        /// Same ratio scaled to 100 and truncated by the byte cast, so 0.567 shows as 56, not 57.
        /// </summary>
        private byte GetProgressPercentage() { return (byte)((float)(m_ui_Value - m_ui_Minimum) / (float)(m_ui_Maximum - m_ui_Minimum) * 100f); }
        
        /// <summary>
        /// Goes through the Value setter, so the result is clamped to the range.
        /// </summary>
        public void Increment(uint i_ui_Value) { Value += i_ui_Value; }

        /// <summary>
        /// Like every property of this control, the setter stores the value and calls Invalidate so
        /// the next paint shows it.
        /// </summary>
        [System.ComponentModel.Browsable(true), System.ComponentModel.Category("Caption"), System.ComponentModel.Description("Enable or disable the progress bar anti-aliasing.")]
        public bool AntiAliasing
        {
            get { return m_b_AntiAliasing; }
            set { m_b_AntiAliasing = value; Invalidate(); }
        }

        [System.ComponentModel.Browsable(true), System.ComponentModel.Category("Progress"), System.ComponentModel.Description("Set the progress bar background color.")]
        public Color BackgroundColor
        {
            get { return m_x_BackgroundColor; }
            set { m_x_BackgroundColor = value; Invalidate(); }
        }

        [System.ComponentModel.Browsable(true), System.ComponentModel.Category("Progress"), System.ComponentModel.Description("Set the progress bar blend factor (between 0.0f and 1.0f).")]
        public float BlendFactor
        {
            get { return m_f_BlendFactor; }
            // Clamped to the range 0 to 1, so 1.5 becomes 1.0, and the colour ramp then meets in
            // the middle at position 0.5.
            set { m_f_BlendFactor = Math.Min(Math.Max(0.0f, value), 1.0f); Invalidate(); }
        }

        [System.ComponentModel.Browsable(true), System.ComponentModel.Category("Progress"), System.ComponentModel.Description("Invert the progress bar blend orientation.")]
        public bool BlendInvert
        {
            get { return m_b_BlendInvert; }
            set { m_b_BlendInvert = value; Invalidate(); }
        }

        [System.ComponentModel.Browsable(true), System.ComponentModel.Category("Caption"), System.ComponentModel.Description("Set the progress bar caption.")]
        public String Caption
        {
            get { return m_x_Caption; }
            set { m_x_Caption = value; Invalidate(); }
        }

        [System.ComponentModel.Browsable(true), System.ComponentModel.Category("Caption"), System.ComponentModel.Description("Set the progress bar caption color.")]
        public Color CaptionColor
        {
            get { return m_x_CaptionColor; }
            set { m_x_CaptionColor = value; Invalidate(); }
        }

        [System.ComponentModel.Browsable(true), System.ComponentModel.Category("Caption"), System.ComponentModel.Description("Set the progress bar caption mode.")]
        public ProgressCaptionMode CaptionMode
        {
            get { return m_e_CaptionMode; }
            set { m_e_CaptionMode = value; Invalidate(); }
        }

        [System.ComponentModel.Browsable(true), System.ComponentModel.Category("Progress"), System.ComponentModel.Description("Set the space between progress bar dash for Dashed style.")]
        public ushort DashSpace
        {
            get { return m_us_DashSpace; }
            // DashSpace and DashWidth only matter to the Dashed style, where their sum is the dash
            // pitch.
            set { m_us_DashSpace = value; Invalidate(); }
        }

        [System.ComponentModel.Browsable(true), System.ComponentModel.Category("Progress"), System.ComponentModel.Description("Set the progress bar dash width for Dashed style.")]
        public ushort DashWidth
        {
            get { return m_us_DashWidth; }
            set { m_us_DashWidth = value; Invalidate(); }
        }

        [System.ComponentModel.Browsable(true), System.ComponentModel.Category("Edge"), System.ComponentModel.Description("Set the progress bar edge type.")]
        public ProgressBarEdge Edge
        {
            get { return m_e_Edge; }
            set { m_e_Edge = value; Invalidate(); }
        }

        [System.ComponentModel.Browsable(true), System.ComponentModel.Category("Edge"), System.ComponentModel.Description("Set the progress bar edge color.")]
        public Color EdgeColor
        {
            get { return m_x_EdgeColor; }
            set { m_x_EdgeColor = value; Invalidate(); }
        }

        [System.ComponentModel.Browsable(true), System.ComponentModel.Category("Edge"), System.ComponentModel.Description("Set the progress bar edge light color.")]
        public Color EdgeLightColor
        {
            get { return m_x_EdgeLightColor; }
            set { m_x_EdgeLightColor = value; Invalidate(); }
        }

        [System.ComponentModel.Browsable(true), System.ComponentModel.Category("Edge"), System.ComponentModel.Description("Set the progress bar edge width.")]
        public ushort EdgeWidth
        {
            get { return m_us_EdgeWidth; }
            set { m_us_EdgeWidth = value; Invalidate(); }
        }

        [System.ComponentModel.Browsable(true), System.ComponentModel.Category("Caption"), System.ComponentModel.Description("Set the progress bar caption font.")]
        public override Font Font
        {
            get { return base.Font; }
            // Overridden only to repaint, because the caption is drawn with this font.
            set { base.Font = value; Invalidate(); }
        }

        [System.ComponentModel.Browsable(true), System.ComponentModel.Category("Orientation"), System.ComponentModel.Description("Invert the progress bar direction.")]
        public bool Invert
        {
            get { return m_b_Invert; }
            // Without Invert a vertical bar fills upward from the bottom and a horizontal one
            // fills from the left. With Invert they fill from the top and from the right.
            set { m_b_Invert = value; Invalidate(); }
        }

        [System.ComponentModel.Browsable(true), System.ComponentModel.Category("Progress"), System.ComponentModel.Description("Set the progress bar main color.")]
        public Color MainColor
        {
            get { return m_x_MainColor; }
            set { m_x_MainColor = value; Invalidate(); }
        }

        [System.ComponentModel.Browsable(true), System.ComponentModel.Category("Property"), System.ComponentModel.Description("Progress bar maximum value.")]
        public uint Maximum
        {
            get { return m_ui_Maximum; }
            // Changing either bound leaves the stored value unchanged; only the Value setter
            // clamps.
            set { m_ui_Maximum = value; Invalidate(); }
        }

        [System.ComponentModel.Browsable(true), System.ComponentModel.Category("Property"), System.ComponentModel.Description("Progress bar minimum value.")]
        public uint Minimum
        {
            get { return m_ui_Minimum; }
            set { m_ui_Minimum = value; Invalidate(); }
        }

        [System.ComponentModel.Browsable(true), System.ComponentModel.Category("Progress"), System.ComponentModel.Description("Set the progress bar offset (top, bottom, left, right).")]
        public ushort Offset
        {
            get { return m_us_Offset; }
            // Extra gap in pixels between the border and the bar, added on every side.
            set { m_us_Offset = value; Invalidate(); }
        }

        [System.ComponentModel.Browsable(true), System.ComponentModel.Category("Orientation"), System.ComponentModel.Description("Set the progress bar orientation.")]
        public ProgressBarDirection Orientation
        {
            get { return m_e_Orientation; }
            set { m_e_Orientation = value; Invalidate(); }
        }

        [System.ComponentModel.Browsable(true), System.ComponentModel.Category("Progress"), System.ComponentModel.Description("Set the progress bar secondary color.")]
        public Color SecondaryColor
        {
            get { return m_x_SecondaryColor; }
            set { m_x_SecondaryColor = value; Invalidate(); }
        }

        [System.ComponentModel.Browsable(true), System.ComponentModel.Category("Caption"), System.ComponentModel.Description("Enable or disable the progress bar text shadow.")]
        public bool Shadow
        {
            get { return m_b_Shadow; }
            set { m_b_Shadow = value; Invalidate(); }
        }

        [System.ComponentModel.Browsable(true), System.ComponentModel.Category("Caption"), System.ComponentModel.Description("Set the progress bar shadow color.")]
        public Color ShadowColor
        {
            get { return m_x_ShadowColor; }
            set { m_x_ShadowColor = value; Invalidate(); }
        }

        [System.ComponentModel.Browsable(true), System.ComponentModel.Category("Caption"), System.ComponentModel.Description("Set the progress bar shadow offset.")]
        public int ShadowOffset
        {
            get { return m_i_ShadowOffset; }
            set { m_i_ShadowOffset = value; Invalidate(); }
        }

        [System.ComponentModel.Browsable(true), System.ComponentModel.Category("Property"), System.ComponentModel.Description("Progress bar step value.")]
        public uint Step
        {
            get { return m_ui_Step; }
            // Amount added by PerformStep.
            set { m_ui_Step = value; Invalidate(); }
        }

        [System.ComponentModel.Browsable(true), System.ComponentModel.Category("Progress"), System.ComponentModel.Description("Set the progress bar style.")]
        public ProgressStyle Style
        {
            get { return m_e_Style; }
            set { m_e_Style = value; Invalidate(); }
        }

        [System.ComponentModel.Browsable(true), System.ComponentModel.Category("Property"), System.ComponentModel.Description("Progress bar value.")]
        public uint Value
        {
            get { return m_ui_Value; }
            // For example, with the range 0 to 100, setting 150 stores 100 and setting 0 with
            // Minimum 10 stores 10.
            set { m_ui_Value = Math.Min(Math.Max(m_ui_Minimum, value), m_ui_Maximum); Invalidate(); }
        }

        /// <summary>
        /// Everything is redrawn on each paint. Later steps draw over earlier ones, so the edge
        /// sits over the bar and the caption sits over both.
        /// </summary>
        protected override void OnPaint(PaintEventArgs i_x_PaintEventArgs)
        {
            // The whole client area is filled with BackgroundColor first. Control.BackColor is
            // only used later, for the rounded corners.
            var l_x_BackgroundBrush = new SolidBrush(BackgroundColor);
            i_x_PaintEventArgs.Graphics.FillRectangle(l_x_BackgroundBrush, 0, 0, Width, Height);
            
            l_x_BackgroundBrush.Dispose();

            switch (Orientation)
            {
                case ProgressBarDirection.Horizontal:
                    // The inner track loses EdgeWidth + Offset on each side: with the defaults, a
                    // 256-wide control gets a 252-wide track.
                    float l_f_Height = Height - ((EdgeWidth + Offset) * 2);
                    float l_f_Width = Width - ((EdgeWidth + Offset) * 2);
                    float l_f_AlertWidth = l_f_Width * GetProgressFloatPercentage();
                    // Number of dash slots that fit in the track, and the number covered by the
                    // current fraction, both truncated.
                    uint l_ui_BarNumber = (uint)(l_f_Width / (DashWidth + DashSpace));
                    uint l_ui_BarPercent = (uint)(l_f_AlertWidth / (DashWidth + DashSpace));
                    var l_x_BackgroundRectangle = new Rectangle(EdgeWidth + Offset, EdgeWidth + Offset, (int)l_f_Width, (int)l_f_Height);
                    var l_x_ForegroundRectangle = new Rectangle(EdgeWidth + Offset, EdgeWidth + Offset, (int)l_f_AlertWidth, (int)l_f_Height);

                    // When inverted, the solid fill is pushed to the right end of the track so it
                    // grows leftward.
                    if (Invert) l_x_ForegroundRectangle.X += (int)(l_f_Width - l_f_AlertWidth);

                    // The gradient spans the whole track, not only the filled part, so colours
                    // stay fixed as the value changes. At 90 degrees the colour varies across the
                    // bar's height.
                    var l_x_Brush = new LinearGradientBrush(l_x_BackgroundRectangle, SecondaryColor, MainColor, BlendInvert ? 0f : 90f);
                    var l_x_ColorBlend = new Blend();
                    float[] l_f_Factors = { 0f, 1f, 1f, 0f };
                    // Factor 0 gives SecondaryColor and factor 1 gives MainColor. With BlendFactor
                    // 0.2 the colour ramps up over the first 10% of the thickness, stays
                    // MainColor, and ramps back over the last 10%.
                    float[] l_f_Positions = { 0f, BlendFactor / 2f, 1f - (BlendFactor / 2f), 1f };
                    l_x_ColorBlend.Factors = l_f_Factors;
                    l_x_ColorBlend.Positions = l_f_Positions;
                    l_x_Brush.Blend = l_x_ColorBlend;

                    switch (Style)
                    {
                        case ProgressStyle.Dashed: default:
                            // Adds one dash whenever at least one full pitch is covered. A fill
                            // shorter than one pitch draws no dash at all.
                            if (l_ui_BarPercent > 0) l_ui_BarPercent += 1;
                            for (uint i = 0; i < l_ui_BarPercent; i++)
                            {
                                uint l_ui_X = i;
                                // Shifts the dashes toward the far end so that an inverted bar
                                // fills from the right.
                                if (Invert) l_ui_X += (l_ui_BarNumber - l_ui_BarPercent);

                                var l_x_Circle = new Rectangle(EdgeWidth + Offset, EdgeWidth + Offset, DashWidth, (int)l_f_Height);
                                l_x_Circle.X += (int)((l_ui_X * (DashWidth + DashSpace)));
                                
                                i_x_PaintEventArgs.Graphics.FillRectangle(l_x_Brush, l_x_Circle);
                            }

                            break;

                        case ProgressStyle.Solid:
                            i_x_PaintEventArgs.Graphics.FillRectangle(l_x_Brush, l_x_ForegroundRectangle);
                            break;
                    }

                    l_x_Brush.Dispose();
                    break;

                // Any orientation other than Horizontal is painted vertically.
                case ProgressBarDirection.Vertical: default:
                    l_f_Width = Width - ((EdgeWidth + Offset) * 2);
                    l_f_Height = Height - ((EdgeWidth + Offset) * 2);
                    // Trace with the defaults, 24 by 256 at 50%: the track is 20 by 252, the
                    // filled height is 126, there are 252 / 7 = 36 slots, and 126 / 7 = 18 of them
                    // are filled.
                    float l_f_AlertHeight = l_f_Height * GetProgressFloatPercentage();
                    l_ui_BarNumber = (uint)(l_f_Height / (DashWidth + DashSpace));
                    l_ui_BarPercent = (uint)(l_f_AlertHeight / (DashWidth + DashSpace));
                    l_x_BackgroundRectangle = new Rectangle(EdgeWidth + Offset, EdgeWidth + Offset, (int)l_f_Width, (int)l_f_Height);
                    l_x_ForegroundRectangle = new Rectangle(EdgeWidth + Offset, EdgeWidth + Offset, (int)l_f_Width, (int)l_f_AlertHeight);

                    // Upward fill: the solid rectangle is moved down so its bottom edge meets the
                    // track bottom.
                    if (!Invert) l_x_ForegroundRectangle.Y += (int)(l_f_Height - l_f_AlertHeight);

                    // Angles are swapped relative to the horizontal case, so by default the colour
                    // still varies across the bar's thickness, here its width.
                    l_x_Brush = new LinearGradientBrush(l_x_BackgroundRectangle, SecondaryColor, MainColor, BlendInvert ? 90f : 0f);
                    l_x_ColorBlend = new Blend();
                    l_f_Factors = new float[] { 0f, 1f, 1f, 0f };
                    l_f_Positions = new float[] { 0f, BlendFactor / 2f, 1f - (BlendFactor / 2f), 1f };
                    l_x_ColorBlend.Factors = l_f_Factors;
                    l_x_ColorBlend.Positions = l_f_Positions;
                    l_x_Brush.Blend = l_x_ColorBlend;

                    switch (Style)
                    {
                        case ProgressStyle.Dashed: default:
                            if (l_ui_BarPercent > 0) l_ui_BarPercent += 1;
                            for (uint i = 0; i < l_ui_BarPercent; i++)
                            {
                                uint l_ui_Y = i;
                                // Continuing the trace: 18 becomes 19 dashes at slots 17 to 35, so
                                // Y runs from 2 + 17*7 = 121 down to 2 + 35*7 = 247, and the last
                                // dash ends at the track bottom, 254.
                                if (!Invert) l_ui_Y += (l_ui_BarNumber - l_ui_BarPercent);

                                var l_x_Circle = new Rectangle(EdgeWidth + Offset, EdgeWidth + Offset, (int)l_f_Width, DashWidth);
                                l_x_Circle.Y += (int)((l_ui_Y * (DashWidth + DashSpace)));

                                i_x_PaintEventArgs.Graphics.FillRectangle(l_x_Brush, l_x_Circle);
                            }

                            break;
                        case ProgressStyle.Solid:
                            i_x_PaintEventArgs.Graphics.FillRectangle(l_x_Brush, l_x_ForegroundRectangle);
                            break;
                    }

                    l_x_Brush.Dispose();
                    break;
            }

            // ProgressBarEdge.None has no case, so no border is drawn for it.
            switch (Edge)
            {
                case ProgressBarEdge.Rectangle:
                      var l_x_MainColorPen = new Pen(EdgeColor);
                      var l_x_LightColorPen = new Pen(EdgeLightColor);

                      // EdgeWidth nested one-pixel rectangles, each moved one pixel inward, make
                      // the thick border. The -1 keeps the outer one inside the client area.
                      for (ushort i = 0; i < EdgeWidth; i++)
                          i_x_PaintEventArgs.Graphics.DrawRectangle(l_x_MainColorPen, i, i, Width - (i * 2) - 1, Height - (i * 2) - 1);

                      // Lighter lines along the inner top and left sides of the border.
                      i_x_PaintEventArgs.Graphics.DrawLine(l_x_LightColorPen, EdgeWidth, EdgeWidth, Width - EdgeWidth - 1, EdgeWidth);
                      i_x_PaintEventArgs.Graphics.DrawLine(l_x_LightColorPen, EdgeWidth, EdgeWidth, EdgeWidth, Height - EdgeWidth - 1);

                      l_x_MainColorPen.Dispose();
                      l_x_LightColorPen.Dispose();
                    break;

                case ProgressBarEdge.Rounded:
                      var l_x_EdgeBrush = new SolidBrush(EdgeColor);
                      var l_x_EdgeColorPen = new Pen(EdgeColor);
                      // Uses the control's BackColor, not BackgroundColor, to erase the outer
                      // corners.
                      var l_x_BackgroundColorPen = new Pen(this.BackColor);
                      var l_x_EdgeLightColorPen = new Pen(EdgeLightColor);

                      for (ushort i = 0; i < EdgeWidth; i++)
                          i_x_PaintEventArgs.Graphics.DrawRectangle(l_x_EdgeColorPen, i, i, Width - (i * 2) - 1, Height - (i * 2) - 1);

                      // Each outer corner loses a small two-pixel L painted in BackColor, which
                      // makes the border look rounded.
                      i_x_PaintEventArgs.Graphics.DrawLine(l_x_BackgroundColorPen, 0, 0, 1, 0);
                      i_x_PaintEventArgs.Graphics.DrawLine(l_x_BackgroundColorPen, 0, 0, 0, 1);
                      i_x_PaintEventArgs.Graphics.DrawLine(l_x_BackgroundColorPen, 0, Height - 1, 1, Height - 1);
                      i_x_PaintEventArgs.Graphics.DrawLine(l_x_BackgroundColorPen, 0, Height - 1, 0, Height - 2);
                      i_x_PaintEventArgs.Graphics.DrawLine(l_x_BackgroundColorPen, Width - 2, 0, Width - 1, 0);
                      i_x_PaintEventArgs.Graphics.DrawLine(l_x_BackgroundColorPen, Width - 1, 0, Width - 1, 1);
                      i_x_PaintEventArgs.Graphics.DrawLine(l_x_BackgroundColorPen, Width - 2, Height - 1, Width - 1, Height - 1);
                      i_x_PaintEventArgs.Graphics.DrawLine(l_x_BackgroundColorPen, Width - 1, Height - 2, Width - 1, Height - 1);

                      // Single edge-coloured pixels fill the inner corners. The light lines that
                      // follow are one pixel shorter at each end so they do not cover those
                      // pixels.
                      i_x_PaintEventArgs.Graphics.FillRectangle(l_x_EdgeBrush, EdgeWidth, EdgeWidth, 1, 1);
                      i_x_PaintEventArgs.Graphics.FillRectangle(l_x_EdgeBrush, EdgeWidth, Height - EdgeWidth - 1, 1, 1);
                      i_x_PaintEventArgs.Graphics.FillRectangle(l_x_EdgeBrush, Width - EdgeWidth - 1, EdgeWidth, 1, 1);
                      i_x_PaintEventArgs.Graphics.FillRectangle(l_x_EdgeBrush, Width - EdgeWidth - 1, Height - EdgeWidth - 1, 1, 1);
                      i_x_PaintEventArgs.Graphics.DrawLine(l_x_EdgeLightColorPen, EdgeWidth + 1, EdgeWidth, Width - EdgeWidth - 2, EdgeWidth);
                      i_x_PaintEventArgs.Graphics.DrawLine(l_x_EdgeLightColorPen, EdgeWidth, EdgeWidth + 1, EdgeWidth, Height - EdgeWidth - 2);

                      l_x_EdgeBrush.Dispose();
                      l_x_EdgeColorPen.Dispose();
                      l_x_BackgroundColorPen.Dispose();
                      l_x_EdgeLightColorPen.Dispose();
                    break;
            }

            // With AntiAliasing off, the Graphics keeps whatever text rendering hint it already
            // had.
            if (AntiAliasing) i_x_PaintEventArgs.Graphics.TextRenderingHint = TextRenderingHint.AntiAlias;

            // Caption is centred both ways over the whole control, not only over the track, and
            // ends in an ellipsis when it does not fit.
            var l_x_StringFormat = new StringFormat() { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter };
            String l_x_Caption = string.Empty;

            switch (CaptionMode)
            {
                case ProgressCaptionMode.Percent:
                    // With the defaults this shows "50%". An unknown mode shows an empty string.
                    l_x_Caption = GetProgressPercentage() + "%";
                    break;

                case ProgressCaptionMode.Value:
                    l_x_Caption = Value.ToString();
                    break;

                case ProgressCaptionMode.Custom:
                    l_x_Caption = GetCustomCaption(Caption);
                    break;

                default:
                    l_x_Caption = string.Empty;
                    break;
            }

            var l_x_ShadowBrush = new SolidBrush(ShadowColor);
            var l_x_CaptionBrush = new SolidBrush(CaptionColor);
            // The shadow uses the same text, moved by ShadowOffset pixels right and down, and is
            // drawn first so the caption lands on top of it.
            var l_x_ShadowRectangle = new Rectangle(ShadowOffset, ShadowOffset, Width, Height);
            var l_x_CaptionRectangle = new Rectangle(0, 0, Width, Height);
            
            if (Shadow) i_x_PaintEventArgs.Graphics.DrawString(l_x_Caption, Font, l_x_ShadowBrush, l_x_ShadowRectangle, l_x_StringFormat);

            i_x_PaintEventArgs.Graphics.DrawString(l_x_Caption, Font, l_x_CaptionBrush, l_x_CaptionRectangle, l_x_StringFormat);

            l_x_ShadowBrush.Dispose();
            l_x_CaptionBrush.Dispose();

            // Called last, so Paint event handlers draw over the finished bar.
            base.OnPaint(i_x_PaintEventArgs);
        }

        protected override void OnResize(EventArgs i_x_EventArgs)
        {
            // Every size in OnPaint comes from Width and Height, so a resize needs a full repaint.
            Invalidate();
            base.OnResize(i_x_EventArgs);
        }

        /// <summary>
        /// Adds Step through the clamping Value setter, so repeated steps stop at Maximum.
        /// </summary>
        public void PerformStep() { Value += Step; }
    }

    /// <summary>
    /// ProgressStyle.Dashed is the zero value, which makes it the default style of a new bar.
    /// </summary>
    internal enum ProgressBarEdge { None, Rectangle, Rounded }
    internal enum ProgressBarDirection { Horizontal, Vertical }
    internal enum ProgressCaptionMode { None, Percent, Value, Custom }
    internal enum ProgressStyle { Dashed, Solid }
}
