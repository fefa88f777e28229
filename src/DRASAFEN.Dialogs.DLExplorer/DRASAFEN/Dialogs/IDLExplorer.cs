/*
 * Defines a three-method interface whose fixed DispIds let COM late-bound callers invoke each
 * member by number.
 */
using System;
using System.Runtime.InteropServices;

namespace DRASAFEN.Dialogs
{
    public interface IDLExplorer
    {
        /// <summary>
        /// Late-bound clients call by these numbers, so renumbering breaks them even if names stay.
        /// </summary>
        [DispId(1)]
        void Show(Int32 parent);
        [DispId(2)]
        void Hide();
        [DispId(3)]
        void Close();
    }
}
