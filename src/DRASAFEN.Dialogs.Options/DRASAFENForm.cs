/*
 * Base form for the options dialogs: it holds a parent window handle, a LanguageManager and a
 * DRASAFENOptions, and subclasses create the last two in their constructors. SetCulture maps the
 * stored "language" preference to a culture name and hands it to the LanguageManager, which then
 * calls back into UpdateUI. The sequential structs match the layout that GetWindowPlacement in
 * user32 fills.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using DRASAFEN.Schemas;

namespace DRASAFEN.Dialogs.Options
{
    [Serializable, StructLayout( LayoutKind.Sequential)]
    public struct RECT {
        public int Left, Top, Right, Bottom;
        public RECT(int left, int top, int right, int bottom) {
            this.Left = left;
            this.Top = top;
            this.Right = right;
            this.Bottom = bottom;
        }
    }

    [Serializable, StructLayout( LayoutKind.Sequential,Pack=4)]
    public struct POINT {
        public int X, Y;
        public POINT(int x, int y) {
            this.X = x;
            this.Y = y;
        }
    }

    [Serializable, StructLayout( LayoutKind.Sequential)]
    public struct WINDOWPLACEMENT {
        public int length;
        public int flags;
        public int showCmd;
        public POINT minPosition;
        public POINT maxPosition;
        public RECT normalPosition;
    }


    public class DRASAFENForm : Form
    {
        protected IntPtr _parentPtr;
        protected LanguageManager _language;
        protected DRASAFENOptions _options;
        public IntPtr ParentPtr
        {
            get { return _parentPtr; }
            set { _parentPtr = value; }
        }

        public LanguageManager Language
        {
            get { return _language; }
        }

        public DRASAFENOptions Options
        {
            get { return _options; }
        }

        /// <summary>
        /// Subclasses override this to re-read every localized text. LanguageManager.SetCulture
        /// calls it, which can happen before a subclass has built its child controls.
        /// </summary>
        public virtual void UpdateUI()
        {
        }

        public void SetCulture()
        {
            // Reads the preference from a fresh DRASAFENOptions, not from _options. _language must
            // already be assigned, or the call at the end throws.
            DRASAFENOptions options = new DRASAFENOptions();
            string language = options.Preferences.Get("language");
            string culture = "en-US";
            // The comparison ignores case, and any other value falls back to en-US; for example
            // "German" gives "de-DE".
            if(language.ToLower() == "french")
            {
                culture = "fr-FR";
            }
            else if(language.ToLower() == "german")
            {
                culture = "de-DE";
            }
            _language.SetCulture(culture);
        }


        [DllImport("user32.dll")]
        protected static extern bool GetWindowPlacement(IntPtr hWnd, out WINDOWPLACEMENT lpwndpl);
    }
}
