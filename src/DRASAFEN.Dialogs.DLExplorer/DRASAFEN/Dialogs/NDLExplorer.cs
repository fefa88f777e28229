using System;
using System.Runtime.InteropServices;

using DRASAFEN.Dialogs.DLExplorer;

namespace DRASAFEN.Dialogs
{
    /// <summary>
    /// The DL Explorer dialog as the main program loads it. The one form is created on first Show
    /// and only hidden when the user closes it; Close disposes it.
    /// </summary>
    [ClassInterface( ClassInterfaceType.None )]
    [Guid( "f366eddc-f4c3-4d07-941e-16609c024006" )]
    [ProgId( "DRASAFEN.Dialogs.NDLExplorer.3.7.0" )]
    [ComVisible( true )]
    public class NDLExplorer : IDLExplorer
    {
        //member fields
        private DLExplorerForm _form = null;


        public NDLExplorer()
        {

        }

        public void Show( Int32 parent )
        {
            if (_form == null)
            {
                _form = new DLExplorerForm();
            }
            _form.ParentPtr = new IntPtr( parent );
            _form.Show();
        }

        public void Hide()
        {
            if (_form != null)
            {
                _form.Hide();
            }
        }

        public void Close()
        {
            if (_form != null)
            {
                _form.Dispose();
                _form = null;
            }
        }
    }
}
