/*
 * Empty UserControl: the constructor only creates the components container and sets font-based
 * auto-scaling, and Dispose releases that container before the base control.
 */
using System;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.ujSzamla
{
    internal class BejovoSzamlaReszletfizetestRegisztral : UserControl
    {
        private System.ComponentModel.IContainer components;

        public BejovoSzamlaReszletfizetestRegisztral()
        {
            InitializeComponent();
        }

        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            AutoScaleMode = AutoScaleMode.Font;
        }

    }
}
