using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace DRASAFEN.Tests
{
  /// <summary>
  /// Runs a test's forms on an STA thread with a message loop (under Xvfb), finds their controls by
  /// Name, and answers the message boxes they open.
  /// </summary>
  public static class Ui
  {
    /// <summary>
    /// Runs the body on a new STA thread and rethrows what it threw.
    /// </summary>
    public static void Run(Action body)
    {
      Exception failure = null;
      Thread thread = new Thread(() =>
      {
        try { body(); }
        catch (Exception e) { failure = e; }
        finally
        {
          foreach (Form form in new List<Form>(OpenForms()))
            form.Dispose();
        }
      });
      thread.SetApartmentState(ApartmentState.STA);
      thread.Start();
      thread.Join();
      if (failure != null)
        throw new Exception(failure.Message, failure);
    }

    public static List<Form> OpenForms()
    {
      List<Form> forms = new List<Form>();
      foreach (Form form in Application.OpenForms)
        forms.Add(form);
      return forms;
    }

    /// <summary>
    /// Pumps messages until the condition holds, or fails after the timeout.
    /// </summary>
    public static void WaitUntil(Func<bool> condition, int timeout = 8000, string what = "the condition")
    {
      DateTime end = DateTime.Now.AddMilliseconds(timeout);
      while (!condition())
      {
        if (DateTime.Now > end)
          throw new TimeoutException("Waited in vain for " + what);
        Application.DoEvents();
        Thread.Sleep(10);
      }
    }

    /// <summary>
    /// Pumps messages for a while.
    /// </summary>
    public static void Pump(int milliseconds = 300)
    {
      DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
      while (DateTime.Now < end)
      {
        Application.DoEvents();
        Thread.Sleep(10);
      }
    }

    public static T Find<T>(Control parent, string name) where T : Control
    {
      Control[] found = parent.Controls.Find(name, true);
      if (found.Length == 0)
        throw new ArgumentException("No control " + name + " in " + parent.Name);
      return (T)found[0];
    }

    /// <summary>
    /// The texts of a grid column's cells, top to bottom.
    /// </summary>
    public static List<string> Column(DataGridView grid, string column)
    {
      List<string> values = new List<string>();
      foreach (DataGridViewRow row in grid.Rows)
        values.Add(Convert.ToString(row.Cells[column].Value));
      return values;
    }

    public static List<string> Column(DataGridView grid, int column)
    {
      return Column(grid, grid.Columns[column].Name);
    }

    /// <summary>
    /// A private field of the object, for the parts that are no Control (ToolStrip buttons,
    /// columns, sections).
    /// </summary>
    public static T Field<T>(object owner, string name)
    {
      for (Type type = owner.GetType(); type != null; type = type.BaseType)
      {
        FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
        if (field != null)
          return (T)field.GetValue(owner);
      }
      throw new ArgumentException("No field " + name + " in " + owner.GetType().Name);
    }

    /// <summary>
    /// Calls a private method of the object.
    /// </summary>
    public static object Call(object owner, string name, params object[] args)
    {
      for (Type type = owner.GetType(); type != null; type = type.BaseType)
      {
        MethodInfo method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
        if (method != null)
          return method.Invoke(owner, args);
      }
      throw new ArgumentException("No method " + name + " in " + owner.GetType().Name);
    }

    /// <summary>
    /// Does the action while answering every message box that it opens with the button of that
    /// text (OK, Yes, No...); returns the texts of the boxes answered.
    /// </summary>
    public static List<string> Answering(string button, Action action)
    {
      List<string> texts = new List<string>();
      System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
      timer.Interval = 50;
      timer.Tick += (s, e) =>
      {
        foreach (Form form in OpenForms())
        {
          if (form.GetType().Name != "MessageBoxForm" || !form.Visible)
            continue;
          texts.Add(Field<string>(form, "msgbox_text"));
          foreach (Control control in form.Controls)
          {
            Button b = control as Button;
            if (b != null && b.Text.Replace("&", "") == button)
            {
              b.PerformClick();
              break;
            }
          }
        }
      };
      timer.Start();
      try { action(); }
      finally { timer.Stop(); timer.Dispose(); }
      return texts;
    }
  }
}
