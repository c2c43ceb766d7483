/*
 * Calculates net, VAT and gross from an amount, a tax rate, a margin and a fixed cost, using
 * settings loaded through a ConfigHandler when the window opens. The tax rate is saved as soon as
 * it is validated, and all fields are saved when the window closes. Both saving handlers do
 * nothing while the handler field is null, which is the case after a failed load.
 */
using System;
using System.Windows.Forms;

namespace USt_Calc
{
  public partial class Form_USt : Form
  {
    ConfigHandler _configHandler;

    public Form_USt()
    {
      InitializeComponent();
    }



    /// <summary>
    /// liest die Konfiguration ein und zeigt sie an, beendet im Fehlerfall das Programm
    /// </summary>
    private void Form_USt_Load(object sender, EventArgs e)
    {
      ConfigHandler configHandler = new ConfigHandler();
      try
      {
        configHandler.Init();
      }
      catch (ConfigException ex)
      {
        MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        Close();
        return;
      }
      // Assigned only after Init succeeds, because the Close above raises FormClosing, which must
      // then find null and save nothing.
      _configHandler                  = configHandler;

      textBox_TaxRate.Text            = _configHandler.TaxRate;
      checkBox_Gross.Checked          = _configHandler.LastSelection;
      radioButton_Euro.Checked        = _configHandler.InEuro;
      radioButton_Percentage.Checked  = !_configHandler.InEuro;
      textBox_Percentage.Text         = _configHandler.Percentage;
      textBox_Euro.Text               = _configHandler.Euro;
      textBox_Fixcost.Text            = _configHandler.Fixcost;
    }



    /// <summary>
    /// berechnet Netto, USt und Brutto oder gibt bei ungültiger Eingabe einen Hinweis aus
    /// </summary>
    private void button_Calculate_Click(object sender, EventArgs e)
    {
      decimal amount, rate, margin, fixcost;
      // Only the box of the selected radio button is read; the other keeps its text but is
      // ignored.
      TextBox marginBox = radioButton_Euro.Checked ? textBox_Euro : textBox_Percentage;

      // An empty amount or tax rate fails, while an empty margin or fixed cost counts as 0.
      // Parsing follows the current culture.
      if (!decimal.TryParse(textBox_Amount.Text, out amount) || !decimal.TryParse(textBox_TaxRate.Text, out rate)
          || !TryParseOrZero(marginBox.Text, out margin) || !TryParseOrZero(textBox_Fixcost.Text, out fixcost))
      {
        label_Result.Text = "Bitte in allen Feldern gültige Zahlen eingeben.";
        return;
      }

      // A gross amount is first reduced to its net part: 119 at 19 % gives 119 × 100 / 119 = 100.
      decimal netBase   = checkBox_Gross.Checked ? amount * 100 / (100 + rate) : amount;
      // A percentage margin applies to the base only, and the fixed cost is added after it: base
      // 100 with 10 % and 5 gives 115, which yields VAT 21.85 and gross 136.85.
      decimal netto     = netBase + (radioButton_Euro.Checked ? margin : netBase * margin / 100) + fixcost;
      decimal ust       = netto * rate / 100;

      label_Result.Text = string.Format("Netto: {0:N2} €\r\nUSt: {1:N2} €\r\nBrutto: {2:N2} €", netto, ust, netto + ust);
    }



    /// <summary>
    /// liest eine Zahl ein, ein leeres Feld zählt als 0
    /// </summary>
    private static bool TryParseOrZero(string text, out decimal value)
    {
      value = 0;
      // Whitespace-only text returns true with the 0 set above. Otherwise decimal.TryParse
      // decides.
      return text.Trim().Length == 0 || decimal.TryParse(text, out value);
    }



    /// <summary>
    /// speichert einen geänderten Steuersatz sofort ab
    /// </summary>
    private void textBox_TaxRate_Validated(object sender, EventArgs e)
    {
      // Skips saving when the rate is unchanged or loading failed.
      if (_configHandler == null || textBox_TaxRate.Text == _configHandler.TaxRate)
        return;

      _configHandler.TaxRate = textBox_TaxRate.Text;
      // Only the rate is stored here; FormClosing stores the rest.
      _configHandler.SaveTaxRate();
    }



    /// <summary>
    /// übergibt beim Schließen alle Eingaben an den ConfigHandler und sichert sie
    /// </summary>
    private void Form_USt_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (_configHandler == null)
        return;

      _configHandler.TaxRate        = textBox_TaxRate.Text;
      _configHandler.LastSelection  = checkBox_Gross.Checked;
      _configHandler.InEuro         = radioButton_Euro.Checked;
      _configHandler.Percentage     = textBox_Percentage.Text;
      _configHandler.Euro           = textBox_Euro.Text;
      _configHandler.Fixcost        = textBox_Fixcost.Text;
      _configHandler.Save();
    }
  }
}
