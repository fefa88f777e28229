/*
 * Exposes the options dialog through COM. Initialize stores a port list, and ShowDialog builds an
 * OptionsForm from the tab and item arguments plus that list, shows it modally, disposes it, and
 * reports whether the user closed it with OK.
 */
using System;
using System.Runtime.InteropServices;


namespace DRASAFEN.Dialogs
{
    [ClassInterface( ClassInterfaceType.None )]
	[Guid( "7413e3da-c89c-417b-8ee7-741bb9708569" )]
	[ProgId( "DRASAFEN.Dialogs.NOptions.3.7.0" )]
	[ComVisible( true )]
	public class NOptions : IOptions
    {
        //member fields
        private string _portList = "";


        public NOptions()
        {

        }

        /// <summary>
        /// Call before ShowDialog, otherwise the form receives the empty default port list.
        /// </summary>
        public void Initialize( string portList )
        {
            _portList = portList;
        }

        public bool ShowDialog( string mainTab, string subTab, string targetItem )
        {
            Options.OptionsForm optionsForm = new Options.OptionsForm( mainTab, subTab, targetItem, _portList );
            System.Windows.Forms.DialogResult res = optionsForm.ShowDialog();
            optionsForm.Dispose();
            return ( res == System.Windows.Forms.DialogResult.OK );
        }

    }
}
