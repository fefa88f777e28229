/*
 * Wraps a ResourceManager for the given resource base name and assembly, and refreshes its owning
 * form whenever the culture changes. SetCulture sets the thread's UI culture; GetString passes no
 * culture, so its lookups follow that thread setting.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

namespace DRASAFEN.Dialogs.Options
{
    public class LanguageManager
    {
        ResourceManager _resourceManager;
        CultureInfo _cultureInfo;
        DRASAFENForm _dispatcher;


        public LanguageManager(
            DRASAFENForm dispatcher,
            string resource,
            Assembly assembly)
        {
	        _resourceManager = new ResourceManager(resource, assembly);
            _dispatcher = dispatcher;
        }


        public void SetCulture(string culture)
        {
            _cultureInfo = new CultureInfo(culture);
            Thread.CurrentThread.CurrentUICulture = _cultureInfo;
            // Lets the form re-read all of its texts under the new culture.
            _dispatcher.UpdateUI();
        }

        public string GetString(string name)
        {
            if ((_resourceManager == null) || (name == null))
                return string.Empty;
            string value = _resourceManager.GetString(name);
            if ((value != null) && (value != string.Empty))
            {
                // A literal backslash-n in a resource value becomes a real line break. A key with
                // no resource comes back as null, not empty.
                value = value.Replace("\\n", Environment.NewLine);
            }
            return value;
        }
    }
}
