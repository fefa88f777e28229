/*
 * Validates XML text against the schemas embedded in the assembly and collects the warnings and
 * errors the reader reports. The schema set is static and is filled on the first construction, so
 * every instance shares it. ValidateXml resets only the validity flag. The status code and message
 * are cleared only when read, so they accumulate across validations until then.
 */
using System.Collections;
using System.Xml;
using System.Xml.Schema;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System.Resources;

using DRASAFEN.Utils;

namespace DRASAFEN.Schemas
{
  public class SchemasManager
  {
    int _statusCode = 0;
    public bool IsXmlValid
    {
      get { return _isXmlValid; }
    }
    private string _statusMessage = "";
    private bool _isXmlValid = true;
    private static XmlSchemaSet _schemaSet = new XmlSchemaSet();
    private static bool _initialized = false;

    public SchemasManager()
    {
      if (!_initialized)
      {
        Assembly _assembly = Assembly.GetExecutingAssembly();
        // Each entry in the embedded resource set holds one schema as text, which is read and
        // added to the shared set.
        using (Stream _stream = _assembly.GetManifestResourceStream("DRASAFEN.Schemas.Schemas.resources"))
        using (ResourceReader _reader = new ResourceReader(_stream))
        {
          foreach (DictionaryEntry _entry in _reader)
          {
            string _data = _entry.Value.ToString();
            _schemaSet.Add(XmlSchema.Read(new StringReader(_data), null));
          }
        }
        _initialized = true;
      }
    }

    public int StatusCode
    {
      // Reading returns the code and resets it to 0, so a second read right after gives 0.
      get { int _tmp = _statusCode; _statusCode = 0; return _tmp; }
    }

    public string StatusMessage
    {
      get { string _tmp = _statusMessage; _statusMessage = ""; return _tmp; }
    }

    // Validates the xml at given content with embedded schema. 
    // Returns True or False. Also sets _isXmlValid property.
    public bool ValidateXml(string xmlContent)
    {
      _isXmlValid = true;
      XmlReader _reader = null;
      XmlReaderSettings _settings = new XmlReaderSettings();
      // Schema validation makes the reader raise events to _ValidationCallBack rather than throw
      // for schema problems.
      _settings.ValidationType = ValidationType.Schema;
      _settings.ValidationEventHandler += new ValidationEventHandler(_ValidationCallBack);
      _settings.Schemas.Add(_schemaSet);

      // Empty input is reported invalid without parsing, and no status code or message is set.
      // Text that is not well-formed is reported invalid too.
      if (xmlContent.Length > 0)
      {
        _reader = XmlReader.Create(new StringReader(xmlContent), _settings);
        // Reading to the end drives validation of the whole document; only a well-formedness error
        // throws here.
        try
        {
          while (_reader.Read()) ;
        }
        catch (XmlException)
        {
          _isXmlValid = false;
        }
        if (_reader != null)
          _reader.Close();
      }
      else
      {
        _isXmlValid = false;
      }

      return _isXmlValid;
    }

    private void _ValidationCallBack(object sender, ValidationEventArgs args)
    {
      // Only the first event sets the code, to -1 for a warning or -2 for an error; later events
      // only add to the message.
      switch (args.Severity)
      {
        case XmlSeverityType.Warning:
          if (_statusCode == 0)
            _statusCode = -1;
          _statusMessage += "Warning: " + args.Message + "\n";
          Logging.logThis("XML parser warning: " + args.Message, EventLogEntryType.Warning);
          break;
        case XmlSeverityType.Error:
          if (_statusCode == 0) 
            _statusCode = -2;
          _statusMessage += "Error: " + args.Message + "\n";
          Logging.logThis("XML parser error: " + args.Message, EventLogEntryType.Error);
          // Warnings leave the result valid; only errors make it invalid.
          _isXmlValid = false;
          break;
      }
    }
  }
}
