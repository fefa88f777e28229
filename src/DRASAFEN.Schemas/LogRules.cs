/*
 * Holds the log rules: each "Log" element found in a rules file or string becomes one XmlLogRule,
 * and the rules are then queried by their "Name" value. The constructor loads the file from the
 * user's application-data folder and records the result. InitLoglist loads the list embedded in
 * the resources when that load failed. Lookups scan the rules in order for a matching name, then
 * read the rule's categories, its LogType object or its own values.
 */
using System;
using System.Xml;
using System.IO;
using DRASAFEN.Schemas.Properties;

namespace DRASAFEN.Schemas
{
  public class LogRules
  {
    public enum ErrorType { eNoError = 0, eFileNotFound = -1, eInvalidXml = -2, eLastError=-999 };
    private const string kLogRulesFile = "loglist.xml";
    protected ErrorType _errorCode = ErrorType.eNoError;

    public XmlItemList Rules { get { return _rules; } }


    public ErrorType GetLastError()
    {
      return _errorCode;
    }

    private XmlItemList _rules = new XmlItemList();
    
    public LogRules()
    {
      // The result is kept for GetLastError; the constructor itself never falls back to the
      // built-in list.
      _errorCode = LoadFromFile();
    }

    /// <summary>
    /// Validation results are ignored here, so a well-formed file that breaks the schema is still
    /// parsed and eNoError returned.
    /// </summary>
    public ErrorType LoadFromFile()
    {
      string filePath = _getDRASAFENSharedFolder() + kLogRulesFile;
      if (File.Exists(filePath))
      {
        XmlDocument doc = new XmlDocument();
        doc.XmlResolver = null;
        // A file that can't be read or parsed is reported, so InitLoglist falls back.
        try
        {
          doc.Load(filePath);
        }
        catch (XmlException)
        {
          return ErrorType.eInvalidXml;
        }
        catch (Exception)
        {
          return ErrorType.eLastError;
        }

        SchemasManager _schemaman = new SchemasManager();
        _schemaman.ValidateXml( doc.InnerXml);

        Parse(doc);
      }
      else
      {
        return ErrorType.eFileNotFound;
      }

      return ErrorType.eNoError;

    }

    /// <summary>
    /// Unlike LoadFromFile, text that fails schema validation is rejected before parsing and leaves
    /// the rules untouched, while valid text adds its rules to any already held, without clearing
    /// them.
    /// </summary>
    public ErrorType LoadFromString(string xml)
    {
      SchemasManager _schemaman = new SchemasManager();
      _schemaman.ValidateXml( xml );
      if (!_schemaman.IsXmlValid)
        return ErrorType.eInvalidXml;
      XmlDocument doc = new XmlDocument();
      doc.XmlResolver = null;
      
      doc.LoadXml(xml);
      Parse(doc);

      return ErrorType.eNoError;
    }

    private void Parse(XmlNode parent)
    {
      XmlNode child = null;

      // Element names are matched case-sensitively, and Log elements are collected at any depth.
      if (parent.NodeType == XmlNodeType.Element && parent.Name == "Log")
        _rules.Add(new XmlLogRule(XmlObject.XmlObjectType.eAttributes, parent));

      child = parent.FirstChild;
      while (child != null)
      {
        Parse(child);
        child = child.NextSibling;
      }
    }

    /// <summary>
    /// Returns the first rule whose Name matches exactly, or null when none does.
    /// </summary>
    public XmlLogRule GetLogRule(string name)
    {
      foreach (XmlLogRule _rule in _rules)
      {
        if ( _rule.Get("Name") == name )
          return _rule;
      }
      return null;
    }

    private string _getDRASAFENSharedFolder()
    {
      //Assume the log list file is placed in shared application folder
      string folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
      return folder + @"\NovAtel Inc\DRASAFEN 3.2.1\";
    }

    /// <summary>
    /// True when any rule with that name lists the category; a rule with no Categories is skipped,
    /// and an unknown name gives false.
    /// </summary>
    protected bool _IsLogOfType(string logName, string category)
    {
      foreach (XmlLogRule _rule in _rules)
      {
        if (_rule.Get("Name") == logName)
        {
          if (_rule.Categories != null)
          {
            foreach (string ruleCategory in _rule.Categories)
            {
              if (category == ruleCategory)
                return true;
            }
          }
        }
      }
      return false;
    }

    public bool _IsINSLog(string logName)
    {
      return _IsLogOfType(logName, "SPAN");
    }

    public bool _IsGPSLog(string p_logName)
    {
      //at this time all the logs that arent considered INS are GPS
      return !_IsINSLog(p_logName);
    }

    public bool _IsRAWLog(string logName)
    {
      return _IsLogOfType(logName, "RAW");
    }

    public bool _IsPVTLog(string logName)
    {
      return _IsLogOfType(logName, "PVT");
    }

    public bool _IsHighSpeedLog(string p_logName)
    {
      // The HighSpeed value is compared case-insensitively with TRUE, so "true" and "True" both
      // count; a matching rule that lacks the value lets the search go on to later rules with the
      // same name.
      foreach (XmlLogRule _rule in _rules)
      {
        if (_rule.Get("Name") == p_logName)
        {
          if (_rule.LogType != null)
          {
            if (_rule.LogType.Exists("HighSpeed"))
            {
              string val = _rule.LogType.Get("HighSpeed");
              return ("TRUE" == val.ToUpper());
            }
          }
        }
      }
      return false;
    }

    public int _GetRawPvtMaxRate(string logName)
    {
      foreach (XmlLogRule _rule in _rules)
      {
        if (_rule.Get("Name") == logName)
        {
          if (_rule.LogType != null)
          {
            // Only rules that have a LogType are considered, but the rate is read from the rule's
            // own values; text that is not an integer makes Convert.ToInt32 throw, and no match
            // gives 0.
            if (_rule.Exists("RawPvtMaxRate"))
            {
              string val = _rule.Get("RawPvtMaxRate");
              return Convert.ToInt32(val);
            }
          }
        }
      }
      return 0;
    }

    /// <summary>
    /// Uses the same lookup as _GetRawPvtMaxRate and returns an empty string when no rule supplies
    /// RawPvtMode.
    /// </summary>
    public string _GetRawPvtMode(string logName)
    {
      foreach (XmlLogRule _rule in _rules)
      {
        if (_rule.Get("Name") == logName)
        {
          if (_rule.LogType != null)
          {
            if (_rule.Exists("RawPvtMode"))
            {
              return _rule.Get("RawPvtMode");
            }
          }
        }
      }
      return "";
    }

    public void InitLoglist()
    {    
      // Only the error code from construction is checked, and the fallback does not update it, so
      // GetLastError still reports the file problem afterwards.
      if (GetLastError() != ErrorType.eNoError)
      {
        LoadFromString(Resources.loglist);
      }
    }
  }
}
