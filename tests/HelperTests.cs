/*
 * Tests the module's standalone helpers: filter splitting, item-id to path conversion,
 * window-handle checks against a live X server, picker handle slots and method-token resolution.
 * The window test needs an X display, such as one from xvfb-run.
 */
using CloudStoragePicker;
using CloudStoragePicker.Slots;
using System;
using System.Runtime.InteropServices;
using Xunit;

public unsafe class HelperTests
{
    [DllImport("libX11.so.6")]
    private static extern IntPtr XOpenDisplay(IntPtr name);

    [DllImport("libX11.so.6")]
    private static extern IntPtr XDefaultRootWindow(IntPtr display);

    [Fact]
    public void SplitsFiltersDroppingEmptyEntries()
    {
        fixed (char* filter = "*.zip;;*.txt;")
        {
            Assert.Equal(new[] { "*.zip", "*.txt" }, Module1.SplitFilter(filter));
        }

        fixed (char* empty = "")
        {
            Assert.Empty(Module1.SplitFilter(empty));
        }

        // A null filter gives null, not an empty array.
        Assert.Null(Module1.SplitFilter(null));
    }

    [Fact]
    public void TurnsItemIdsIntoPaths()
    {
        bool folderContent;
        fixed (char* id = @"C:\Docs\*.*")
        {
            Assert.Equal(@"C:\Docs", Module1.GetItemPath(id, &folderContent));
            Assert.True(folderContent);
            // The out flag may be null; the path is still returned.
            Assert.Equal(@"C:\Docs", Module1.GetItemPath(id, null));
        }

        fixed (char* id = @"C:\Docs\a.txt")
        {
            Assert.Equal(@"C:\Docs\a.txt", Module1.GetItemPath(id, &folderContent));
            Assert.False(folderContent);
        }

        // Set to true first, so the check below shows that a null id clears the flag rather than
        // leaving it alone.
        folderContent = true;
        Assert.Null(Module1.GetItemPath(null, &folderContent));
        Assert.False(folderContent);
    }

    [Fact]
    public void KeepsOnlyLiveWindowHandles()
    {
        IntPtr display = XOpenDisplay(IntPtr.Zero);
        Assert.True(display != IntPtr.Zero, "no X display: run the tests under xvfb-run");
        IntPtr root = XDefaultRootWindow(display);
        Assert.Equal(root, Module1.GetWindowHandle(null, (HWND__*)root));
        // Same offset from the root as in the example, chosen to name no live window.
        Assert.Equal(IntPtr.Zero, Module1.GetWindowHandle(null, (HWND__*)(root.ToInt64() + 0x7654321)));
        Assert.Equal(IntPtr.Zero, Module1.GetWindowHandle(null, null));
    }

    [Fact]
    public void KeepsAPickerInAHandleSlot()
    {
        Picker picker = new Picker();
        PickerSlot slot, copy;
        Module1.AllocPickerHandle(&slot, picker);
        // Allocated without a picker, then filled by copying from the first slot; the copy is the
        // first argument.
        Module1.AllocPickerHandle(&copy);
        Module1.SetPickerHandle(&copy, &slot);
        Assert.Same(picker, Module1.GetPicker(&slot));
        Assert.Same(picker, Module1.ReadPicker(&copy));
        Module1.FreePickerHandle(&slot);
        Module1.FreePickerHandle(&copy);
        // Freeing sets the slot's 64-bit value back to zero.
        Assert.Equal(0L, *(long*)&slot);
    }

    [Fact]
    public void ResolvesAMethodToken()
    {
        var method = typeof(Module1).GetMethod(nameof(Module1.KeepAliveCallback), System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
        // The method's metadata token is passed as the function pointer; resolving it must give
        // the runtime's own entry point for that method.
        delegate*<void*> resolved = Module1.ResolveMethodPointer((delegate*<void*>)(nint)method.MetadataToken);
        Assert.Equal(method.MethodHandle.GetFunctionPointer(), (IntPtr)resolved);
    }
}
