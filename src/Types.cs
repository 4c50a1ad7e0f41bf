using System.Runtime.InteropServices;

/// <summary>
/// The module's start-up helper: its one field is the StringSlot that holds the failure message.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct LanguageSupport
{
}

/// <summary>
/// Marks this assembly's module for GetThisModuleHandle.
/// </summary>
internal class ThisModule
{
}

internal static class Progress
{
    internal enum State
    {
        Uninitialized,
        Started,
        Finished
    }
}

internal enum __enative_startup_state
{
    __uninitialized,
    __initialized
}

namespace CloudStoragePicker
{
    internal class Picker
    {
    }

    internal class CloudCallback
    {
    }

    internal class DownloadList
    {
    }

    internal class UploadList
    {
    }

    internal class SharedList
    {
    }

    internal class RenameList
    {
    }

    internal class MoveCopyList
    {
    }

    /// <summary>
    /// Native provider classes, reached only through pointers.
    /// </summary>
    internal struct CloudProvider
    {
    }

    internal struct LocalFavoritesProvider
    {
    }
}

namespace CloudStoragePicker.Slots
{
    /// <summary>
    /// Handle slots: each holds one GCHandle as a 64-bit value.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct StringSlot
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct PickerSlot
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct CallbackSlot
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct DownloadListSlot
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct UploadListSlot
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct SharedListSlot
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct RenameListSlot
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct MoveCopyListSlot
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct CultureSlot
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct SyncContextSlot
    {
    }
}

namespace a
{
    internal struct cn
    {
    }

    internal struct co
    {
    }

    internal struct cp
    {
    }

    internal struct cq
    {
    }

    internal struct dm
    {
    }

    internal struct dn
    {
    }

    internal struct dp
    {
    }
}
