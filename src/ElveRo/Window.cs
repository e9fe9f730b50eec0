/*
 * Two form classes. Window, on DeviceScope, asks for confirmation and takes the AbsztraktSzamla
 * from base.EditForm; when one comes back, it closes and opens a RegistryDictionary window for it.
 * WindowSerializer, on ImageInvoker, wraps the current dcw row's ImageHelper in a
 * SymbolDictionary, passes it to MainWindow.ChangeDatabase.ChangeDatabase and closes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;

namespace ElveRo
{
	class Window : DeviceScope
	{
        private IContainer components;

		public Window()
		{
			this.Text=ImageToken.ChangeDatabase(229990);
			this.des.Text=ImageToken.ChangeDatabase(409086);
		}

        protected override void ChangeDatabase(object sender, EventArgs e)
		{
			AbsztraktSzamla szamla = null;
			try
			{
				if(!MainWindow.ChangeDatabase(ImageToken.ChangeDatabase(408820)))
				{
					return;
				}
                szamla = base.EditForm();
				// A null result leaves this form open with no message.
				if(szamla!=null)
				{
					// The form closes before the new window opens, so an exception from MDIShow is
					// reported after the form is gone.
					this.Close();
                    MainWindow.ChangeDatabase.MDIShow(typeof(RegistryDictionary), new object[]
					{
						szamla
					});
				}
			}
			catch(Exception ex)
			{
				MainWindow.eya(ImageToken.ChangeDatabase(408958)+ex.Message);
			}
		}

        protected override void Dispose(bool disposing)
		{
            if (disposing && this.components != null)
			{
                this.components.Dispose();
			}
			base.Dispose(disposing);
		}
        private void InitializeComponent()
		{
			this.components=new Container();
			this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
			this.Text=ImageToken.ChangeDatabase(409031);
		}
	}

        class WindowSerializer : ImageInvoker
        {

            public WindowSerializer()
		{
		}

        protected override void ChangeDatabase(object sender, EventArgs e)
		{
			try
			{
				int num=MainWindow.ChangeDatabase(this.dcw);
				if(num>=0)
				{
					ImageHelper isIm=(ImageHelper)this.dcw.Rows[num].DataBoundItem;
					SymbolDictionary asd=new SymbolDictionary(isIm);
					MainWindow.ChangeDatabase.ChangeDatabase(asd);
				}
				// Reached with or without a selected row; an exception before this point keeps the
				// form open.
				base.Close();
			}
			catch(Exception ex)
			{
				MainWindow.eya(ImageToken.ChangeDatabase(409736)+ex.Message);
			}
		}
	}
}
