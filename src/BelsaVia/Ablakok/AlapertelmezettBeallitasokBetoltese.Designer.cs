namespace BelsaVia.Ablakok
{
    partial class AlapertelmezettBeallitasokBetoltese
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblUzenet = new System.Windows.Forms.Label();
            this.lblAdoszam = new System.Windows.Forms.Label();
            this.txbAdoszam = new System.Windows.Forms.TextBox();
            this.lblSzerver = new System.Windows.Forms.Label();
            this.txbSzerver = new System.Windows.Forms.TextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.txbPort = new System.Windows.Forms.TextBox();
            this.btnMentes = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblUzenet
            // 
            this.lblUzenet.Location = new System.Drawing.Point(12, 9);
            this.lblUzenet.Name = "lblUzenet";
            this.lblUzenet.Size = new System.Drawing.Size(300, 30);
            this.lblUzenet.Text = "A beállítások nem olvashatók. Adja meg az alapértelmezett beállításokat!";
            // 
            // lblAdoszam
            // 
            this.lblAdoszam.Location = new System.Drawing.Point(12, 48);
            this.lblAdoszam.Name = "lblAdoszam";
            this.lblAdoszam.Size = new System.Drawing.Size(100, 20);
            this.lblAdoszam.Text = "Adószám:";
            // 
            // txbAdoszam
            // 
            this.txbAdoszam.Location = new System.Drawing.Point(120, 45);
            this.txbAdoszam.Name = "txbAdoszam";
            this.txbAdoszam.Size = new System.Drawing.Size(190, 20);
            this.txbAdoszam.TabIndex = 0;
            // 
            // lblSzerver
            // 
            this.lblSzerver.Location = new System.Drawing.Point(12, 74);
            this.lblSzerver.Name = "lblSzerver";
            this.lblSzerver.Size = new System.Drawing.Size(100, 20);
            this.lblSzerver.Text = "Szerver:";
            // 
            // txbSzerver
            // 
            this.txbSzerver.Location = new System.Drawing.Point(120, 71);
            this.txbSzerver.Name = "txbSzerver";
            this.txbSzerver.Size = new System.Drawing.Size(190, 20);
            this.txbSzerver.TabIndex = 1;
            this.txbSzerver.Text = "127.0.0.1";
            // 
            // lblPort
            // 
            this.lblPort.Location = new System.Drawing.Point(12, 100);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(100, 20);
            this.lblPort.Text = "Port:";
            // 
            // txbPort
            // 
            this.txbPort.Location = new System.Drawing.Point(120, 97);
            this.txbPort.Name = "txbPort";
            this.txbPort.Size = new System.Drawing.Size(190, 20);
            this.txbPort.TabIndex = 2;
            this.txbPort.Text = "5432";
            // 
            // btnMentes
            // 
            this.btnMentes.Location = new System.Drawing.Point(210, 128);
            this.btnMentes.Name = "btnMentes";
            this.btnMentes.Size = new System.Drawing.Size(100, 25);
            this.btnMentes.TabIndex = 3;
            this.btnMentes.Text = "Mentés";
            this.btnMentes.Click += new System.EventHandler(this.btnMentes_Click);
            // 
            // AlapertelmezettBeallitasokBetoltese
            // 
            this.AcceptButton = this.btnMentes;
            this.ClientSize = new System.Drawing.Size(324, 165);
            this.Controls.Add(this.lblUzenet);
            this.Controls.Add(this.lblAdoszam);
            this.Controls.Add(this.txbAdoszam);
            this.Controls.Add(this.lblSzerver);
            this.Controls.Add(this.txbSzerver);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.txbPort);
            this.Controls.Add(this.btnMentes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "AlapertelmezettBeallitasokBetoltese";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Alapértelmezett beállítások";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblUzenet;
        private System.Windows.Forms.Label lblAdoszam;
        private System.Windows.Forms.TextBox txbAdoszam;
        private System.Windows.Forms.Label lblSzerver;
        private System.Windows.Forms.TextBox txbSzerver;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.TextBox txbPort;
        private System.Windows.Forms.Button btnMentes;
    }
}
