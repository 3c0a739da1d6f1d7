/*
 * Declares the static help-topic selector read by form_help. It also declares public enums for
 * dialog options, plus internal COM class id strings, HRESULT codes and a COM callback interface
 * for shell file dialogs.
 */
namespace FolderMerger16
{
    public static class helpVar
    {
        /// <summary>
        /// Read by form_help whenever its visibility changes: 0 selects the full help, 1 the
        /// name-filter help and 2 the extension help. As a static int it starts at 0.
        /// </summary>
        public static int hvar;
    }
}

namespace Ookii.Dialogs
{
    using System;
    using System.ComponentModel.Design;
    using System.Drawing.Design;
    using System.Security.Permissions;
    using System.Windows.Forms;
    using Ookii.Dialogs.Interop;

    public enum ButtonType
    {
        Custom = 0,
        Ok = 1,
        No = 7,
        Retry = 4,
        Cancel = 2,
        Yes = 6,
        Close = 8
    }

    public enum DownlevelTextMode
    {
        MainInstructionAndContent = 0,
        MainInstructionOnly = 1,
        ContentOnly = 2
    }

    public enum ProgressBarState
    {
        Normal = 0,
        Error = 1,
        Paused = 2
    }

    public enum ProgressBarStyle
    {
        None = 0,
        ProgressBar = 1,
        MarqueeProgressBar = 2
    }

    public enum ShellAnimation
    {
        FileMove = 160,
        FileCopy = 161,
        PermanentDelete = 164,
        FromRecycleBinDelete = 163,
        ToRecycleBinDelete = 162,
        FlyingPapers = 165,
        SearchGlobe = 166,
        SearchFlashlight = 150,
        SearchDocument = 151,
        SearchComputer = 152
    }

    public enum TaskDialogButtonStyle
    {
        Standard = 0,
        CommandLinks = 1,
        CommandLinksNoIcon = 2
    }

    public enum TaskDialogIcon
    {
        Custom = 0,
        Warning = 0xffff,
        Error = 0xfffe,
        Information = 0xfffd,
        Shield = 0xfffc
    }
}

namespace Ookii.Dialogs.Interop
{
    using Ookii.Dialogs;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.ConstrainedExecution;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Security;
    using System.Security.Permissions;

    internal static class CLSIDGuid
    {
        internal const string FileOpenDialog = "DC1C5A9C-E88A-4dde-A5A1-60F82A20AEF7";
        internal const string FileSaveDialog = "C0B4E2F3-BA21-4773-8DBA-335EC946EB8B";
        internal const string KnownFolderManager = "4df0c730-df9d-4ae3-9153-aa6b82e9795a";
        internal const string ProgressDialog = "F8383852-FCD3-11d1-A6B9-006097DF5BD4";
    }

    /// <summary>
    /// Backed by long because codes such as E_INVALIDARG (0x80070057) exceed int.MaxValue and would
    /// not fit an int without an unchecked cast; S_FALSE (1) is a success code distinct from S_OK
    /// (0).
    /// </summary>
    internal enum HRESULT : long
    {
        S_FALSE = 1L,
        S_OK = 0L,
        E_INVALIDARG = 0x80070057L,
        E_OUTOFMEMORY = 0x8007000eL,
        ERROR_CANCELLED = 0x800704c7L
    }

    /// <summary>
    /// ComImport interface derived only from IUnknown: the runtime maps its methods to COM vtable
    /// slots by declaration order, so these four methods must keep this order.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("36116642-D713-4b97-9B83-7484A9D00433")]
    internal interface IFileDialogControlEvents
    {
        /// <summary>
        /// InternalCall with the Runtime code type means there is no managed body; each call is
        /// dispatched through COM interop.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnItemSelected([In, MarshalAs(UnmanagedType.Interface)] IFileDialogCustomize pfdc, [In] int dwIDCtl, [In] int dwIDItem);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnButtonClicked([In, MarshalAs(UnmanagedType.Interface)] IFileDialogCustomize pfdc, [In] int dwIDCtl);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnCheckButtonToggled([In, MarshalAs(UnmanagedType.Interface)] IFileDialogCustomize pfdc, [In] int dwIDCtl, [In] bool bChecked);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnControlActivating([In, MarshalAs(UnmanagedType.Interface)] IFileDialogCustomize pfdc, [In] int dwIDCtl);
    }
}
