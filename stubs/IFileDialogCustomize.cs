// Stand-in for the Ookii.Dialogs interop interface that src/Ookii.Dialogs.cs names. Nothing calls
// its members, so it declares none.
namespace Ookii.Dialogs.Interop
{
    internal interface IFileDialogCustomize
    {
    }
}
