/*
 * Keeps the calculator's settings (tax rate, last selection, margin as euro or percentage, fixed
 * cost) in memory and persists them in an XML file through XmlFileHandler. Init must run first: it
 * sets defaults, creates the handler, and then either writes a new file from those defaults or
 * overwrites them from the existing file. Save and SaveTaxRate then push current property values
 * into named nodes and rewrite the file. Failures while creating or reading are turned into
 * ConfigException, which names the executable's folder and the file to delete.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml;

namespace USt_Calc
{
  class ConfigHandler
  {
    /// <summary>
    /// This is a relative path, so it resolves against the process's current directory.
    /// </summary>
    const string _configPath = "config.xml";

    XmlFileHandler _xmlFileHandler; 

    string _taxRate;
    /// <summary>
    /// The bools are written with ToString ("True"/"False") and read back with Convert.ToBoolean,
    /// so the round trip matches.
    /// </summary>
    bool _lastSelection;

    bool _inEuro;
    string _percentage;
    string _euro;
    string _fixcost;

    public string TaxRate
    {
      get { return _taxRate; }
      set { _taxRate = value; }
    }

    public bool LastSelection
    {
      get { return _lastSelection; }
      set { _lastSelection = value; }
    }

    public bool InEuro
    {
      get { return _inEuro; }
      set { _inEuro = value; }
    }

    public string Percentage
    {
      get { return _percentage; }
      set { _percentage = value; }
    }

    public string Euro
    {
      get { return _euro; }
      set { _euro = value; }
    }

    public string Fixcost
    {
      get { return _fixcost; }
      set { _fixcost = value; }
    }



    /// <summary>
    /// initialisiert den ConfigHandler
    /// </summary>
    /// <exception cref="ConfigException">um fehler in Fensterklasse zu melden</exception>
    public void Init()
    {
      // Defaults are set before the file check so that a new file is written with them; when a
      // file exists, ReadConfig overwrites them.
      _lastSelection    = false;

      _taxRate          = "19";
      _inEuro           = true;
      _percentage       = "";
      _euro             = "";
      _fixcost          = "";

      // Save and SaveTaxRate use this handler, so calling them before Init throws a
      // NullReferenceException.
      _xmlFileHandler   = new XmlFileHandler();

      if (!File.Exists(_configPath))
        CreateConfigFile();
      else
        ReadConfig();
    }



    /// <summary>
    /// legt (im Fehlerfall mit eigener Exception für eindeutige Identifizierung) eine neue Konfigurationsdatei an
    /// </summary>
    /// <exception cref="ConfigException"/>
    private void CreateConfigFile()
    {
      try
      {
        // The layout is a configuration root with taxRate(rate, lastSelection), marge(inEuro,
        // percentage, euro) and fixcost; ReadConfig's XPaths and Save's node names depend on these
        // exact element names.
        _xmlFileHandler.InitNewXmlFile(_configPath, "configuration");

        XmlNode taxRateNode     = _xmlFileHandler.CreateNode("taxRate");
        XmlNode rateNode        = _xmlFileHandler.CreateNode("rate", TaxRate);
        XmlNode lastSelecNode   = _xmlFileHandler.CreateNode("lastSelection", LastSelection.ToString());

        _xmlFileHandler.AppendToParentNode(taxRateNode, rateNode);
        _xmlFileHandler.AppendToParentNode(taxRateNode, lastSelecNode);
        _xmlFileHandler.AppendToRoot(taxRateNode);

        XmlNode margeNode       = _xmlFileHandler.CreateNode("marge");
        XmlNode inEuroNode      = _xmlFileHandler.CreateNode("inEuro", InEuro.ToString());
        XmlNode percentageNode  = _xmlFileHandler.CreateNode("percentage", Percentage);
        XmlNode euroNode        = _xmlFileHandler.CreateNode("euro", Euro);

        _xmlFileHandler.AppendToParentNode(margeNode, inEuroNode);
        _xmlFileHandler.AppendToParentNode(margeNode, percentageNode);
        _xmlFileHandler.AppendToParentNode(margeNode, euroNode);
        _xmlFileHandler.AppendToRoot(margeNode);

        XmlNode fixcostNode     = _xmlFileHandler.CreateNode("fixcost", Fixcost);

        _xmlFileHandler.AppendToRoot(fixcostNode);
        _xmlFileHandler.SaveNewXmlFile();
      }
      catch
      {
        Assembly assembly           = Assembly.GetExecutingAssembly();
        string path                 = assembly.Location;
        // For example, if Location is "C:\App\USt_Calc.exe" and the module name is "USt_Calc.exe",
        // pos is 7 and Substring yields "C:\App\".
        int pos                     = path.IndexOf(assembly.ManifestModule.Name);

        throw new ConfigException("Die Konfigurationsdatei konnte nicht vollständig angelegt werden.",
                                  path.Substring(0, pos), _configPath);
      }
    }



    /// <summary>
    /// liest (im Fehlerfall mit eigener Exception für eindeutige Identifizierung) die Konfigurationsdatei aus
    /// </summary>
    /// <exception cref="ConfigException"/>
    private void ReadConfig()
    {
      try
      {
        _xmlFileHandler.LoadXmlFile(_configPath);

        // Throwing here routes a corrupt file into the same catch, so it surfaces as a
        // ConfigException.
        if (_xmlFileHandler.FileIsCorrupt)
          throw new Exception("Die letzten Einstellungen können nicht eingelesen werden.");

        // Called after loading and before any GetInnerText query.
        _xmlFileHandler.InitReading();

        TaxRate         = _xmlFileHandler.GetInnerText("//taxRate/rate");
        // Convert.ToBoolean throws a FormatException on text other than true/false, and that lands
        // in the catch as a damaged-file error.
        LastSelection   = Convert.ToBoolean(_xmlFileHandler.GetInnerText("//taxRate/lastSelection"));
        InEuro          = Convert.ToBoolean(_xmlFileHandler.GetInnerText("//marge/inEuro"));
        Percentage      = _xmlFileHandler.GetInnerText("//marge/percentage");
        Euro            = _xmlFileHandler.GetInnerText("//marge/euro");
        Fixcost         = _xmlFileHandler.GetInnerText("//fixcost");
      }
      catch
      {
        Assembly assembly           = Assembly.GetExecutingAssembly();
        string path                 = assembly.Location;
        int pos                     = path.IndexOf(assembly.ManifestModule.Name);

        throw new ConfigException("Die Konfigurationsdatei ist beschädigt.", 
                                  path.Substring(0, pos), _configPath);
      }
    }



    /// <summary>
    /// sichert bei Beendigung alle Konfigurationsdatei relevanter Parameter
    /// </summary>
    internal void Save()
    {
      // Save has no try/catch, so write failures propagate as ordinary exceptions rather than as
      // ConfigException.
      _xmlFileHandler.UpdateNode("rate", TaxRate);
      _xmlFileHandler.UpdateNode("lastSelection", LastSelection.ToString());
      _xmlFileHandler.UpdateNode("inEuro", InEuro.ToString());
      _xmlFileHandler.UpdateNode("percentage", Percentage);
      _xmlFileHandler.UpdateNode("euro", Euro);
      _xmlFileHandler.UpdateNode("fixcost", Fixcost);
      _xmlFileHandler.SaveXmlFile(_configPath);
    }



    /// <summary>
    /// speichert bei Änderung des Steuersatzes die Konfigurationsdatei ab
    /// </summary>
    internal void SaveTaxRate()
    {
      // Only the rate node is refreshed; the other nodes keep whatever the document last held when
      // the file is written.
      _xmlFileHandler.UpdateNode("rate", TaxRate);
      _xmlFileHandler.SaveXmlFile(_configPath);
    }
  }
}
