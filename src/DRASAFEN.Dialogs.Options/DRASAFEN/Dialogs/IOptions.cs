/*
 * Options dialog interface; the DispId attributes give late-bound callers fixed member numbers.
 */
using System;
using System.Runtime.InteropServices;

namespace DRASAFEN.Dialogs
{
    public interface IOptions
    {
        [DispId(1)]
        void Initialize(string portList);
        [DispId(2)]
        bool ShowDialog(string mainTab, string subTab, string targetItem);
    }
}
