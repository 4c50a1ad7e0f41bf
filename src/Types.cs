using System.Runtime.InteropServices;

/// <summary>
/// The module's start-up helper: its one field is the `e` slot that holds the failure message.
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

namespace b
{
    /// <summary>
    /// Handle slots: each holds one GCHandle as a 64-bit value.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct e
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct l
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct m
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ca
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct cb
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct cc
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct cd
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ce
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct dd
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct de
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
