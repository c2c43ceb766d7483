/*
 * Builds a German error message that names the folder and file the user should delete.
 */
using System;

namespace USt_Calc
{
  class ConfigException : Exception
  {
    string _msg;

    /// <summary>
    /// Hides Exception.Message, so only a reference typed as ConfigException sees the composed
    /// text.
    /// </summary>
    public new string Message
    {
      get { return _msg; }
      set { _msg = value; }
    }

    public ConfigException(string hint, string path, string filename)
    {
      _msg = hint + " Ursache könnten fehlende Schreibrechte\r\nfür den Ordner '" + path + "' sein.\r\nBitte in diesem Ordner die Datei '" + filename + "' löschen und anschließend das ursächliche Problem beheben.";
    }
  }
}
