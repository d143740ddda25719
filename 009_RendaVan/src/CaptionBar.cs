/*
 * Builds the main window's caption bar in code: a logo, minimize, maximize and close buttons
 * packed against the right edge, and a row of menu labels along the bottom edge. Clicking a label
 * makes it the only active one and raises OnActivateControl with its ControlType. Global.Config's
 * IsVS100 and IsVS200 flags decide which labels show; FirstActivate applies them and picks the
 * first shown label, and CheckVisibleMenus reapplies them later. The button and drag handlers act
 * on ParentForm, the form that hosts the bar.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace RendaVan
{
    /// <summary>
    /// Title bar of the borderless main window: logo, window buttons and one menu entry per view.
    /// Dragging the bar moves the window.
    /// </summary>
    public class CaptionBar : UserControl
    {
        /// <summary>
        /// Raised when a menu entry is clicked or activated; the handler shows that view.
        /// </summary>
        public delegate void ActivateControl(ControlType controlType);
        /// <summary>
        /// Raised by every Activate call, even for the label already active, and skipped when no
        /// handler is attached.
        /// </summary>
        public event ActivateControl OnActivateControl;

        private PictureBox pictureBoxLogo;
        private Button buttonClose;
        private Button buttonMaximize;
        private Button buttonMinimize;
        /// <summary>
        /// One label per ControlType value, in Enum.GetValues order (by underlying value); this
        /// order sets both the left-to-right layout and which entry counts as first.
        /// </summary>
        private List<MenuLabel> _menus = new List<MenuLabel>();
        /// <summary>
        /// Screen position of the cursor at the last drag step.
        /// </summary>
        private Point _dragStart;

        public CaptionBar()
        {
            pictureBoxLogo = new PictureBox();
            buttonClose = CreateWindowButton("buttonClose", Properties.Resources.Close);
            buttonMaximize = CreateWindowButton("buttonMaximize", Properties.Resources.Maximize);
            buttonMinimize = CreateWindowButton("buttonMinimize", Properties.Resources.Minimize);
            SuspendLayout();
            pictureBoxLogo.Image = Properties.Resources.SolnovanBlue;
            pictureBoxLogo.Location = new Point(12, 8);
            pictureBoxLogo.Name = "pictureBoxLogo";
            pictureBoxLogo.Size = new Size(160, 44);
            pictureBoxLogo.SizeMode = PictureBoxSizeMode.Zoom;
            // The logo forwards its mouse events to the same drag handlers, so dragging on it
            // moves the window too.
            pictureBoxLogo.MouseDown += Bar_MouseDown;
            pictureBoxLogo.MouseMove += Bar_MouseMove;
            buttonClose.Click += (s, e) => ParentForm.Close();
            buttonMaximize.Click += buttonMaximize_Click;
            buttonMinimize.Click += (s, e) => ParentForm.WindowState = FormWindowState.Minimized;
            Controls.Add(pictureBoxLogo);
            Controls.Add(buttonClose);
            Controls.Add(buttonMaximize);
            Controls.Add(buttonMinimize);
            foreach (ControlType controlType in Enum.GetValues(typeof(ControlType)))
            {
                MenuLabel menu = new MenuLabel();
                menu.ControlType = controlType;
                menu.ForeColor = Color.WhiteSmoke;
                menu.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
                menu.Name = "menuLabel" + controlType;
                menu.Size = new Size(100, 34);
                menu.Text = controlType.ToString();
                menu.TextAlign = ContentAlignment.MiddleCenter;
                // menu is declared inside the loop body, so each lambda captures its own label.
                menu.Click += (s, e) => Activate(menu);
                _menus.Add(menu);
                Controls.Add(menu);
            }
            MouseDown += Bar_MouseDown;
            MouseMove += Bar_MouseMove;
            ResumeLayout(false);
        }

        private Button CreateWindowButton(string name, Image image)
        {
            Button button = new CustomButton();
            button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            button.FlatAppearance.BorderSize = 0;
            button.FlatAppearance.MouseOverBackColor = Color.FromArgb(51, 122, 183);
            button.FlatStyle = FlatStyle.Flat;
            button.Image = image;
            button.Name = name;
            button.Size = new Size(40, 32);
            button.TabStop = false;
            return button;
        }

        /// <summary>
        /// The main window refuses to close while this is false.
        /// </summary>
        public bool EnableCloseButton
        {
            get { return buttonClose.Enabled; }
            set { buttonClose.Enabled = value; }
        }

        /// <summary>
        /// Shows the menu entries the site's options allow and activates the first one.
        /// </summary>
        public void FirstActivate()
        {
            CheckVisibleMenus();
            // Find returns the first label, in _menus order, that the flags allow.
            Activate(_menus.Find(IsMenuShown));
        }

        /// <summary>
        /// Devices need the VS100 option, hosts and visitors the VS200 option. When the active entry
        /// is hidden, the first entry is activated.
        /// </summary>
        public void CheckVisibleMenus()
        {
            foreach (MenuLabel menu in _menus)
            {
                menu.Visible = IsMenuShown(menu);
            }
            // Re-runs OnLayout so the shown labels are packed again without gaps left by hidden
            // ones.
            PerformLayout();
            // Only the active label is checked; when no label is active, nothing is activated
            // here.
            MenuLabel active = _menus.Find(m => m.Active);
            if (active != null && !IsMenuShown(active))
            {
                Activate(_menus[0]);
            }
        }

        private bool IsMenuShown(MenuLabel menu)
        {
            // Any ControlType other than these three is always shown.
            switch (menu.ControlType)
            {
                case ControlType.Devices:
                    return Global.Config.IsVS100;
                case ControlType.Hosts:
                case ControlType.Visitors:
                    return Global.Config.IsVS200;
                default:
                    return true;
            }
        }

        private void Activate(MenuLabel menu)
        {
            foreach (MenuLabel m in _menus)
            {
                // Leaves exactly one label active when menu is in _menus.
                m.Active = (m == menu);
            }
            if (OnActivateControl != null)
            {
                OnActivateControl(menu.ControlType);
            }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // Packs the window buttons right to left from the bar's edge: for an 800-pixel bar,
            // close is at 760, maximize at 720, minimize at 680.
            buttonClose.Location = new Point(Width - buttonClose.Width, 0);
            buttonMaximize.Location = new Point(buttonClose.Left - buttonMaximize.Width, 0);
            buttonMinimize.Location = new Point(buttonMaximize.Left - buttonMinimize.Width, 0);
            // Shown labels sit on the bar's bottom edge from x 12 in 100-pixel steps; with a
            // 60-pixel bar they sit at y 26, and a hidden second label puts the third at x 112.
            int x = 12;
            foreach (MenuLabel menu in _menus)
            {
                if (!IsMenuShown(menu)) continue;
                menu.Location = new Point(x, Height - menu.Height);
                x += menu.Width;
            }
        }

        private void buttonMaximize_Click(object sender, EventArgs e)
        {
            bool bMaximized = ParentForm.WindowState == FormWindowState.Maximized;
            // Toggles between Normal and Maximized; the image then shows what the next click does,
            // RestoreDown while maximized.
            ParentForm.WindowState = bMaximized ? FormWindowState.Normal : FormWindowState.Maximized;
            buttonMaximize.Image = bMaximized ? Properties.Resources.Maximize : Properties.Resources.RestoreDown;
        }

        private void Bar_MouseDown(object sender, MouseEventArgs e)
        {
            // Screen coordinates are used rather than e.Location, which is relative to a control
            // that moves with the form.
            _dragStart = Cursor.Position;
        }

        private void Bar_MouseMove(object sender, MouseEventArgs e)
        {
            // Only left-button drags move the window, and not while it is maximized or minimized.
            if (e.Button == MouseButtons.Left && ParentForm.WindowState == FormWindowState.Normal)
            {
                Point cursor = Cursor.Position;
                // Moves the form by the cursor's change since the last step, then makes the
                // current position the new start: form at (100, 100), start (300, 20) and cursor
                // (310, 25) move it to (110, 105).
                ParentForm.Location = new Point(ParentForm.Left + cursor.X - _dragStart.X, ParentForm.Top + cursor.Y - _dragStart.Y);
                _dragStart = cursor;
            }
        }
    }
}
