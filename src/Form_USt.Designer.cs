namespace USt_Calc
{
  partial class Form_USt
  {
    #region Vom Windows Form-Designer generierter Code

    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      this.label_Amount = new System.Windows.Forms.Label();
      this.textBox_Amount = new System.Windows.Forms.TextBox();
      this.checkBox_Gross = new System.Windows.Forms.CheckBox();
      this.label_TaxRate = new System.Windows.Forms.Label();
      this.textBox_TaxRate = new System.Windows.Forms.TextBox();
      this.radioButton_Percentage = new System.Windows.Forms.RadioButton();
      this.textBox_Percentage = new System.Windows.Forms.TextBox();
      this.radioButton_Euro = new System.Windows.Forms.RadioButton();
      this.textBox_Euro = new System.Windows.Forms.TextBox();
      this.label_Fixcost = new System.Windows.Forms.Label();
      this.textBox_Fixcost = new System.Windows.Forms.TextBox();
      this.button_Calculate = new System.Windows.Forms.Button();
      this.label_Result = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // label_Amount
      // 
      this.label_Amount.Location = new System.Drawing.Point(12, 15);
      this.label_Amount.Name = "label_Amount";
      this.label_Amount.Size = new System.Drawing.Size(110, 20);
      this.label_Amount.TabIndex = 0;
      this.label_Amount.Text = "Betrag in €:";
      // 
      // textBox_Amount
      // 
      this.textBox_Amount.Location = new System.Drawing.Point(130, 12);
      this.textBox_Amount.Name = "textBox_Amount";
      this.textBox_Amount.Size = new System.Drawing.Size(150, 20);
      this.textBox_Amount.TabIndex = 1;
      // 
      // checkBox_Gross
      // 
      this.checkBox_Gross.Location = new System.Drawing.Point(130, 38);
      this.checkBox_Gross.Name = "checkBox_Gross";
      this.checkBox_Gross.Size = new System.Drawing.Size(150, 20);
      this.checkBox_Gross.TabIndex = 2;
      this.checkBox_Gross.Text = "Betrag ist brutto";
      // 
      // label_TaxRate
      // 
      this.label_TaxRate.Location = new System.Drawing.Point(12, 67);
      this.label_TaxRate.Name = "label_TaxRate";
      this.label_TaxRate.Size = new System.Drawing.Size(110, 20);
      this.label_TaxRate.TabIndex = 3;
      this.label_TaxRate.Text = "USt-Satz in %:";
      // 
      // textBox_TaxRate
      // 
      this.textBox_TaxRate.Location = new System.Drawing.Point(130, 64);
      this.textBox_TaxRate.Name = "textBox_TaxRate";
      this.textBox_TaxRate.Size = new System.Drawing.Size(150, 20);
      this.textBox_TaxRate.TabIndex = 4;
      this.textBox_TaxRate.Validated += new System.EventHandler(this.textBox_TaxRate_Validated);
      // 
      // radioButton_Percentage
      // 
      this.radioButton_Percentage.Location = new System.Drawing.Point(12, 90);
      this.radioButton_Percentage.Name = "radioButton_Percentage";
      this.radioButton_Percentage.Size = new System.Drawing.Size(110, 20);
      this.radioButton_Percentage.TabIndex = 5;
      this.radioButton_Percentage.Text = "Marge in %";
      // 
      // textBox_Percentage
      // 
      this.textBox_Percentage.Location = new System.Drawing.Point(130, 90);
      this.textBox_Percentage.Name = "textBox_Percentage";
      this.textBox_Percentage.Size = new System.Drawing.Size(150, 20);
      this.textBox_Percentage.TabIndex = 6;
      // 
      // radioButton_Euro
      // 
      this.radioButton_Euro.Location = new System.Drawing.Point(12, 116);
      this.radioButton_Euro.Name = "radioButton_Euro";
      this.radioButton_Euro.Size = new System.Drawing.Size(110, 20);
      this.radioButton_Euro.TabIndex = 7;
      this.radioButton_Euro.Text = "Marge in €";
      // 
      // textBox_Euro
      // 
      this.textBox_Euro.Location = new System.Drawing.Point(130, 116);
      this.textBox_Euro.Name = "textBox_Euro";
      this.textBox_Euro.Size = new System.Drawing.Size(150, 20);
      this.textBox_Euro.TabIndex = 8;
      // 
      // label_Fixcost
      // 
      this.label_Fixcost.Location = new System.Drawing.Point(12, 145);
      this.label_Fixcost.Name = "label_Fixcost";
      this.label_Fixcost.Size = new System.Drawing.Size(110, 20);
      this.label_Fixcost.TabIndex = 9;
      this.label_Fixcost.Text = "Fixkosten in €:";
      // 
      // textBox_Fixcost
      // 
      this.textBox_Fixcost.Location = new System.Drawing.Point(130, 142);
      this.textBox_Fixcost.Name = "textBox_Fixcost";
      this.textBox_Fixcost.Size = new System.Drawing.Size(150, 20);
      this.textBox_Fixcost.TabIndex = 10;
      // 
      // button_Calculate
      // 
      this.button_Calculate.Location = new System.Drawing.Point(130, 168);
      this.button_Calculate.Name = "button_Calculate";
      this.button_Calculate.Size = new System.Drawing.Size(150, 23);
      this.button_Calculate.TabIndex = 11;
      this.button_Calculate.Text = "Berechnen";
      this.button_Calculate.Click += new System.EventHandler(this.button_Calculate_Click);
      // 
      // label_Result
      // 
      this.label_Result.Location = new System.Drawing.Point(12, 200);
      this.label_Result.Name = "label_Result";
      this.label_Result.Size = new System.Drawing.Size(268, 50);
      this.label_Result.TabIndex = 12;
      this.label_Result.Text = "";
      // 
      // Form_USt
      // 
      this.ClientSize = new System.Drawing.Size(292, 262);
      this.Controls.Add(this.label_Amount);
      this.Controls.Add(this.textBox_Amount);
      this.Controls.Add(this.checkBox_Gross);
      this.Controls.Add(this.label_TaxRate);
      this.Controls.Add(this.textBox_TaxRate);
      this.Controls.Add(this.radioButton_Percentage);
      this.Controls.Add(this.textBox_Percentage);
      this.Controls.Add(this.radioButton_Euro);
      this.Controls.Add(this.textBox_Euro);
      this.Controls.Add(this.label_Fixcost);
      this.Controls.Add(this.textBox_Fixcost);
      this.Controls.Add(this.button_Calculate);
      this.Controls.Add(this.label_Result);
      this.Name = "Form_USt";
      this.Text = "USt-Rechner";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_USt_FormClosing);
      this.Load += new System.EventHandler(this.Form_USt_Load);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Label label_Amount;
    private System.Windows.Forms.TextBox textBox_Amount;
    private System.Windows.Forms.CheckBox checkBox_Gross;
    private System.Windows.Forms.Label label_TaxRate;
    private System.Windows.Forms.TextBox textBox_TaxRate;
    private System.Windows.Forms.RadioButton radioButton_Percentage;
    private System.Windows.Forms.TextBox textBox_Percentage;
    private System.Windows.Forms.RadioButton radioButton_Euro;
    private System.Windows.Forms.TextBox textBox_Euro;
    private System.Windows.Forms.Label label_Fixcost;
    private System.Windows.Forms.TextBox textBox_Fixcost;
    private System.Windows.Forms.Button button_Calculate;
    private System.Windows.Forms.Label label_Result;
  }
}
