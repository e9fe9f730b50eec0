/*
 * Product search window built on KereseseBase. It adds a bottom strip holding a discount button, a
 * percent box and a "%" label. The percent box filters its own text to a positive number on every
 * change. The button parses that text and passes the value to the result grid's initRabat. The
 * strip is docked at the bottom and starts hidden.
 */
using System;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.Termekek;

internal class termekekKeresese : KereseseBase
{
    /// <summary>
    /// This constructor does not build the discount strip; only the four-argument constructor adds
    /// it.
    /// </summary>
    public termekekKeresese()
    {
    }

    /// <summary>
    /// Same as the full constructor with checkboxxal set to true.
    /// </summary>
    public termekekKeresese(bool minSzur, bool maxSzur, bool feltoltesee)
        : this(minSzur, maxSzur, feltoltesee, true)
    {
    }

    public termekekKeresese(bool minSzur, bool maxSzur, bool feltoltesee, bool checkboxxal)
        : base(minSzur, maxSzur, feltoltesee, checkboxxal)
    {
        // Any exception while building the strip is caught and ignored, and the window opens
        // without further notice.
        try
        {
            Text = "Termékek keresése";

            // Starts at "0", so clicking the button without editing the box passes a discount of
            // 0.
            _rabatTextBoxKedvezmeny.Text = "0";
            _rabatButtonKedvezmeny.AutoSize = true;
            _rabatButtonKedvezmeny.Text = "Kedvezményt számol";
            _rabatKedvezmenySzazalek.Text = "%";
            _panel.Controls.Add(_rabatButtonKedvezmeny);
            _panel.Controls.Add(_rabatKedvezmenySzazalek);
            _panel.Controls.Add(_rabatTextBoxKedvezmeny);
            _rabatTextBoxKedvezmeny.Width = 50;
            _rabatButtonKedvezmeny.Location = new System.Drawing.Point(10, 5);
            _rabatTextBoxKedvezmeny.Location = new System.Drawing.Point(130, 7);
            _rabatKedvezmenySzazalek.Location = new System.Drawing.Point(180, 8);
            _rabatTextBoxKedvezmeny.TextChanged += RabatTextBoxKedvezmenyTextChanged;
            _rabatButtonKedvezmeny.Click += RabatButtonKedvezmenyClick;
            // The strip is added to the form itself, beside whatever controls the base constructor
            // created.
            Controls.Add(_panel);
            _panel.Dock = DockStyle.Bottom;
            _panel.Height = 30;
            _panel.Visible = false;
        }
        catch
        {
        }
    }

    private void RabatTextBoxKedvezmenyTextChanged(object sender, EventArgs e)
    {
        // Reassigning Text raises TextChanged again; the handler then stops changing the text once
        // the filtered value equals the current one.
        _rabatTextBoxKedvezmeny.Text =
            MainWindow.JustDoublePositive(_rabatTextBoxKedvezmeny.Text);
    }

    private void RabatButtonKedvezmenyClick(object sender, EventArgs e)
    {
        try
        {
            // Text that does not convert ends in the empty catch, so the grid is left as it was
            // and no message appears.
            var kedvezmeny = Convert.ToDouble(_rabatTextBoxKedvezmeny.Text);
            _termekSzuroFront.DGW.initRabat(kedvezmeny);
        }
        catch (Exception)
        {
        }
    }


    private void InitializeComponent()
    {
        SuspendLayout();
        // 
        // termekekKeresese
        // 
        ClientSize = new System.Drawing.Size(365, 265);
        Name = "termekekKeresese";
        ResumeLayout(false);
    }

    /// <summary>
    /// These controls are created by field initializers, which run before the base constructor, so
    /// they already exist when the constructor body wires them.
    /// </summary>
    private readonly Panel _panel = new Panel();
    private readonly TextBox _rabatTextBoxKedvezmeny = new TextBox();
    private readonly Label _rabatKedvezmenySzazalek = new Label();
    private readonly Button _rabatButtonKedvezmeny = new Button();
}
