/*
 * Lets the user create a new SzamlaNyelv or edit an existing one by filling in 55 label texts in a
 * three-column grid: a source text, its translation and a length counter. The constructor hooks
 * the combo-box handlers and calls LoadLanguages, which selects the first entry in each combo.
 * That selection fires ShowLanguage; the first call builds the grid rows through FillGrid, and
 * later calls rewrite one column from BuildLabels. The labels dictionary is shared state keyed by
 * row index, and BuildLabels, FillGrid and ApplyRow must list the fields in the same order. On
 * save, each translation cell goes through labels into ApplyRow, which checks it and writes it
 * into editedLanguage, and the result is then passed to Adattar.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Szamlak;
using System.Drawing;

namespace ElveRo
{
    /// <summary>
    /// Dialog with two modes chosen by the constructor flag. Add mode shows a name box and stores a
    /// new language on save. Edit mode shows a target combo whose language is overwritten on save.
    /// </summary>
    internal sealed class BookmarkInfo : Form
    {
        /// <summary>
        /// Longest label, in characters, that ApplyRow accepts. The length column shows the same 30
        /// as its limit.
        /// </summary>
        private const int MaxLabelLength = 30;
        /// <summary>
        /// Row that holds NyelvNeve in the shared field order (key 28 in BuildLabels, the 29th row
        /// in FillGrid, case 28 in ApplyRow). The name text box and this row are kept in step
        /// through it.
        /// </summary>
        private const int LanguageNameRowIndex = 28;
        /// <summary>
        /// Fixed at construction. Chooses the save path and whether Save can be disabled.
        /// </summary>
        private readonly bool isNewLanguage;
        /// <summary>
        /// Keyed by NyelvNeve, the same strings shown in both combos, so a combo's text finds its
        /// language. Dictionary.Add throws on a duplicate name, which would stop LoadLanguages
        /// partway through.
        /// </summary>
        private readonly Dictionary<string, SzamlaNyelv> languagesByName = new Dictionary<string, SzamlaNyelv>();
        /// <summary>
        /// The single object that ApplyRow writes into. It is reused across saves in edit mode, and
        /// Azonosito is set again before each update.
        /// </summary>
        private readonly SzamlaNyelv editedLanguage = new SzamlaNyelv();
        /// <summary>
        /// Maps row index to label text. BuildLabels replaces it whole, and SaveButton_Click
        /// overwrites every entry with the translation cell before ApplyRow reads it.
        /// </summary>
        private Dictionary<int, string> labels = new Dictionary<int, string>();
        /// <summary>
        /// The list most recently returned by Adattar.eqn in LoadLanguages.
        /// </summary>
        private List<SzamlaNyelv> languages;
        private System.ComponentModel.IContainer components;
        private DataGridView labelsGrid;
        private Button saveButton;
        private Label nameLabel;
        private Panel mainPanel;
        private Button cancelButton;
        private ComboBox sourceComboBox;
        private Label sourceLabel;
        private ComboBox targetComboBox;
        /// <summary>
        /// Column 0, made read-only in LoadLanguages. It holds the source language's texts.
        /// </summary>
        private DataGridViewTextBoxColumn originalColumn;
        /// <summary>
        /// Column 1, the only editable column. Its values are what SaveButton_Click collects.
        /// </summary>
        private DataGridViewTextBoxColumn translationColumn;
        /// <summary>
        /// Column 2, made read-only in LoadLanguages. It shows the limit and the current length of
        /// column 1.
        /// </summary>
        private DataGridViewTextBoxColumn lengthColumn;
        private Panel gridPanel;
        private Panel topPanel;
        private TextBox nameTextBox;
        /// <summary>
        /// Sets up the mode-specific controls, then loads the languages, which also fills the grid.
        /// </summary>
        public BookmarkInfo(bool isNew)
        {
            InitializeComponent();
            // Fills labels from a fresh SzamlaNyelv, so all keys 0 to 54 exist before any save
            // writes into them.
            BuildLabels(editedLanguage);
            isNewLanguage = isNew;
            // The name box and the target combo sit at the same point on the form, so showing one
            // and hiding the other swaps them in place.
            if (isNew)
            {
                Text = ImageToken.ChangeDatabase(454875);
                targetComboBox.Visible = false;
                nameLabel.Visible = true;
                nameTextBox.Visible = true;
                nameTextBox.Select();
            }
            else
            {
                Text = ImageToken.ChangeDatabase(454912);
                saveButton.Text = ImageToken.ChangeDatabase(413745);
                nameLabel.Text = ImageToken.ChangeDatabase(454945);
                nameTextBox.Visible = false;
                targetComboBox.Select();
            }
            // Hooked before LoadLanguages, so that its SelectedIndex = 0 raises the event and the
            // grid is built.
            sourceComboBox.SelectedValueChanged += new EventHandler(SourceComboBox_SelectedValueChanged);
            // The target handler is hooked only in edit mode. In add mode, column 1 therefore
            // starts empty and the user types every translation.
            if (!isNew)
            {
                targetComboBox.SelectedIndexChanged += new EventHandler(TargetComboBox_SelectedIndexChanged);
            }
            LoadLanguages();
        }

        /// <summary>
        /// Fills both combos and the name lookup from Adattar.eqn, then selects the first entry of
        /// each. Those selections run ShowLanguage through the hooked handlers. It is called again
        /// after an edit-mode save to refresh the lists.
        /// </summary>
        private void LoadLanguages()
        {
            // Clearing first keeps a reload from adding the same names twice, which would make
            // languagesByName.Add throw.
            targetComboBox.Items.Clear();
            sourceComboBox.Items.Clear();
            languagesByName.Clear();
            languages = Adattar.eqn();
            // With no languages there is nothing to translate from. The return skips setting
            // SelectedIndex = 0, which would throw on an empty combo.
            if (languages.Count == 0)
            {
                MainWindow.eya(ImageToken.ChangeDatabase(454108));
                Close();
                return;
            }
            foreach (SzamlaNyelv language in languages)
            {
                sourceComboBox.Items.Add(language.NyelvNeve);
                targetComboBox.Items.Add(language.NyelvNeve);
                languagesByName.Add(language.NyelvNeve, language);
            }
            // Source is selected before target, so the grid is first built with fromSource true,
            // putting the source texts in column 0. In edit mode, the target selection then fills
            // column 1.
            sourceComboBox.SelectedIndex = 0;
            targetComboBox.SelectedIndex = 0;
            // Only column 1 stays editable. Column 0 is the reference text and column 2 is
            // computed by LabelsGrid_CellValueChanged.
            labelsGrid.Columns[0].ReadOnly = true;
            labelsGrid.Columns[2].ReadOnly = true;
        }

        /// <summary>
        /// Rebuilds labels from one language in a fixed field order. Each entry takes index++ and
        /// the last takes index as it stands, giving keys 0 to 54; for example, NyelvNeve gets key
        /// 28. Changing this order without changing FillGrid and ApplyRow in the same way would
        /// pair texts with the wrong fields.
        /// </summary>
        private void BuildLabels(SzamlaNyelv language)
        {
            int index = 0;
            labels = new Dictionary<int, string>
            {
                {
                    index++,
                    language.Adoalap
                },
                {
                    index++,
                    language.AdoalapOsszesen
                },
                {
                    index++,
                    language.Afa
                },
                {
                    index++,
                    language.Afakulcs
                },
                {
                    index++,
                    language.AfaOsszesen
                },
                {
                    index++,
                    language.AfaReszletezese
                },
                {
                    index++,
                    language.AfaTartalom
                },
                {
                    index++,
                    language.Atutalas
                },
                {
                    index++,
                    language.AtveteliFeljegyzes
                },
                {
                    index++,
                    language.Atvevo
                },
                {
                    index++,
                    language.BruttoAr
                },
                {
                    index++,
                    language.BruttoErtek
                },
                {
                    index++,
                    language.BruttoOsszes
                },
                {
                    index++,
                    language.Egyseg
                },
                {
                    index++,
                    language.EredetiPeldany
                },
                {
                    index++,
                    language.Fizetendo
                },
                {
                    index++,
                    language.FizetesiHatarido
                },
                {
                    index++,
                    language.FizetesiModP
                },
                {
                    index++,
                    language.Kedvezmeny
                },
                {
                    index++,
                    language.KeszletkonyvelesiHivatkozas
                },
                {
                    index++,
                    language.Keszpenz
                },
                {
                    index++,
                    language.Kiallito
                },
                {
                    index++,
                    language.Masolat
                },
                {
                    index++,
                    language.EredetivelMegegyezoMasolat
                },
                {
                    index++,
                    language.Megnevezes
                },
                {
                    index++,
                    language.Mennyiseg
                },
                {
                    index++,
                    language.NettoAr
                },
                {
                    index++,
                    language.NettoOsszesen
                },
                {
                    index++,
                    language.NyelvNeve
                },
                {
                    index++,
                    language.Oldal
                },
                {
                    index++,
                    language.Osszesen1
                },
                {
                    index++,
                    language.Peldany
                },
                {
                    index++,
                    language.Szamla
                },
                {
                    index++,
                    language.SzamlaKelte
                },
                {
                    index++,
                    language.SzamlakibocsatoAdoszam
                },
                {
                    index++,
                    language.SzamlakibocsatoNeveCime
                },
                {
                    index++,
                    language.SzamlakibocsatoSzamalszam
                },
                {
                    index++,
                    language.SzamlakibocsatoSzamlavezeto
                },
                {
                    index++,
                    language.SzamlaSorszama
                },
                {
                    index++,
                    language.TeljesitesIdopontja
                },
                {
                    index++,
                    language.Termekkod
                },
                {
                    index++,
                    language.VasarloNeveCime
                },
                {
                    index++,
                    language.VtszSzj
                },
                {
                    index++,
                    language.SztKedvezmeny
                },
                {
                    index++,
                    language.SztBrListaar
                },
                {
                    index++,
                    language.SztNeListaar
                },
                {
                    index++,
                    language.Utanvet
                },
                {
                    index++,
                    language.Hitelkartya
                },
                {
                    index++,
                    language.VasarloSzallitasiNeveCime
                },
                {
                    index++,
                    language.Teteladatok
                },
                {
                    index++,
                    language.Proforma
                },
                {
                    index++,
                    language.GyariKod
                },
                {
                    index++,
                    language.Rogzitette
                },
                {
                    index++,
                    language.Csekk
                },
                {
                    index,
                    language.KeszpenzUtanvet
                }
            };
        }

        /// <summary>
        /// Checks one row's text in labels and copies it into the matching field of editedLanguage.
        /// Any exception it throws reaches the catch in SaveButton_Click.
        /// </summary>
        private void ApplyRow(DataGridViewRow row)
        {
            // Over 30 characters is rejected, and the message names the row by its column 0 text.
            // For example, a 31-character translation throws here, while exactly 30 passes.
            if (labels[row.Index].Length > 30)
            {
                throw new Exception(ImageToken.ChangeDatabase(193544) + row.Cells[0].Value + ImageToken.ChangeDatabase(454165) + 30 +
                                    ImageToken.ChangeDatabase(249165));
            }
            // An empty text is rejected too. Null cells were already turned into empty strings by
            // the caller, so a translation left blank lands here.
            if (labels[row.Index].Length == 0)
            {
                throw new Exception(ImageToken.ChangeDatabase(454274) + row.Cells[0].Value +
                                    ImageToken.ChangeDatabase(454283));
            }
            // The case numbers are the keys given by BuildLabels and the row order made by
            // FillGrid. With 55 rows, each row index reaches a named case.
            switch (row.Index)
            {
                case 0:
                    editedLanguage.Adoalap = labels[row.Index];
                    break;
                case 1:
                    editedLanguage.AdoalapOsszesen = labels[row.Index];
                    break;
                case 2:
                    editedLanguage.Afa = labels[row.Index];
                    break;
                case 3:
                    editedLanguage.Afakulcs = labels[row.Index];
                    break;
                case 4:
                    editedLanguage.AfaOsszesen = labels[row.Index];
                    break;
                case 5:
                    editedLanguage.AfaReszletezese = labels[row.Index];
                    break;
                case 6:
                    editedLanguage.AfaTartalom = labels[row.Index];
                    break;
                case 7:
                    editedLanguage.Atutalas = labels[row.Index];
                    break;
                case 8:
                    editedLanguage.AtveteliFeljegyzes = labels[row.Index];
                    break;
                case 9:
                    editedLanguage.Atvevo = labels[row.Index];
                    break;
                case 10:
                    editedLanguage.BruttoAr = labels[row.Index];
                    break;
                case 11:
                    editedLanguage.BruttoErtek = labels[row.Index];
                    break;
                case 12:
                    editedLanguage.BruttoOsszes = labels[row.Index];
                    break;
                case 13:
                    editedLanguage.Egyseg = labels[row.Index];
                    break;
                case 14:
                    editedLanguage.EredetiPeldany = labels[row.Index];
                    break;
                case 15:
                    editedLanguage.Fizetendo = labels[row.Index];
                    break;
                case 16:
                    editedLanguage.FizetesiHatarido = labels[row.Index];
                    break;
                case 17:
                    editedLanguage.FizetesiModP = labels[row.Index];
                    break;
                case 18:
                    editedLanguage.Kedvezmeny = labels[row.Index];
                    break;
                case 19:
                    editedLanguage.KeszletkonyvelesiHivatkozas = labels[row.Index];
                    break;
                case 20:
                    editedLanguage.Keszpenz = labels[row.Index];
                    break;
                case 21:
                    editedLanguage.Kiallito = labels[row.Index];
                    break;
                case 22:
                    editedLanguage.Masolat = labels[row.Index];
                    break;
                case 23:
                    editedLanguage.EredetivelMegegyezoMasolat = labels[row.Index];
                    break;
                case 24:
                    editedLanguage.Megnevezes = labels[row.Index];
                    break;
                case 25:
                    editedLanguage.Mennyiseg = labels[row.Index];
                    break;
                case 26:
                    editedLanguage.NettoAr = labels[row.Index];
                    break;
                case 27:
                    editedLanguage.NettoOsszesen = labels[row.Index];
                    break;
                case 28:
                    editedLanguage.NyelvNeve = labels[row.Index];
                    break;
                case 29:
                    editedLanguage.Oldal = labels[row.Index];
                    break;
                case 30:
                    editedLanguage.Osszesen1 = labels[row.Index];
                    break;
                case 31:
                    editedLanguage.Peldany = labels[row.Index];
                    break;
                case 32:
                    editedLanguage.Szamla = labels[row.Index];
                    break;
                case 33:
                    editedLanguage.SzamlaKelte = labels[row.Index];
                    break;
                case 34:
                    editedLanguage.SzamlakibocsatoAdoszam = labels[row.Index];
                    break;
                case 35:
                    editedLanguage.SzamlakibocsatoNeveCime = labels[row.Index];
                    break;
                case 36:
                    editedLanguage.SzamlakibocsatoSzamalszam = labels[row.Index];
                    break;
                case 37:
                    editedLanguage.SzamlakibocsatoSzamlavezeto = labels[row.Index];
                    break;
                case 38:
                    editedLanguage.SzamlaSorszama = labels[row.Index];
                    break;
                case 39:
                    editedLanguage.TeljesitesIdopontja = labels[row.Index];
                    break;
                case 40:
                    editedLanguage.Termekkod = labels[row.Index];
                    break;
                case 41:
                    editedLanguage.VasarloNeveCime = labels[row.Index];
                    break;
                case 42:
                    editedLanguage.VtszSzj = labels[row.Index];
                    break;
                case 43:
                    editedLanguage.SztKedvezmeny = labels[row.Index];
                    break;
                case 44:
                    editedLanguage.SztBrListaar = labels[row.Index];
                    break;
                case 45:
                    editedLanguage.SztNeListaar = labels[row.Index];
                    break;
                case 46:
                    editedLanguage.Utanvet = labels[row.Index];
                    break;
                case 47:
                    editedLanguage.Hitelkartya = labels[row.Index];
                    break;
                case 48:
                    editedLanguage.VasarloSzallitasiNeveCime = labels[row.Index];
                    break;
                case 49:
                    editedLanguage.Teteladatok = labels[row.Index];
                    break;
                case 50:
                    editedLanguage.Proforma = labels[row.Index];
                    break;
                case 51:
                    editedLanguage.GyariKod = labels[row.Index];
                    break;
                case 52:
                    editedLanguage.Rogzitette = labels[row.Index];
                    break;
                case 53:
                    editedLanguage.Csekk = labels[row.Index];
                    break;
                case 54:
                    editedLanguage.KeszpenzUtanvet = labels[row.Index];
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// A new source selection shows that language in column 0.
        /// </summary>
        private void SourceComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            ShowLanguage(true);
        }

        /// <summary>
        /// Hooked only in edit mode. A new target selection loads that language's current texts
        /// into column 1 for editing.
        /// </summary>
        private void TargetComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowLanguage(false);
        }

        /// <summary>
        /// Shows the chosen language in the grid. The first call builds the rows; later calls
        /// overwrite column 0 (source) or column 1 (target) row by row.
        /// </summary>
        private void ShowLanguage(bool fromSource)
        {
            ComboBox comboBox = fromSource
                ? sourceComboBox
                : targetComboBox;
            // The combo text is a NyelvNeve. Both the combo items and the dictionary were filled
            // from the same list, so the key is found.
            SzamlaNyelv language = languagesByName[comboBox.Text];
            // FillGrid runs only while the grid has no rows. After that the rows are reused and
            // only their values change.
            if (labelsGrid.Rows.Count == 0)
            {
                FillGrid(language, fromSource);
            }
            else
            {
                int column = 0;
                if (!fromSource)
                {
                    column = 1;
                }
                // Replaces labels with the chosen language's texts, which the loop then copies
                // into the grid by row index. Writing column 1 fires LabelsGrid_CellValueChanged
                // for each row, refreshing the counts and, for row 28, the name box.
                BuildLabels(language);
                foreach (DataGridViewRow row in labelsGrid.Rows)
                {
                    row.Cells[column].Value = labels[row.Index];
                }
            }
            // In add mode Save is always enabled. In edit mode it stays disabled while the selected
            // target matches SzamlaNyelv.Magyar, whichever box changed. The comparison is between
            // the displayed name and Magyar.ToString().
            saveButton.Enabled = isNewLanguage || !(targetComboBox.SelectedItem?.ToString() == SzamlaNyelv.Magyar.ToString());
        }

        /// <summary>
        /// Adds the 55 rows in the shared field order. Each row holds the language's text, an empty
        /// translation, and 30 joined with the limit text in the counter column.
        /// </summary>
        private void FillGrid(SzamlaNyelv language, bool fromSource)
        {
            labelsGrid.Rows.Add(language.Adoalap, "",
                30 + ImageToken.ChangeDatabase(454316));
            labelsGrid.Rows.Add(language.AdoalapOsszesen, "",
                30 + ImageToken.ChangeDatabase(454316));
            labelsGrid.Rows.Add(language.Afa, "",
                30 + ImageToken.ChangeDatabase(454316));
            labelsGrid.Rows.Add(language.Afakulcs, "",
                30 + ImageToken.ChangeDatabase(454316));
            labelsGrid.Rows.Add(language.AfaOsszesen, "",
                30 + ImageToken.ChangeDatabase(454316));
            labelsGrid.Rows.Add(language.AfaReszletezese, "",
                30 + ImageToken.ChangeDatabase(454316));
            labelsGrid.Rows.Add(language.AfaTartalom, "",
                30 + ImageToken.ChangeDatabase(454316));
            labelsGrid.Rows.Add(language.Atutalas, "",
                30 + ImageToken.ChangeDatabase(454316));
            labelsGrid.Rows.Add(language.AtveteliFeljegyzes, "", 30 + ImageToken.ChangeDatabase(454316));
            labelsGrid.Rows.Add(language.Atvevo, "",
                30 + ImageToken.ChangeDatabase(454316));
            labelsGrid.Rows.Add(language.BruttoAr, "",
                30 + ImageToken.ChangeDatabase(454316));
            labelsGrid.Rows.Add(language.BruttoErtek, "", 30 + ImageToken.ChangeDatabase(454316));
            labelsGrid.Rows.Add(language.BruttoOsszes, "", 30 + ImageToken.ChangeDatabase(454316));
            labelsGrid.Rows.Add(language.Egyseg, "",
                30 + ImageToken.ChangeDatabase(454316));
            labelsGrid.Rows.Add(language.EredetiPeldany, "", 30 + ImageToken.ChangeDatabase(454316));
            labelsGrid.Rows.Add(language.Fizetendo, "",
                30 + ImageToken.ChangeDatabase(454316));
            labelsGrid.Rows.Add(language.FizetesiHatarido, "", 30 + ImageToken.ChangeDatabase(454316));
            labelsGrid.Rows.Add(language.FizetesiModP, "",
                30 + ImageToken.ChangeDatabase(454316));
            labelsGrid.Rows.Add(language.Kedvezmeny, "",
                30 + ImageToken.ChangeDatabase(454316));
            labelsGrid.Rows.Add(language.KeszletkonyvelesiHivatkozas, "",
                30 + ImageToken.ChangeDatabase(454316));
            labelsGrid.Rows.Add(language.Keszpenz, "",
                30 + ImageToken.ChangeDatabase(454316));
            labelsGrid.Rows.Add(language.Kiallito, "",
                30 + ImageToken.ChangeDatabase(454316));
            labelsGrid.Rows.Add(language.Masolat, "",
                30 + ImageToken.ChangeDatabase(454316));
            labelsGrid.Rows.Add(language.EredetivelMegegyezoMasolat, "",
                30 + ImageToken.ChangeDatabase(454316));
            labelsGrid.Rows.Add(language.Megnevezes, "",
                30 + ImageToken.ChangeDatabase(454316));
            labelsGrid.Rows.Add(language.Mennyiseg, "",
                30 + ImageToken.ChangeDatabase(454316));
            labelsGrid.Rows.Add(language.NettoAr, "",
                30 + ImageToken.ChangeDatabase(454316));
            labelsGrid.Rows.Add(language.NettoOsszesen, "",
                30 + ImageToken.ChangeDatabase(454316));
            labelsGrid.Rows.Add(language.NyelvNeve, "",
                30 + ImageToken.ChangeDatabase(454316));
            labelsGrid.Rows.Add(language.Oldal, "",
                30 + ImageToken.ChangeDatabase(454316));
            labelsGrid.Rows.Add(language.Osszesen1, "",
                30 + ImageToken.ChangeDatabase(454316));
            labelsGrid.Rows.Add(language.Peldany, "",
                30 + ImageToken.ChangeDatabase(454316));
            labelsGrid.Rows.Add(language.Szamla, "",
                30 + ImageToken.ChangeDatabase(454316));
            labelsGrid.Rows.Add(language.SzamlaKelte, "",
                30 + ImageToken.ChangeDatabase(454316));
            labelsGrid.Rows.Add(language.SzamlakibocsatoAdoszam, "", 30 + ImageToken.ChangeDatabase(454316));
            labelsGrid.Rows.Add(language.SzamlakibocsatoNeveCime, "",
                30 + ImageToken.ChangeDatabase(454316));
            labelsGrid.Rows.Add(language.SzamlakibocsatoSzamalszam, "",
                30 + ImageToken.ChangeDatabase(454316));
            labelsGrid.Rows.Add(language.SzamlakibocsatoSzamlavezeto, "",
                30 + ImageToken.ChangeDatabase(454316));
            labelsGrid.Rows.Add(language.SzamlaSorszama, "",
                30 + ImageToken.ChangeDatabase(454316));
            labelsGrid.Rows.Add(language.TeljesitesIdopontja, "",
                30 + ImageToken.ChangeDatabase(454316));
            labelsGrid.Rows.Add(language.Termekkod, "",
                30 + ImageToken.ChangeDatabase(454316));
            labelsGrid.Rows.Add(language.VasarloNeveCime, "",
                30 + ImageToken.ChangeDatabase(454316));
            labelsGrid.Rows.Add(language.VtszSzj, "",
                30 + ImageToken.ChangeDatabase(454316));
            labelsGrid.Rows.Add(language.SztKedvezmeny, "",
                30 + ImageToken.ChangeDatabase(454316));
            labelsGrid.Rows.Add(language.SztBrListaar, "",
                30 + ImageToken.ChangeDatabase(454316));
            labelsGrid.Rows.Add(language.SztNeListaar, "",
                30 + ImageToken.ChangeDatabase(454316));
            labelsGrid.Rows.Add(language.Utanvet, "",
                30 + ImageToken.ChangeDatabase(454316));
            labelsGrid.Rows.Add(language.Hitelkartya, "",
                30 + ImageToken.ChangeDatabase(454316));
            labelsGrid.Rows.Add(language.VasarloSzallitasiNeveCime, "",
                30 + ImageToken.ChangeDatabase(454316));
            labelsGrid.Rows.Add(language.Teteladatok, "",
                30 + ImageToken.ChangeDatabase(454316));
            labelsGrid.Rows.Add(language.Proforma, "",
                30 + ImageToken.ChangeDatabase(454316));
            labelsGrid.Rows.Add(language.GyariKod, "",
                30 + ImageToken.ChangeDatabase(454316));
            labelsGrid.Rows.Add(language.Rogzitette, "",
                30 + ImageToken.ChangeDatabase(454316));
            labelsGrid.Rows.Add(language.Csekk, "",
                30 + ImageToken.ChangeDatabase(454316));
            labelsGrid.Rows.Add(language.KeszpenzUtanvet, "",
                30 + ImageToken.ChangeDatabase(454316));
            // Hooked after the rows are added, so the adds do not run the handler. FillGrid runs
            // only while the grid is empty, and no code in this form removes rows, so the handler
            // is attached once.
            labelsGrid.CellValueChanged += new DataGridViewCellEventHandler(LabelsGrid_CellValueChanged);
            // When the grid is first built from the target side, the texts are moved into column 1
            // and column 0 is emptied. Writing column 1 here fires the length handler that was
            // just hooked.
            if (!fromSource)
            {
                foreach (DataGridViewRow row in labelsGrid.Rows)
                {
                    row.Cells[1].Value = row.Cells[0].Value;
                    row.Cells[0].Value = "";
                }
            }
        }

        /// <summary>
        /// Keeps the counter column and the name box in step with edits to the translation column.
        /// </summary>
        private void LabelsGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Column 0 and column 2 are changed only by code, so only changes to translations are
            // counted.
            if (e.ColumnIndex == 1)
            {
                int length = 0;
                // An empty or never-set cell holds null and counts as length 0.
                if (labelsGrid.Rows[e.RowIndex].Cells[1].Value != null)
                {
                    length = labelsGrid.Rows[e.RowIndex].Cells[1].Value.ToString().Length;
                }
                // Copies the language-name row into the name box, so that typing a name in either
                // place shows it in both.
                if (e.RowIndex == LanguageNameRowIndex)
                {
                    nameTextBox.Text = labelsGrid.Rows[e.RowIndex].Cells[1].Value == null
                        ? ""
                        : labelsGrid.Rows[e.RowIndex].Cells[1].Value.ToString();
                }
                // For example, a 12-character translation shows 30, then the separator text, then
                // 12.
                labelsGrid.Rows[e.RowIndex].Cells[2].Value = 30 + ImageToken.ChangeDatabase(454325) + length;
                // Red marks a text that ApplyRow will reject on save. Exactly 30 characters stays
                // black.
                labelsGrid.Rows[e.RowIndex].Cells[2].Style.ForeColor = 30 < length
                    ? Color.Red
                    : Color.Black;
            }
        }

        /// <summary>
        /// Copies every translation cell into labels and lets ApplyRow check it and store it in
        /// editedLanguage. The filled object is then added in add mode, or written over the
        /// selected target in edit mode.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow row in labelsGrid.Rows)
                {
                    // Null becomes an empty string, so an untouched cell is reported by ApplyRow
                    // as empty and not as a null error.
                    var value = (row.Cells[1].Value == null ? "" : row.Cells[1].Value.ToString());
                    labels[row.Index] = value;
                    ApplyRow(row);
                }
                // In add mode the form closes after a successful add, so the same editedLanguage
                // is never stored twice.
                if (isNewLanguage)
                {
                    Adattar.ChangeDatabase(editedLanguage);
                    MainWindow.eyb(ImageToken.ChangeDatabase(454330));
                    Close();
                }
                else
                {
                    // Takes the record id from the language chosen in the target combo, so the
                    // update goes to that record. The name written comes from row 28, which the
                    // user may have changed.
                    editedLanguage.Azonosito = languagesByName[targetComboBox.SelectedItem.ToString()].Azonosito;
                    Adattar.EditForm(editedLanguage);
                    MainWindow.eyb(ImageToken.ChangeDatabase(454391));
                    // Reloading refreshes the combos with any renamed language. It also selects
                    // the first entry in each combo again, which rewrites the grid columns.
                    LoadLanguages();
                }
            }
            catch (Exception ex)
            {
                MainWindow.eya(ex.Message);
            }
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            // Closes without storing. Changes made only in the grid are dropped.
            Close();
        }

        /// <summary>
        /// Writes the typed name into the translation cell of row 28. That change fires
        /// LabelsGrid_CellValueChanged, which updates that row's length counter.
        /// </summary>
        private void NameTextBox_TextChanged(object sender, EventArgs e)
        {
            labelsGrid.Rows[LanguageNameRowIndex].Cells[1].Value = nameTextBox.Text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The null check covers a form whose designer container was never created.
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls. The grid does not let the user add or delete rows,
        /// which keeps row indexes equal to the 55 label keys. Enter triggers Save through
        /// AcceptButton, and Escape triggers Cancel through CancelButton. The name box and the
        /// target combo are placed at the same point, so the constructor can show one in place of
        /// the other.
        /// </summary>
        private void InitializeComponent()
        {
            labelsGrid = new DataGridView();
            originalColumn = new DataGridViewTextBoxColumn();
            translationColumn = new DataGridViewTextBoxColumn();
            lengthColumn = new DataGridViewTextBoxColumn();
            saveButton = new Button();
            nameLabel = new Label();
            mainPanel = new Panel();
            gridPanel = new Panel();
            topPanel = new Panel();
            nameTextBox = new TextBox();
            sourceLabel = new Label();
            targetComboBox = new ComboBox();
            sourceComboBox = new ComboBox();
            cancelButton = new Button();
            ((System.ComponentModel.ISupportInitialize) labelsGrid).BeginInit();
            mainPanel.SuspendLayout();
            gridPanel.SuspendLayout();
            topPanel.SuspendLayout();
            SuspendLayout();
            labelsGrid.AllowUserToAddRows = false;
            labelsGrid.AllowUserToDeleteRows = false;
            labelsGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            labelsGrid.Columns.AddRange(new DataGridViewColumn[]
            {
                originalColumn,
                translationColumn,
                lengthColumn
            });
            labelsGrid.Dock = DockStyle.Fill;
            labelsGrid.Location = new Point(0, 0);
            labelsGrid.Name = ImageToken.ChangeDatabase(323748);
            labelsGrid.Size = new Size(887, 578);
            labelsGrid.TabIndex = 0;
            originalColumn.HeaderText = ImageToken.ChangeDatabase(454458);
            originalColumn.Name = ImageToken.ChangeDatabase(454485);
            originalColumn.Width = 200;
            translationColumn.HeaderText = ImageToken.ChangeDatabase(454498);
            translationColumn.Name = ImageToken.ChangeDatabase(454527);
            translationColumn.Width = 200;
            lengthColumn.HeaderText = ImageToken.ChangeDatabase(454540);
            lengthColumn.Name = ImageToken.ChangeDatabase(157874);
            lengthColumn.Width = 120;
            saveButton.Location = new Point(522, 9);
            saveButton.Name = ImageToken.ChangeDatabase(454573);
            saveButton.Size = new Size(119, 23);
            saveButton.TabIndex = 1;
            saveButton.Text = ImageToken.ChangeDatabase(454608);
            saveButton.UseVisualStyleBackColor = true;
            saveButton.Click += SaveButton_Click;
            nameLabel.AutoSize = true;
            nameLabel.Location = new Point(246, 14);
            nameLabel.Name = ImageToken.ChangeDatabase(454639);
            nameLabel.Size = new Size(72, 13);
            nameLabel.TabIndex = 2;
            nameLabel.Text = ImageToken.ChangeDatabase(454668);
            mainPanel.Controls.Add(gridPanel);
            mainPanel.Controls.Add(topPanel);
            mainPanel.Dock = DockStyle.Fill;
            mainPanel.Location = new Point(0, 0);
            mainPanel.Name = ImageToken.ChangeDatabase(298998);
            mainPanel.Size = new Size(887, 619);
            mainPanel.TabIndex = 4;
            gridPanel.Controls.Add(labelsGrid);
            gridPanel.Dock = DockStyle.Fill;
            gridPanel.Location = new Point(0, 41);
            gridPanel.Name = ImageToken.ChangeDatabase(301416);
            gridPanel.Size = new Size(887, 578);
            gridPanel.TabIndex = 9;
            topPanel.Controls.Add(nameTextBox);
            topPanel.Controls.Add(sourceLabel);
            topPanel.Controls.Add(targetComboBox);
            topPanel.Controls.Add(nameLabel);
            topPanel.Controls.Add(sourceComboBox);
            topPanel.Controls.Add(saveButton);
            topPanel.Controls.Add(cancelButton);
            topPanel.Dock = DockStyle.Top;
            topPanel.Location = new Point(0, 0);
            topPanel.Name = ImageToken.ChangeDatabase(301843);
            topPanel.Size = new Size(887, 41);
            topPanel.TabIndex = 8;
            nameTextBox.Location = new Point(348, 11);
            nameTextBox.Name = ImageToken.ChangeDatabase(454695);
            nameTextBox.Size = new Size(151, 20);
            nameTextBox.TabIndex = 8;
            nameTextBox.TextChanged += NameTextBox_TextChanged;
            sourceLabel.AutoSize = true;
            sourceLabel.Location = new Point(16, 14);
            sourceLabel.Name = ImageToken.ChangeDatabase(275702);
            sourceLabel.Size = new Size(68, 13);
            sourceLabel.TabIndex = 5;
            sourceLabel.Text = ImageToken.ChangeDatabase(454458);
            targetComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            targetComboBox.FormattingEnabled = true;
            targetComboBox.Location = new Point(348, 11);
            targetComboBox.Name = ImageToken.ChangeDatabase(454720);
            targetComboBox.Size = new Size(151, 21);
            targetComboBox.TabIndex = 7;
            sourceComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            sourceComboBox.FormattingEnabled = true;
            sourceComboBox.Location = new Point(90, 11);
            sourceComboBox.Name = ImageToken.ChangeDatabase(454759);
            sourceComboBox.Size = new Size(150, 21);
            sourceComboBox.TabIndex = 6;
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(647, 9);
            cancelButton.Name = ImageToken.ChangeDatabase(302884);
            cancelButton.Size = new Size(75, 23);
            cancelButton.TabIndex = 4;
            cancelButton.Text = ImageToken.ChangeDatabase(314422);
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += CancelButton_Click;
            AcceptButton = saveButton;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cancelButton;
            ClientSize = new Size(887, 619);
            Controls.Add(mainPanel);
            Name = ImageToken.ChangeDatabase(454788);
            Text = ImageToken.ChangeDatabase(454875);
            ((System.ComponentModel.ISupportInitialize) labelsGrid).EndInit();
            mainPanel.ResumeLayout(false);
            gridPanel.ResumeLayout(false);
            topPanel.ResumeLayout(false);
            topPanel.PerformLayout();
            ResumeLayout(false);
        }
    }
}
