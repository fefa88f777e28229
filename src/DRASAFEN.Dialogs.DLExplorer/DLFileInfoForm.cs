/*
 * Shows the details of one data log file in a borderless dialog. The constructor builds the
 * controls and replaces each caption's text with a translation from the main form's Language. On
 * Load it sends a GetDLFileInfoCommand for the current device with the file name. The reply
 * handler moves itself onto the UI thread if needed, fills the value labels, lists what the file
 * contains, and then detaches from the command. A file named "debuglog.bin" shows only its name,
 * type and size.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DRASAFEN.NamedPipes;

namespace DRASAFEN.Dialogs.DLExplorer
{
  /// <summary> 
  ///  Provides a dialog for viewing available information for a data log file. 
  /// </summary>
  public class DLFileInfoForm : Form
  {
    private IContainer components = null;
    private Button _btnFileInfoOK;
    private Label _lblFileInfoTitle;
    private Label _txtFileInfoName;
    private Label _lblFileInfoName;
    private Label _txtFileInfoType;
    private Label _lblFileInfoType;
    private Label _txtFileInfoSize;
    private Label _lblFileInfoSize;
    private Label _txtFileInfoMinSats;
    private Label _lblFileInfoMinSats;
    private Label _txtFileInfoModified;
    private Label _lblFileInfoModified;
    private Label _txtFileInfoFirstLog;
    private Label _lblFileInfoFirstLog;
    private Label _txtFileInfoFirstLogGPS;
    private Label _txtFileInfoLastLogGPS;
    private Label _txtFileInfoLastLog;
    private Label _lblFileInfoLastLog;
    private Label _lblFileInfoDetails;
    private TextBox _txtFileInfoDetails;

    /// <summary>
    /// Set at the end of the constructor and read by the Load handler, which sends it as the
    /// command's "value" parameter.
    /// </summary>
    private string _filename = "";
    /// <summary>
    /// Supplies the translations and the current device, so it must not be null: the constructor
    /// dereferences it straight away.
    /// </summary>
    private DLExplorerForm _mainForm;

    /// <summary>
    ///  Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      Font regularFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      Font boldFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

      this._btnFileInfoOK = new Button();
      this._lblFileInfoTitle = new Label();
      this._txtFileInfoName = new Label();
      this._lblFileInfoName = new Label();
      this._txtFileInfoType = new Label();
      this._lblFileInfoType = new Label();
      this._txtFileInfoSize = new Label();
      this._lblFileInfoSize = new Label();
      this._txtFileInfoMinSats = new Label();
      this._lblFileInfoMinSats = new Label();
      this._txtFileInfoModified = new Label();
      this._lblFileInfoModified = new Label();
      this._txtFileInfoFirstLog = new Label();
      this._lblFileInfoFirstLog = new Label();
      this._txtFileInfoFirstLogGPS = new Label();
      this._txtFileInfoLastLogGPS = new Label();
      this._txtFileInfoLastLog = new Label();
      this._lblFileInfoLastLog = new Label();
      this._lblFileInfoDetails = new Label();
      this._txtFileInfoDetails = new TextBox();
      this.SuspendLayout();
      // 
      // _btnFileInfoOK
      // 
      this._btnFileInfoOK.BackColor = Color.FromArgb(46, 96, 181);
      this._btnFileInfoOK.DialogResult = DialogResult.OK;
      this._btnFileInfoOK.FlatStyle = FlatStyle.Flat;
      this._btnFileInfoOK.ForeColor = Color.White;
      this._btnFileInfoOK.Location = new Point(113, 343);
      this._btnFileInfoOK.Name = "_btnFileInfoOK";
      this._btnFileInfoOK.Size = new Size(75, 23);
      this._btnFileInfoOK.TabIndex = 72;
      this._btnFileInfoOK.Text = "OK";
      this._btnFileInfoOK.UseVisualStyleBackColor = false;
      // 
      // _lblFileInfoTitle
      // 
      this._lblFileInfoTitle.BackColor = Color.Transparent;
      this._lblFileInfoTitle.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      this._lblFileInfoTitle.ForeColor = Color.Beige;
      this._lblFileInfoTitle.Location = new Point(6, 9);
      this._lblFileInfoTitle.Name = "_lblFileInfoTitle";
      this._lblFileInfoTitle.Size = new Size(289, 16);
      this._lblFileInfoTitle.TabIndex = 73;
      this._lblFileInfoTitle.Text = "File Details";
      this._lblFileInfoTitle.TextAlign = ContentAlignment.TopCenter;
      // 
      // _txtFileInfoName
      // 
      this._txtFileInfoName.AutoEllipsis = true;
      this._txtFileInfoName.BackColor = Color.Transparent;
      this._txtFileInfoName.Font = regularFont;
      this._txtFileInfoName.ForeColor = Color.White;
      this._txtFileInfoName.Location = new Point(125, 39);
      this._txtFileInfoName.Name = "_txtFileInfoName";
      this._txtFileInfoName.Size = new Size(166, 13);
      this._txtFileInfoName.TabIndex = 75;
      // 
      // _lblFileInfoName
      // 
      this._lblFileInfoName.BackColor = Color.Transparent;
      this._lblFileInfoName.Font = boldFont;
      this._lblFileInfoName.ForeColor = Color.White;
      this._lblFileInfoName.Location = new Point(31, 39);
      this._lblFileInfoName.Name = "_lblFileInfoName";
      this._lblFileInfoName.Size = new Size(88, 13);
      this._lblFileInfoName.TabIndex = 74;
      this._lblFileInfoName.Text = "Name:";
      this._lblFileInfoName.TextAlign = ContentAlignment.TopRight;
      // 
      // _txtFileInfoType
      // 
      this._txtFileInfoType.AutoEllipsis = true;
      this._txtFileInfoType.BackColor = Color.Transparent;
      this._txtFileInfoType.Font = regularFont;
      this._txtFileInfoType.ForeColor = Color.White;
      this._txtFileInfoType.Location = new Point(125, 65);
      this._txtFileInfoType.Name = "_txtFileInfoType";
      this._txtFileInfoType.Size = new Size(166, 13);
      this._txtFileInfoType.TabIndex = 77;
      // 
      // _lblFileInfoType
      // 
      this._lblFileInfoType.BackColor = Color.Transparent;
      this._lblFileInfoType.Font = boldFont;
      this._lblFileInfoType.ForeColor = Color.White;
      this._lblFileInfoType.Location = new Point(31, 65);
      this._lblFileInfoType.Name = "_lblFileInfoType";
      this._lblFileInfoType.Size = new Size(88, 13);
      this._lblFileInfoType.TabIndex = 76;
      this._lblFileInfoType.Text = "Type:";
      this._lblFileInfoType.TextAlign = ContentAlignment.TopRight;
      // 
      // _txtFileInfoSize
      // 
      this._txtFileInfoSize.AutoEllipsis = true;
      this._txtFileInfoSize.BackColor = Color.Transparent;
      this._txtFileInfoSize.Font = regularFont;
      this._txtFileInfoSize.ForeColor = Color.White;
      this._txtFileInfoSize.Location = new Point(125, 91);
      this._txtFileInfoSize.Name = "_txtFileInfoSize";
      this._txtFileInfoSize.Size = new Size(166, 13);
      this._txtFileInfoSize.TabIndex = 79;
      // 
      // _lblFileInfoSize
      // 
      this._lblFileInfoSize.BackColor = Color.Transparent;
      this._lblFileInfoSize.Font = boldFont;
      this._lblFileInfoSize.ForeColor = Color.White;
      this._lblFileInfoSize.Location = new Point(31, 91);
      this._lblFileInfoSize.Name = "_lblFileInfoSize";
      this._lblFileInfoSize.Size = new Size(88, 13);
      this._lblFileInfoSize.TabIndex = 78;
      this._lblFileInfoSize.Text = "Size:";
      this._lblFileInfoSize.TextAlign = ContentAlignment.TopRight;
      // 
      // _txtFileInfoMinSats
      // 
      this._txtFileInfoMinSats.AutoEllipsis = true;
      this._txtFileInfoMinSats.BackColor = Color.Transparent;
      this._txtFileInfoMinSats.Font = regularFont;
      this._txtFileInfoMinSats.ForeColor = Color.White;
      this._txtFileInfoMinSats.Location = new Point(125, 117);
      this._txtFileInfoMinSats.Name = "_txtFileInfoMinSats";
      this._txtFileInfoMinSats.Size = new Size(166, 13);
      this._txtFileInfoMinSats.TabIndex = 81;
      // 
      // _lblFileInfoMinSats
      // 
      this._lblFileInfoMinSats.BackColor = Color.Transparent;
      this._lblFileInfoMinSats.Font = boldFont;
      this._lblFileInfoMinSats.ForeColor = Color.White;
      this._lblFileInfoMinSats.Location = new Point(31, 117);
      this._lblFileInfoMinSats.Name = "_lblFileInfoMinSats";
      this._lblFileInfoMinSats.Size = new Size(88, 13);
      this._lblFileInfoMinSats.TabIndex = 80;
      this._lblFileInfoMinSats.Text = "Min Sats:";
      this._lblFileInfoMinSats.TextAlign = ContentAlignment.TopRight;
      // 
      // _txtFileInfoModified
      // 
      this._txtFileInfoModified.AutoEllipsis = true;
      this._txtFileInfoModified.BackColor = Color.Transparent;
      this._txtFileInfoModified.Font = regularFont;
      this._txtFileInfoModified.ForeColor = Color.White;
      this._txtFileInfoModified.Location = new Point(125, 143);
      this._txtFileInfoModified.Name = "_txtFileInfoModified";
      this._txtFileInfoModified.Size = new Size(166, 13);
      this._txtFileInfoModified.TabIndex = 83;
      // 
      // _lblFileInfoModified
      // 
      this._lblFileInfoModified.BackColor = Color.Transparent;
      this._lblFileInfoModified.Font = boldFont;
      this._lblFileInfoModified.ForeColor = Color.White;
      this._lblFileInfoModified.Location = new Point(31, 143);
      this._lblFileInfoModified.Name = "_lblFileInfoModified";
      this._lblFileInfoModified.Size = new Size(88, 13);
      this._lblFileInfoModified.TabIndex = 82;
      this._lblFileInfoModified.Text = "Modified:";
      this._lblFileInfoModified.TextAlign = ContentAlignment.TopRight;
      // 
      // _txtFileInfoFirstLog
      // 
      this._txtFileInfoFirstLog.AutoEllipsis = true;
      this._txtFileInfoFirstLog.BackColor = Color.Transparent;
      this._txtFileInfoFirstLog.Font = regularFont;
      this._txtFileInfoFirstLog.ForeColor = Color.White;
      this._txtFileInfoFirstLog.Location = new Point(125, 169);
      this._txtFileInfoFirstLog.Name = "_txtFileInfoFirstLog";
      this._txtFileInfoFirstLog.Size = new Size(166, 13);
      this._txtFileInfoFirstLog.TabIndex = 85;
      // 
      // _lblFileInfoFirstLog
      // 
      this._lblFileInfoFirstLog.BackColor = Color.Transparent;
      this._lblFileInfoFirstLog.Font = boldFont;
      this._lblFileInfoFirstLog.ForeColor = Color.White;
      this._lblFileInfoFirstLog.Location = new Point(22, 169);
      this._lblFileInfoFirstLog.Name = "_lblFileInfoFirstLog";
      this._lblFileInfoFirstLog.Size = new Size(97, 13);
      this._lblFileInfoFirstLog.TabIndex = 84;
      this._lblFileInfoFirstLog.Text = "First Log:";
      this._lblFileInfoFirstLog.TextAlign = ContentAlignment.TopRight;
      // 
      // _txtFileInfoFirstLogGPS
      // 
      this._txtFileInfoFirstLogGPS.AutoEllipsis = true;
      this._txtFileInfoFirstLogGPS.BackColor = Color.Transparent;
      this._txtFileInfoFirstLogGPS.Font = regularFont;
      this._txtFileInfoFirstLogGPS.ForeColor = Color.White;
      this._txtFileInfoFirstLogGPS.Location = new Point(125, 182);
      this._txtFileInfoFirstLogGPS.Name = "_txtFileInfoFirstLogGPS";
      this._txtFileInfoFirstLogGPS.Size = new Size(166, 13);
      this._txtFileInfoFirstLogGPS.TabIndex = 86;
      // 
      // _txtFileInfoLastLogGPS
      // 
      this._txtFileInfoLastLogGPS.AutoEllipsis = true;
      this._txtFileInfoLastLogGPS.BackColor = Color.Transparent;
      this._txtFileInfoLastLogGPS.Font = regularFont;
      this._txtFileInfoLastLogGPS.ForeColor = Color.White;
      this._txtFileInfoLastLogGPS.Location = new Point(125, 215);
      this._txtFileInfoLastLogGPS.Name = "_txtFileInfoLastLogGPS";
      this._txtFileInfoLastLogGPS.Size = new Size(166, 13);
      this._txtFileInfoLastLogGPS.TabIndex = 89;
      // 
      // _txtFileInfoLastLog
      // 
      this._txtFileInfoLastLog.AutoEllipsis = true;
      this._txtFileInfoLastLog.BackColor = Color.Transparent;
      this._txtFileInfoLastLog.Font = regularFont;
      this._txtFileInfoLastLog.ForeColor = Color.White;
      this._txtFileInfoLastLog.Location = new Point(125, 202);
      this._txtFileInfoLastLog.Name = "_txtFileInfoLastLog";
      this._txtFileInfoLastLog.Size = new Size(166, 13);
      this._txtFileInfoLastLog.TabIndex = 88;
      // 
      // _lblFileInfoLastLog
      // 
      this._lblFileInfoLastLog.BackColor = Color.Transparent;
      this._lblFileInfoLastLog.Font = boldFont;
      this._lblFileInfoLastLog.ForeColor = Color.White;
      this._lblFileInfoLastLog.Location = new Point(22, 202);
      this._lblFileInfoLastLog.Name = "_lblFileInfoLastLog";
      this._lblFileInfoLastLog.Size = new Size(97, 13);
      this._lblFileInfoLastLog.TabIndex = 87;
      this._lblFileInfoLastLog.Text = "Last Log:";
      this._lblFileInfoLastLog.TextAlign = ContentAlignment.TopRight;
      // 
      // _lblFileInfoDetails
      // 
      this._lblFileInfoDetails.BackColor = Color.Transparent;
      this._lblFileInfoDetails.Font = boldFont;
      this._lblFileInfoDetails.ForeColor = Color.White;
      this._lblFileInfoDetails.Location = new Point(6, 238);
      this._lblFileInfoDetails.Name = "_lblFileInfoDetails";
      this._lblFileInfoDetails.Size = new Size(282, 13);
      this._lblFileInfoDetails.TabIndex = 90;
      this._lblFileInfoDetails.Text = "File Contains:";
      // 
      // _txtFileInfoDetails
      // 
      this._txtFileInfoDetails.BackColor = Color.FromArgb(46, 96, 181);
      this._txtFileInfoDetails.BorderStyle = BorderStyle.None;
      this._txtFileInfoDetails.ForeColor = Color.White;
      this._txtFileInfoDetails.Location = new Point(9, 254);
      this._txtFileInfoDetails.Multiline = true;
      this._txtFileInfoDetails.Name = "_txtFileInfoDetails";
      this._txtFileInfoDetails.ReadOnly = true;
      this._txtFileInfoDetails.Size = new Size(279, 80);
      this._txtFileInfoDetails.TabIndex = 91;
      // 
      // DLFileInfoForm
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.BackgroundImage = Properties.Resources.DLFileInfo_background;
      this.BackgroundImageLayout = ImageLayout.None;
      this.ClientSize = new Size(300, 375);
      this.Controls.Add(this._txtFileInfoDetails);
      this.Controls.Add(this._lblFileInfoDetails);
      this.Controls.Add(this._txtFileInfoLastLogGPS);
      this.Controls.Add(this._txtFileInfoLastLog);
      this.Controls.Add(this._lblFileInfoLastLog);
      this.Controls.Add(this._txtFileInfoFirstLogGPS);
      this.Controls.Add(this._txtFileInfoFirstLog);
      this.Controls.Add(this._lblFileInfoFirstLog);
      this.Controls.Add(this._txtFileInfoModified);
      this.Controls.Add(this._lblFileInfoModified);
      this.Controls.Add(this._txtFileInfoMinSats);
      this.Controls.Add(this._lblFileInfoMinSats);
      this.Controls.Add(this._txtFileInfoSize);
      this.Controls.Add(this._lblFileInfoSize);
      this.Controls.Add(this._txtFileInfoType);
      this.Controls.Add(this._lblFileInfoType);
      this.Controls.Add(this._txtFileInfoName);
      this.Controls.Add(this._lblFileInfoName);
      this.Controls.Add(this._lblFileInfoTitle);
      this.Controls.Add(this._btnFileInfoOK);
      this.FormBorderStyle = FormBorderStyle.None;
      this.Name = "DLFileInfoForm";
      this.Opacity = 0.95D;
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterParent;
      this.Load += new EventHandler(this.DLFileInfoForm_Load);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    // Form Constructor

    /// <summary>
    ///  Constructors the DLFileInfoForm.  
    /// </summary>
    public DLFileInfoForm(DLExplorerForm mainForm, string filename)
    {
      // Must run first, because the translation lines below read and write controls that only
      // exist after this call.
      InitializeComponent();

      _mainForm = mainForm;

      // Language related items
      // **********************************
      _lblFileInfoTitle.Text = _mainForm.Language.GetString(_lblFileInfoTitle.Name);
      // Each control's Name string, as set in InitializeComponent, is the key for its translation.
      // Renaming a control's Name changes which string is looked up.
      _lblFileInfoName.Text = _mainForm.Language.GetString(_lblFileInfoName.Name);
      _lblFileInfoType.Text = _mainForm.Language.GetString(_lblFileInfoType.Name);
      _lblFileInfoSize.Text = _mainForm.Language.GetString(_lblFileInfoSize.Name);
      _lblFileInfoMinSats.Text = _mainForm.Language.GetString(_lblFileInfoMinSats.Name);
      _lblFileInfoModified.Text = _mainForm.Language.GetString(_lblFileInfoModified.Name);
      _lblFileInfoFirstLog.Text = _mainForm.Language.GetString(_lblFileInfoFirstLog.Name);
      _lblFileInfoLastLog.Text = _mainForm.Language.GetString(_lblFileInfoLastLog.Name);
      _lblFileInfoDetails.Text = _mainForm.Language.GetString(_lblFileInfoDetails.Name);
      _btnFileInfoOK.Text = _mainForm.Language.GetString(_btnFileInfoOK.Name);
      // **********************************

      _filename = filename;
    }
    private void DLFileInfoForm_Load(object sender, EventArgs e)
    {
      // Send command
      string currentDevice = _mainForm.GetCurrentDevice();
      // The handler is attached before Send, so it is in place whenever the command raises its
      // event.
      GetDLFileInfoCommand fileInfoCommand = new GetDLFileInfoCommand(currentDevice);
      fileInfoCommand.RaiseCommandEvent += new EventHandler<CommandEventArgs>(_OnGetDLFileInfoMessage);
      fileInfoCommand.Operation.Command.Params.AddItem("value", _filename);
      fileInfoCommand.Send();
    }
    /// <summary>
    /// Has the same signature as the handler, so BeginInvoke can call the handler again on the UI
    /// thread.
    /// </summary>
    private delegate void OnMessageDelegate(object sender, CommandEventArgs args);
    private void _OnGetDLFileInfoMessage(object sender, CommandEventArgs args)
    {
      // When called from another thread, the else branch queues this same call onto the form's
      // thread and returns. The queued call then takes this branch and touches the controls.
      if (!_txtFileInfoDetails.InvokeRequired)
      {
        ///////////////////////////////////////////
        // Process file information.
        ///////////////////////////////////////////
        Schemas.XmlObject fileInfo = args.Operation.Message.FileInfo;
        bool isDebugFile = false;

        String filename = fileInfo.Get("filename");
        // Only the exact, case-sensitive name "debuglog.bin" counts as a debug file. For it, Min
        // Sats, Modified, First/Last Log and the details box stay empty.
        if (filename == "debuglog.bin")
        {
          isDebugFile = true;
        }

        int filesize = fileInfo.GetInt32("sizeBytes");
        String filesizeDisplay = DLFileUtils.BytesToShortSize(filesize);
        // Formats with thousands separators in the current culture, e.g. 1234567 becomes
        // "1,234,567 bytes" under en-US.
        String filesizeBytes = string.Format(System.Globalization.CultureInfo.CurrentCulture, "{0:N0}", filesize) + " bytes";

        this._txtFileInfoName.Text = filename;

        if (isDebugFile)
        {
          this._txtFileInfoType.Text = "Debug";
        }
        else
        {
          this._txtFileInfoType.Text = "Log";
        }

        // Shows the short size, followed by the exact byte count in parentheses.
        this._txtFileInfoSize.Text = filesizeDisplay + " (" + filesizeBytes + ")";

        if (!isDebugFile)
        {
          int startWeek = fileInfo.GetInt32("startGPSWeek");
          // Integer division drops the milliseconds, e.g. 345678999 ms becomes 345678 s, for the
          // text; the local date gets the milliseconds, which GPSToLocalDateTime turns to seconds.
          int startSeconds = fileInfo.GetInt32("startGPSmSec") / 1000;
          string startGPSTime = "(Week " + startWeek + ", Seconds " + startSeconds + ")";

          int endWeek = fileInfo.GetInt32("endGPSWeek");
          int endSeconds = fileInfo.GetInt32("endGPSmSec") / 1000;
          string endGPSTime = "(Week " + fileInfo.Get("endGPSWeek") + ", Seconds " + endSeconds + ")";

          DateTime startDate = DLFileUtils.GPSToLocalDateTime(startWeek, fileInfo.GetInt32("startGPSmSec"));
          String sDate = startDate.ToString();

          DateTime endDate = DLFileUtils.GPSToLocalDateTime(endWeek, fileInfo.GetInt32("endGPSmSec"));
          String eDate = endDate.ToString();

          _txtFileInfoMinSats.Text = fileInfo.Get("minSats");
          // Modified shows the same end date as Last Log.
          _txtFileInfoModified.Text = eDate;

          _txtFileInfoFirstLog.Text = sDate;
          _txtFileInfoFirstLogGPS.Text = startGPSTime;

          _txtFileInfoLastLog.Text = eDate;
          _txtFileInfoLastLogGPS.Text = endGPSTime;

          // Convert.ToBoolean on a string accepts "True" or "False" in any case and returns false
          // for null. Any other text throws FormatException.
          bool hasSatRangeInfo = Convert.ToBoolean(fileInfo.Get("satRangeInfo"));
          bool hasRawEphemeris = Convert.ToBoolean(fileInfo.Get("rawEphemeris"));
          bool hasAlmanac = Convert.ToBoolean(fileInfo.Get("almanac"));
          bool hasIonospheric = Convert.ToBoolean(fileInfo.Get("ionospheric"));
          bool hasBestPosRTK = Convert.ToBoolean(fileInfo.Get("bestPosRTK"));

          // Each flag that is set appends one translated line. The lines appear in this fixed
          // order, each ending in CRLF.
          if (hasSatRangeInfo)
          {
            string hasSatRangeInfoStr = _mainForm.Language.GetString("FileInfoHasSatRangeInfo");
            _txtFileInfoDetails.AppendText(hasSatRangeInfoStr + "\r\n");
          }

          if (hasRawEphemeris)
          {
            string hasRawEphemerisStr = _mainForm.Language.GetString("FileInfoHasRawEphemeris");
            _txtFileInfoDetails.AppendText(hasRawEphemerisStr + "\r\n");
          }

          if (hasAlmanac)
          {
            string hasAlmanacStr = _mainForm.Language.GetString("FileInfoHasAlmanac");
            _txtFileInfoDetails.AppendText(hasAlmanacStr + "\r\n");
          }

          if (hasIonospheric)
          {
            string hasIonosphericStr = _mainForm.Language.GetString("FileInfoHasIonospheric");
            _txtFileInfoDetails.AppendText(hasIonosphericStr + "\r\n");
          }

          if (hasBestPosRTK)
          {
            string hasBestPosRTKStr = _mainForm.Language.GetString("FileInfoHasBestPosRTK");
            _txtFileInfoDetails.AppendText(hasBestPosRTKStr + "\r\n");
          }
        }
        // The handler detaches only on the UI-thread pass. After that, further events from this
        // command no longer reach the form.
        OutboundCommand command = (OutboundCommand)sender;
        command.RaiseCommandEvent -= _OnGetDLFileInfoMessage;
      }
      else
      {
        OnMessageDelegate _delegate = new OnMessageDelegate(_OnGetDLFileInfoMessage);
        this.BeginInvoke(_delegate, new object[] { sender, args });
      }
    }
  }
}
