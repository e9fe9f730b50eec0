/*
 * Animates a form as it appears and disappears by passing a flag word to
 * NativeMethods.AnimateWindow from the form's Load, VisibleChanged and Closing events. The private
 * constructor subscribes the handlers, and each handler skips MDI child forms and a Duration of 0
 * or less. Jelzok builds the flags from Method and Direction, adding AW_ACTIVATE when showing or
 * AW_HIDE when hiding.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ToastNotifications
{
    /// <summary>
    /// Egy ablak megjelenését és eltűnését animálja (user32 AnimateWindow). Megjelenéskor a
    /// megadott irányba, eltűnéskor az ellenkezőjébe mozog; ha az animáció nem érhető el, az
    /// ablak animáció nélkül jelenik meg és tűnik el.
    /// </summary>
    public sealed class FormAnimator
    {
        /// <summary>
        /// Az animáció módja (az AnimateWindow jelzőbitjei).
        /// </summary>
        public enum AnimationMethod
        {
            /// <summary>
            /// Roll adds no bits of its own, so with Roll the flag word holds only the direction
            /// bits.
            /// </summary>
            Roll = 0x0,
            Centre = 0x10,
            Slide = 0x40000,
            Blend = 0x80000
        }

        /// <summary>
        /// Az animáció iránya; Roll és Slide esetén számít, kombinálható.
        /// </summary>
        [Flags]
        public enum AnimationDirection
        {
            Right = 0x1,
            Left = 0x2,
            Down = 0x4,
            Up = 0x8
        }

        private const int DefaultDuration = 250;

        public Form Form { get; private set; }

        public AnimationMethod Method { get; set; }

        public AnimationDirection Direction { get; set; }

        /// <summary>
        /// Az animáció hossza ezredmásodpercben; 0 esetén nincs animáció.
        /// </summary>
        public int Duration { get; set; }

        /// <summary>
        /// Both public constructors chain through here, so each instance subscribes to the three
        /// events once and starts with the 250 ms default.
        /// </summary>
        private FormAnimator(Form form)
        {
            Form = form;
            Form.Load += Form_Load;
            Form.VisibleChanged += Form_VisibleChanged;
            Form.Closing += Form_Closing;
            Duration = DefaultDuration;
        }

        public FormAnimator(Form form, AnimationMethod method, int duration) : this(form)
        {
            Method = method;
            // Replaces the default Duration set by the private constructor.
            Duration = duration;
        }

        public FormAnimator(Form form, AnimationMethod method, AnimationDirection direction, int duration)
            : this(form, method, duration)
        {
            Direction = direction;
        }

        private int Jelzok(bool elrejt)
        {
            // Direction uses the low four bits and Method the bits above them, so OR keeps both;
            // Slide with Right gives 0x40001.
            int flags = (int)Method | (int)Direction;
            if (elrejt)
            {
                // For Roll and Slide the low four bits are cleared and replaced by the reversed
                // direction: Slide with Right and AW_HIDE is 0x50001, which becomes 0x50002
                // (Left).
                flags |= NativeMethods.AW_HIDE;
                // Eltűnéskor fordított irányban.
                if (Method == AnimationMethod.Roll || Method == AnimationMethod.Slide)
                    flags = (flags & ~0xF) | Ellentetes(Direction);
            }
            else
            {
                flags |= NativeMethods.AW_ACTIVATE;
            }
            return flags;
        }

        private static int Ellentetes(AnimationDirection irany)
        {
            int d = 0;
            // Each set bit maps to its opposite, so Down with Right (0x5) gives Up with Left
            // (0xA).
            if ((irany & AnimationDirection.Right) != 0) d |= (int)AnimationDirection.Left;
            if ((irany & AnimationDirection.Left) != 0) d |= (int)AnimationDirection.Right;
            if ((irany & AnimationDirection.Down) != 0) d |= (int)AnimationDirection.Up;
            if ((irany & AnimationDirection.Up) != 0) d |= (int)AnimationDirection.Down;
            return d;
        }

        private void Form_Load(object sender, EventArgs e)
        {
            // MDI gyermekablakot nem animálunk.
            if (Form.MdiParent == null && Duration > 0)
                NativeMethods.AnimateWindow(Form.Handle, Duration, Jelzok(false));
        }

        private void Form_VisibleChanged(object sender, EventArgs e)
        {
            if (Form.MdiParent != null || Duration <= 0)
                return;
            // A form that has just become visible gets the show flags, a hidden one the hide
            // flags.
            NativeMethods.AnimateWindow(Form.Handle, Duration, Jelzok(!Form.Visible));
        }

        private void Form_Closing(object sender, CancelEventArgs e)
        {
            // A close already cancelled by another handler leaves the form open, so no hide
            // animation runs.
            if (e.Cancel || Form.MdiParent != null || Duration <= 0)
                return;
            NativeMethods.AnimateWindow(Form.Handle, Duration, Jelzok(true));
        }
    }
}
