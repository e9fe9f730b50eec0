/*
 * A borderless, topmost toast form that opens at the bottom-right of the primary screen's working
 * area and closes when its timer fires. All open toasts share a static list. On load a new toast
 * pushes every earlier one up by its height plus 10 pixels, and on close the toasts above it move
 * back down. Show records the window that had focus, so activation before the Shown event can
 * return focus to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ToastNotifications
{
    public class Notification : Form
    {
        /// <summary>
        /// Kept in load order and shared by every instance; FormClosed relies on this order when it
        /// walks the list.
        /// </summary>
        private static readonly List<Notification> OpenNotifications = new List<Notification>();

        private bool _allowFocus;
        private readonly FormAnimator _animator;
        private IntPtr _currentForegroundWindow;

        private IContainer components;
        private Timer lifeTimer;
        private Label labelBody;
        private Label labelTitle;
        private Label label1;
        private PictureBox pictureBox1;
        private PictureBox _ikon;

        public delegate void ToastClick(object sender);

        /// <summary>
        /// With an icon, the body is narrowed to 266 and moved to x=65, to the right of the
        /// 52-pixel icon at x=7. Without an icon, the icon box is hidden and the body keeps its
        /// full width.
        /// </summary>
        public Notification(string title, string body, int duration, FormAnimator.AnimationMethod animation, FormAnimator.AnimationDirection direction, Image ikon = null)
        {
            InitializeComponent();

            if (ikon != null)
            {
                _ikon.Image = ikon;
                labelBody.Width = 266;
                labelBody.Left = 65;
            }
            else
                _ikon.Visible = false;

            // Set duration to int.MaxValue for negative durations (meaning infinity).
            // Otherwise modify the given duration to fit the lifeTimer duration format (milliseconds)
            if (duration < 0)
                duration = int.MaxValue;
            else
                duration *= 1000;

            // A duration of 5 gives 5000 ms here. The timer starts only in the Load handler.
            lifeTimer.Interval = duration;

            labelTitle.Text = title;
            labelBody.Text = body;

            _animator = new FormAnimator(this, animation, direction, 500);
        }

        public new void Show()
        {
            // This must be captured before base.Show, because showing the form raises Activated,
            // which hands focus back to this window.
            _currentForegroundWindow = NativeMethods.GetForegroundWindow();
            base.Show();
        }

        private void Notification_Load(object sender, EventArgs e)
        {
            // The toast sits 10 pixels in from the right and bottom edges. Each older toast moves
            // up by this toast's height plus 10 before this one joins the list.
            Location = new Point(Screen.PrimaryScreen.WorkingArea.Width - Width - 10,
                Screen.PrimaryScreen.WorkingArea.Height - Height - 10);
            foreach (var openNotification in OpenNotifications)
            {
                openNotification.Top -= Height + 10;
            }

            OpenNotifications.Add(this);
            lifeTimer.Start();
        }

        private void Notification_Activated(object sender, EventArgs e)
        {
            // If the form that was in the foreground before this form was activated
            // (we can't use FormActivated event because it's called only after the form is shown)
            // is not allowed to get focus and the form did not gain focus manually then we just put
            // the other form on the foreground again, this makes the form flash, but the user is not
            // allowed to steal the focus.
            if (!_allowFocus)
                NativeMethods.SetForegroundWindow(_currentForegroundWindow);
        }

        private void Notification_Shown(object sender, EventArgs e)
        {
            // From here on activation keeps focus, and the animator switches to zero duration and
            // the Down direction.
            _allowFocus = true;
            _animator.Duration = 0;
            _animator.Direction = FormAnimator.AnimationDirection.Down;
        }

        /// <summary>
        /// Only toasts opened before this one move down, each by this toast's height plus 10, which
        /// closes the gap it leaves.
        /// </summary>
        private void Notification_FormClosed(object sender, FormClosedEventArgs e)
        {
            foreach (var openNotification in OpenNotifications)
            {
                if (openNotification == this)
                    break;
                openNotification.Top += Height + 10;
            }
            OpenNotifications.Remove(this);
        }

        private void lifeTimer_Tick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Abort;
            Close();
        }

        private void Notification_Click(object sender, EventArgs e)
        {
            // Close runs first, so ToastClicked handlers run after FormClosed has already removed
            // this toast from the list.
            Close();
            ToastClicked?.Invoke(sender);
        }

        private void labelTitle_Click(object sender, EventArgs e)
        {
            Close();
        }

        public event ToastClick ToastClicked;

        private void label1_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Abort;
            Close();
        }

        private void Notification_Paint(object sender, PaintEventArgs e)
        {
            // Draws a one-pixel border 32 steps darker per channel, clamped at 0. The default
            // DimGray (105,105,105) gives (73,73,73).
            e.Graphics.DrawRectangle(new Pen(Color.FromArgb(Math.Max(0, BackColor.R - 32),
                Math.Max(0, BackColor.G - 32), Math.Max(0, BackColor.B - 32)), 1), DisplayRectangle.X,
                DisplayRectangle.Y, Width - 1, Height - 1);
        }

        private void labelBody_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a middle click sets the result to Abort, but any mouse button closes the toast.
            if (e.Button == MouseButtons.Middle)
                DialogResult = DialogResult.Abort;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every event handler above is wired here, including Load, Shown, Activated, FormClosed
        /// and the label clicks.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Notification));
            lifeTimer = new Timer(components);
            labelBody = new Label();
            labelTitle = new Label();
            label1 = new Label();
            pictureBox1 = new PictureBox();
            _ikon = new PictureBox();
            ((ISupportInitialize)pictureBox1).BeginInit();
            ((ISupportInitialize)_ikon).BeginInit();
            SuspendLayout();
            // 
            // lifeTimer
            // 
            lifeTimer.Tick += new EventHandler(lifeTimer_Tick);
            // 
            // labelBody
            // 
            labelBody.Anchor = AnchorStyles.None;
            labelBody.BackColor = Color.Transparent;
            labelBody.Font = new Font("Calibri", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            labelBody.ForeColor = Color.White;
            labelBody.Location = new Point(5, 28);
            labelBody.Name = "labelBody";
            labelBody.Size = new Size(326, 71);
            labelBody.TabIndex = 0;
            labelBody.Text = "Body goes here and here and here and here and here";
            labelBody.TextAlign = ContentAlignment.MiddleLeft;
            labelBody.MouseClick += new MouseEventHandler(labelBody_MouseClick);
            // 
            // labelTitle
            // 
            labelTitle.BackColor = Color.Transparent;
            labelTitle.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            labelTitle.ForeColor = Color.White;
            labelTitle.Location = new Point(25, 5);
            labelTitle.Name = "labelTitle";
            labelTitle.Size = new Size(272, 21);
            labelTitle.TabIndex = 0;
            labelTitle.Text = "Ablak fejléc";
            labelTitle.Click += new EventHandler(labelTitle_Click);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Cursor = Cursors.Hand;
            label1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            label1.ForeColor = Color.White;
            label1.Location = new Point(309, 3);
            label1.Name = "label1";
            label1.Size = new Size(21, 20);
            label1.TabIndex = 1;
            label1.Text = "X";
            label1.Click += new EventHandler(label1_Click);
            // 
            // pictureBox1
            // 
            pictureBox1.ErrorImage = ((Image)(resources.GetObject("pictureBox1.ErrorImage")));
            pictureBox1.Image = ((Image)(resources.GetObject("pictureBox1.Image")));
            pictureBox1.Location = new Point(5, 5);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(20, 20);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 2;
            pictureBox1.TabStop = false;
            // 
            // _ikon
            // 
            _ikon.BackColor = Color.Transparent;
            _ikon.ErrorImage = null;
            _ikon.Image = ((Image)(resources.GetObject("_ikon.Image")));
            _ikon.Location = new Point(7, 38);
            _ikon.Name = "_ikon";
            _ikon.Size = new Size(52, 49);
            _ikon.SizeMode = PictureBoxSizeMode.CenterImage;
            _ikon.TabIndex = 3;
            _ikon.TabStop = false;
            // 
            // Notification
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.DimGray;
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(335, 106);
            ControlBox = false;
            Controls.Add(_ikon);
            Controls.Add(pictureBox1);
            Controls.Add(label1);
            Controls.Add(labelTitle);
            Controls.Add(labelBody);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.None;
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            Name = "Notification";
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "Belsavia TOAST Noticication";
            TopMost = true;
            TransparencyKey = Color.Magenta;
            Activated += new EventHandler(Notification_Activated);
            FormClosed += new FormClosedEventHandler(Notification_FormClosed);
            Load += new EventHandler(Notification_Load);
            Shown += new EventHandler(Notification_Shown);
            Click += new EventHandler(Notification_Click);
            Paint += new PaintEventHandler(Notification_Paint);
            ((ISupportInitialize)pictureBox1).EndInit();
            ((ISupportInitialize)_ikon).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
