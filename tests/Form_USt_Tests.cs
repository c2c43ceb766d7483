/*
 * xUnit tests that drive the form through its controls, looked up by name, and check both the
 * result text and the saved config.xml. Each test gets its own empty temporary working directory
 * and German culture, so tests share no saved settings and the expected strings use commas.
 */
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace USt_Calc.Tests
{
  public class Form_USt_Tests
  {
    public Form_USt_Tests()
    {
      // xUnit creates a new instance for every test, so each test starts in a fresh directory
      // where no config.xml exists yet.
      string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
      Directory.CreateDirectory(dir);
      Directory.SetCurrentDirectory(dir);
      // de-DE makes N2 print 115,00 and makes parsing accept 12,5.
      Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
    }

    static T Get<T>(Form form, string name) where T : Control
    {
      // Find also searches nested controls. An unknown name returns an empty array, so the [0]
      // throws.
      return (T)form.Controls.Find(name, true)[0];
    }

    static Form_USt Start()
    {
      Form_USt form = new Form_USt();
      // Show raises Load, which runs Init and fills the controls.
      form.Show();
      return form;
    }

    /// <summary>
    /// The third and fourth rows fail on an empty amount and on an unparsable margin. An empty
    /// fixed cost alone counts as 0.
    /// </summary>
    [Theory]
    [InlineData("100", false, false, "10", "5", "Netto: 115,00 €\r\nUSt: 21,85 €\r\nBrutto: 136,85 €")]
    [InlineData("119", true, true, "20", "", "Netto: 120,00 €\r\nUSt: 22,80 €\r\nBrutto: 142,80 €")]
    [InlineData("", false, true, "", "", "Bitte in allen Feldern gültige Zahlen eingeben.")]
    [InlineData("100", false, true, "x", "", "Bitte in allen Feldern gültige Zahlen eingeben.")]
    public void StartShowsDefaultsAndCalculates(string amount, bool gross, bool inEuro, string margin, string fixcost, string result)
    {
      Form_USt form = Start();
      // With no prior file, these are the defaults of a first start: rate 19 and margin in euro.
      Assert.True(File.Exists("config.xml"));
      Assert.Equal("19", Get<TextBox>(form, "textBox_TaxRate").Text);
      Assert.True(Get<RadioButton>(form, "radioButton_Euro").Checked);

      Get<TextBox>(form, "textBox_Amount").Text = amount;
      Get<CheckBox>(form, "checkBox_Gross").Checked = gross;
      // Checking one radio button unchecks the other, which decides which margin box is read.
      Get<RadioButton>(form, inEuro ? "radioButton_Euro" : "radioButton_Percentage").Checked = true;
      Get<TextBox>(form, inEuro ? "textBox_Euro" : "textBox_Percentage").Text = margin;
      Get<TextBox>(form, "textBox_Fixcost").Text = fixcost;
      Get<Button>(form, "button_Calculate").PerformClick();

      Assert.Equal(result, Get<Label>(form, "label_Result").Text);
      form.Dispose();
    }

    [Fact]
    public void ChangedTaxRateIsSavedAtOnce()
    {
      Form_USt form = Start();
      Get<TextBox>(form, "textBox_TaxRate").Text = "7";
      // Raises Validated on the rate box, which saves the rate at once without closing the form.
      form.ValidateChildren();

      Assert.Contains("<rate>7</rate>", File.ReadAllText("config.xml"));
      form.Dispose();
    }

    [Fact]
    public void ClosingSavesAllSettingsForTheNextStart()
    {
      Form_USt form = Start();
      Get<TextBox>(form, "textBox_TaxRate").Text = "7";
      Get<CheckBox>(form, "checkBox_Gross").Checked = true;
      Get<RadioButton>(form, "radioButton_Percentage").Checked = true;
      Get<TextBox>(form, "textBox_Percentage").Text = "12,5";
      // The euro margin is expected back even though percentage is selected.
      Get<TextBox>(form, "textBox_Euro").Text = "3";
      Get<TextBox>(form, "textBox_Fixcost").Text = "4";
      // Close raises FormClosing, which saves every field. The second Start then reads those
      // fields from the same directory.
      form.Close();

      form = Start();
      Assert.Equal("7", Get<TextBox>(form, "textBox_TaxRate").Text);
      Assert.True(Get<CheckBox>(form, "checkBox_Gross").Checked);
      Assert.True(Get<RadioButton>(form, "radioButton_Percentage").Checked);
      Assert.Equal("12,5", Get<TextBox>(form, "textBox_Percentage").Text);
      Assert.Equal("3", Get<TextBox>(form, "textBox_Euro").Text);
      Assert.Equal("4", Get<TextBox>(form, "textBox_Fixcost").Text);
      form.Dispose();
    }

    [Theory]
    [InlineData("<configuration><taxRate>", "beschädigt")]
    [InlineData(null, "nicht vollständig angelegt")]
    public void DamagedOrUnwritableConfigThrowsConfigException(string content, string hint)
    {
      // Content that is not valid XML, or a directory in place of the file, must each lead to a
      // ConfigException containing the given phrase.
      if (content == null)
        Directory.CreateDirectory("config.xml");
      else
        File.WriteAllText("config.xml", content);

      ConfigException ex = Assert.Throws<ConfigException>(() => new ConfigHandler().Init());
      Assert.Contains(hint, ex.Message);
    }
  }
}
