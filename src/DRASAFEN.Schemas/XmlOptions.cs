/*
 * Loads, holds and saves the shared options file: preferences, a list of configurations, and a
 * list of groups that each carry logs and ports. Load reads the file, logs schema violations,
 * clears what an earlier load read, then walks every node depth first. Each "preferences",
 * "configuration" or "group" element it meets fills the matching collection. Save goes the other
 * way, building a fresh "drasafen/options" tree from the three collections and writing it with
 * indentation. XmlLogRule and XmlGroup parse their own nodes on construction, so the tree is read
 * in one pass with no later setup call.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using System.Linq;
using DRASAFEN.Utils;

namespace DRASAFEN.Schemas {

    //------------------------------------------------------------------
    // parsing the <drasafen/options> node from drasafen options (options.xml) file
    public class DRASAFENOptions {
        const string kOptionsFile = "options.xml";         // options file name and location
        public enum ErrorType {                          // set describing errors
            eNoError       = 0,                            // no error
            eFileNotFound  = -1,                           // options file not found
            eInvalidXml    = -2,                           // invalid XML format
            eLastError     = -999,                         // last generic error message (system error)
        }

        // *** START ACCESS FUNCTIONS ***
        protected ErrorType _errorCode;
        /// <summary>
        /// Holds only the result of the load made by the constructor; a later direct call to Load
        /// returns its code without updating this value.
        /// </summary>
        public ErrorType GetLastError() {
            return _errorCode;
        }

        XmlObject _preferences = new XmlObject("preferences", XmlObject.XmlObjectType.eElements);
        public XmlObject Preferences {
            get { return _preferences; }
        }

        XmlConfigurations _configurations = new XmlConfigurations();
        public XmlConfigurations Configurations {
            get { return _configurations; }
        }

        XmlGroups _groups = new XmlGroups();
        public XmlGroups Groups {
            get { return _groups; }
        }

        //-------------------------------------------------------------------
        public DRASAFENOptions() {
            // A missing or schema-invalid file does not throw here; the constructor still
            // completes and the outcome is kept for GetLastError.
            _errorCode = Load();                                   // build options from file
        }

        // *********************************
        public virtual void Clear() {
            _preferences.Clear();
            _configurations.Clear();
            _groups.Clear();
        }

        // *********************************
        public void Dump() {
            _preferences.Dump();
            _configurations.Dump();
            _groups.Dump();
        }

        // *********************************
        public ErrorType Load() {
            // The folder string is joined directly to the file name, so the returned folder path
            // has to end with a separator for the path to be right.
            String filePath = DRASAFENFolder._getDRASAFENSharedFolder() + kOptionsFile;

            // When the file is absent the method returns at once and the collections keep whatever
            // they held before.
            if (File.Exists(filePath)) {
                XmlDocument doc = new XmlDocument();
                // With no resolver, external DTDs and entities named in the file are not fetched
                // while loading.
                doc.XmlResolver = null;
                doc.Load(filePath);

                Logging.logThis("starting to parse " + filePath, System.Diagnostics.EventLogEntryType.Information);

                // always validate the schema and log any violations
                SchemasManager schemasManager = new SchemasManager();
                // Validation only records and logs problems; parsing below runs even when the
                // schema check fails.
                schemasManager.ValidateXml(doc.InnerXml);
 
                // The walk starts at the document node, so the matching elements are found at any
                // depth. What an earlier load read is cleared first.
                Clear();
                Parse(doc);

                Logging.logThis("finished to parse " + filePath, System.Diagnostics.EventLogEntryType.Information);

                // The invalid-schema code is returned after parsing, so the collections already
                // hold whatever could be read from the file.
                if (!schemasManager.IsXmlValid)
                    return DRASAFENOptions.ErrorType.eInvalidXml;
            } else {
                return ErrorType.eFileNotFound;
            }

            return ErrorType.eNoError;
        }

        // *********************************
        public ErrorType Save() {
            String filePath = DRASAFENFolder._getDRASAFENSharedFolder() + kOptionsFile;

            XmlDocument doc = new XmlDocument();
            // Build appends the root element, so DocumentElement is available for the declaration
            // step that follows.
            Build(doc);                                    // build in memory

            // insert document declaration at the beginning of the root (has to be the first child in the doc) 
            XmlDeclaration dec = doc.CreateXmlDeclaration("1.0", null, null);
            XmlElement root = doc.DocumentElement;
            doc.InsertBefore(dec, root);
            // insert document declaration at the beginning of the root (ends) 

            // save xml to file
            using (StringWriter strWriter = new StringWriter()) {
              // The document is first rendered to a string with indentation, then that text is
              // written to the file in one write.
              using (XmlTextWriter xmlWriter= new XmlTextWriter(strWriter)) {
                xmlWriter.Formatting = Formatting.Indented;
                doc.WriteTo(xmlWriter);

                StreamWriter writer = new StreamWriter(filePath);
                writer.Write(strWriter.ToString());
                writer.Close();
              }
            }

            // Every call that returns reports success; no error code other than eNoError comes
            // from this method.
            return ErrorType.eNoError;
        }

        // *** END ACCESS FUNCTIONS ***

        //*********************************
        void Parse(XmlNode parent) {
            // Recursion continues into matched elements too, so a "configuration" nested inside
            // another element at any depth is still collected.
            XmlNode child = null;

            if (parent.NodeType == XmlNodeType.Element) {
                if (parent.Name == "preferences") {
                    // Each "preferences" element replaces the previous object, so with several in
                    // the file the last one read wins.
                    _preferences = new XmlObject(XmlObject.XmlObjectType.eElements, parent);         
                }

                if (parent.Name == "configuration") {                                                   // configuration
                    _configurations.Add(new XmlObject(XmlObject.XmlObjectType.eElements, parent));
                }

                if (parent.Name == "group") {
                    // Groups are read in attribute form, while preferences and configurations use
                    // element form.
                    _groups.Add(new XmlGroup(XmlObject.XmlObjectType.eAttributes, parent));
                }
            }

            child = parent.FirstChild;
            while (child != null)
            {
                Parse(child);
                child = child.NextSibling;
            }
        }

        //*********************************
        void Build(XmlDocument doc) {

            // The xmlns value is added as a plain attribute on an element created without a
            // namespace, so it appears in the output text only.
            XmlElement drasafenNode = doc.CreateElement("drasafen");
            XmlAttribute attribute = doc.CreateAttribute("xmlns");
            attribute.Value = "welterex:drasafen";
            drasafenNode.Attributes.Append(attribute);

            XmlElement optionsNode = doc.CreateElement("options");                    // create 'options' parent node
            drasafenNode.AppendChild(optionsNode);

            _preferences.Build(doc, optionsNode);                               // add 'preferences'

            _configurations.Build(doc, optionsNode);                            // add 'configurations'

            _groups.Build(doc, optionsNode);                                    // add 'groups'

            // The root is attached last, after all three collections have been written under
            // "options"; the output order is preferences, configurations, groups.
            doc.AppendChild(drasafenNode);
        }
    }

    //------------------------------------------------------------------
    // object related to 'configurations' node described in XSD
    public class XmlConfigurations : XmlItemList {

        public XmlConfigurations() {
            
        }

        //*********************************
        public int AddItem() {
            // A new configuration starts with serial-port defaults plus network and playback
            // fields; numbers are stored as decimals.
            XmlObject item = new XmlObject("configuration", XmlObject.XmlObjectType.eElements);
            String        newName = GetNewName("CONFIG");                               // get new name

            item.Set("name", newName);
            item.Set("updateLogDefinitions", 0m);
            item.Set("type", "Serial");
            item.Set("port", "COM1");
            item.Set("baudRate", 115200m);
            item.Set("readOnly", 0m);
            item.Set("maxMessageSpacing", 0m);
            item.Set("hardwareHandshaking", 0m);
            item.Set("passive", 0m);
            item.Set("playbackFile", "");
            item.Set("playbackSpeed", 100m);
            item.Set("loopPlayback", 0m);
            item.Set("ipAddress", "192.168.1.100");
            item.Set("ipPort", 3000m);
            item.Set("ipProtocol", "TCP");

            Add(item);
            // The returned position is Count - 1, which relies on Add placing the item at the end
            // of the list.
            return Count - 1;
        }

        //*********************************
        public override int DuplicateItem(int position) {
            // The copy is appended first and renamed afterwards, so the item at position keeps its
            // own name.
            Add(this[position].Copy());

            String        newName = GetNewName("CONFIG");   // get new name
            int             index = Count - 1;

            this[index].Set("name", newName);       // the copy takes the new name

            return index;
        }
    }

    //------------------------------------------------------------------
    //------------------------------------------------------------------
    // object related to 'triggers' node described in XSD
    public class XmlLogRule: XmlObject {
      private XmlObject        _logType;
      private XmlObject        _defaultTriggers;
      /// <summary>
      /// Filled in document order; duplicates are kept.
      /// </summary>
      private List<string>     _validTriggers = new List<string>();
      /// <summary>
      /// Maps a group attribute value to the trigger texts listed under it, in document order.
      /// </summary>
      private Dictionary<string, List<string>> _invalidTriggers = new Dictionary<string, List<string>>();
      private List<string>     _categories = new List<string>();

      public XmlObject LogType { 
        get { return _logType;} 
      }
      public XmlObject DefaultTriggers {
        get { return _defaultTriggers; }
      }
      public List<string> ValidTriggers {
        get { return _validTriggers; }
      }
      public Dictionary<string, List<string>> InvalidTriggers {
        get { return _invalidTriggers; }
      }
      public List<string> Categories {
        get { return _categories; }
      }

      /// <summary>
      /// Field initializers run before the base constructor, so the lists already exist when Parse
      /// fills them.
      /// </summary>
      public XmlLogRule(XmlObject.XmlObjectType type, XmlNode parent)
         : base(type, parent) {
           Parse(parent);
      }

      private void Parse(XmlNode parent) {
        XmlNode child = null;
        
        if (parent.NodeType == XmlNodeType.Element) {
          if (parent.Name == "DefaultTrigger") {
            // If several "DefaultTrigger" or "Type" elements occur, the last one read replaces the
            // earlier ones.
            _defaultTriggers = new XmlObject(XmlObject.XmlObjectType.eAttributes, parent);
          }  else if (parent.Name == "Type") {
            _logType = new XmlObject(XmlObject.XmlObjectType.eAttributes, parent);
          } else if (parent.Name == "ValidTriggers") {
            child = parent.FirstChild;
            while (child != null) {
              // Get the Marker of the trigger
              _validTriggers.Add(((XmlText) child.FirstChild).Value);
              child = child.NextSibling;
            }
          } else if (parent.Name == "InvalidTriggers") {
            child = parent.FirstChild;
            while (child != null) {
              // Get the group attribute
              XmlAttributeCollection attrs = child.Attributes;
              // Triggers with no group attribute are filed under the empty-string group key.
              string grp = "";
              if (attrs != null && attrs["group"] != null)
              {
                  grp = attrs["group"].Value;
              }
              // Parse
              List<string> triggers;
              // Get-or-create: an existing list is reused so triggers of one group gather
              // together. For example, two triggers in group "A" and one with no group give {"A":
              // [t1, t2], "": [t3]}.
              if (_invalidTriggers.ContainsKey(grp))
              {
                  _invalidTriggers.TryGetValue(grp, out triggers); 
              }
              else
              {
                  triggers = new List<string>();
              }
               
              // Get the Marker of the trigger
              triggers.Add(((XmlText) child.FirstChild).Value);
              
              // Storing the list back is needed for a new group; for an existing one it reassigns
              // the same list.
              _invalidTriggers[grp] = triggers;
              
              child = child.NextSibling;
            }
          } else if (parent.Name == "Category") {
            child = parent.FirstChild;
            while (child != null) {
              // Unlike the trigger lists, the children of "Category" are themselves cast to text
              // nodes, not their first children.
              _categories.Add(((XmlText) child).Value);
              child = child.NextSibling;
            }
          }
        }
        
        // After the named cases the walk descends into every child, including ones already
        // handled, so matches nested at any depth are also read.
        child = parent.FirstChild;
        
        while (child != null) {
          Parse(child);
          child = child.NextSibling;
        }
      }
   }

  //------------------------------------------------------------------
  // object related to 'ports' node described in XSD
  public class XmlGroupPorts : XmlItemList {

      public XmlGroupPorts() {

      }

      //*********************************
      public int AddItem(params object[] values) {
          // Values are taken by position, so at least eleven arguments are required, each a
          // string; fewer throw IndexOutOfRangeException and other types throw
          // InvalidCastException.
          XmlObject item = new XmlObject("port", XmlObject.XmlObjectType.eAttributes);

          item.Set("name", (string)values[0]);
          item.Set("power", (string)values[1]);
          item.Set("baudRate", (string)values[2]);
          item.Set("parity", (string)values[3]);
          item.Set("dataBits", (string)values[4]);
          item.Set("stopBits", (string)values[5]);
          item.Set("handshake", (string)values[6]);
          item.Set("echo", (string)values[7]);
          item.Set("breaks", (string)values[8]);
          item.Set("rxType", (string)values[9]);
          item.Set("txType", (string)values[10]);
          
          Add(item);
          return Count - 1;
      }
  }

  //------------------------------------------------------------------
  // object related to 'group' node described in XSD
  public class XmlGroup : XmlObject {

      XmlLogs _logs = new XmlLogs();
      public XmlLogs Logs {
          get { return _logs; }
      }
      
      XmlGroupPorts _ports = new XmlGroupPorts();
      public XmlGroupPorts Ports {
          get { return _ports; }
      }

      /// <summary>
      /// The base object reads the group's own data from the node; Parse then collects its log and
      /// port children.
      /// </summary>
      public XmlGroup(XmlObject.XmlObjectType type, XmlNode parent) : base(type, parent) {
          Parse(parent);
      }

      public XmlGroup(string name, XmlObject.XmlObjectType type)
          : base(name, type) {
      }

      // Create a copy of this object including the logs and ports collection.
      public XmlGroup Copy() {
          // A new attribute-form "group" receives the base data through CopyTo, then copies of the
          // logs and ports go into its own collections.
          XmlGroup copy = new XmlGroup("group", XmlObject.XmlObjectType.eAttributes);
          
          CopyTo(copy);
          _logs.CopyTo(copy.Logs);
          _ports.CopyTo(copy.Ports);

          return copy;
      }

      // Clear the contents (spec data, logs and ports) of the object.
      public override void Clear() {
          // The base data is cleared first, then both child collections, so nothing from the old
          // group remains.
          base.Clear();

          _logs.Clear();
          _ports.Clear();
      }

      // *********************************
      public override void Dump() {
          base.Dump();

          _logs.Dump();
          _ports.Dump();
      }

      // *********************************
      public void AddDefaultPorts() {
          // Clearing first means any existing ports are replaced by exactly these three entries,
          // which share the same settings.
          Ports.Clear();
          Ports.AddItem("COM1", "DEFAULT", "DEFAULT", "NONE", "8", "1", "NONE", "OFF", "ON", "WELTEREX", "WELTEREX");
          Ports.AddItem("COM2", "DEFAULT", "DEFAULT", "NONE", "8", "1", "NONE", "OFF", "ON", "WELTEREX", "WELTEREX");
          Ports.AddItem("AUX", "DEFAULT", "DEFAULT", "NONE", "8", "1", "NONE", "OFF", "ON", "WELTEREX", "WELTEREX");
      }

      // ****************************************
      public void Parse(XmlNode parent) {
          // A null node is ignored and leaves the logs and ports unchanged.
          if (parent == null)
              return;

          // Only direct children are examined; unlike the options parser, this does not descend,
          // so logs or ports nested deeper are not collected.
          XmlNode child = parent.FirstChild;

          while (child != null) {
              if (child.NodeType == XmlNodeType.Element) { 
                  if (child.Name == "log")
                      _logs.Add(new XmlObject(XmlObject.XmlObjectType.eAttributes, child));

                  if (child.Name == "port")
                      _ports.Add(new XmlObject(XmlObject.XmlObjectType.eAttributes, child));
              }
              child = child.NextSibling;
          }      
      }

      // ****************************************
      public override System.Xml.XmlNode Build(System.Xml.XmlDocument doc, System.Xml.XmlNode parent) {

        // The base call creates the group node under parent; logs and then ports are written as
        // its children, and that node is returned to the caller.
        XmlNode node = base.Build(doc, parent);

        _logs.Build(doc, node);
        _ports.Build(doc, node);

        return node;
      }
  }
}
