using System;
using System.Windows.Forms;
using DRASAFEN.Dialogs;
using DRASAFEN.Dialogs.Options;
using DRASAFEN.Schemas;
using Xunit;

namespace DRASAFEN.Tests
{
  public class OptionsTests
  {
    [Fact]
    public void ShowDialogReturnsTrueForOkOnly()
    {
      SharedFolder.Reset();
      Ui.Run(() =>
      {
        NOptions options = new NOptions();
        options.Initialize("COM1;COM2");
        Timer timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
          foreach (Form form in Ui.OpenForms())
            if (form is OptionsForm && form.Visible) { timer.Stop(); Ui.Find<Button>(form, "_btnOK").PerformClick(); }
        };
        timer.Start();
        Assert.True(options.ShowDialog("_tpConfigurations", "", "createConfig"));
        Assert.Equal("CONFIG", new DRASAFENOptions().Configurations[0].Get("name"));
      });
    }
  }
}
