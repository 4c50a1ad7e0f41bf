/*
 * Prints the start-up state that Module1's static constructor leaves on first use, then runs
 * filter splitting, item-id to path conversion, window-handle checks against an X display and a
 * picker handle-slot round trip. Last, it adds a process-exit handler that reports whether the
 * exit lists and the lock were freed by the module's own unload handler.
 */
using CloudStoragePicker;
using CloudStoragePicker.Slots;
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Does the host application's part: loads the library, calls each of its jobs and prints the
/// results, then lets the module's unload handler run at exit.
/// </summary>
internal static unsafe class Program
{
    [DllImport("libX11.so.6")]
    private static extern IntPtr XOpenDisplay(IntPtr name);

    [DllImport("libX11.so.6")]
    private static extern IntPtr XDefaultRootWindow(IntPtr display);

    private static void Main()
    {
        // Reading any Module1 field runs its static constructor first, so these values are what
        // the start left behind.
        Console.WriteLine($"start-up: exit handlers enabled {Module1.exitHandlersEnabled}, stages {Module1.firstStageState} {Module1.secondStageState} {Module1.thirdStageState} {Module1.fourthStageState}");
        Console.WriteLine($"exit lists: process {Module1.__exit_list_size_m} entries, app domain {Module1.__exit_list_size_app_domain} entries; lock references {Module1.lockReferenceCount}");

        // Both the doubled and the trailing semicolon make empty entries, which are dropped,
        // giving "*.zip, *.txt".
        fixed (char* filter = "*.zip;;*.txt;")
        {
            Console.WriteLine("SplitFilter(\"*.zip;;*.txt;\"): " + string.Join(", ", Module1.SplitFilter(filter)));
        }

        bool folderContent;
        // The first id ends in a wildcard, so it gives "C:\Docs" with folder content true; the
        // second comes back unchanged with false.
        foreach (string item in new[] { @"C:\Docs\*.*", @"C:\Docs\report.txt" })
        {
            fixed (char* id = item)
            {
                string path = Module1.GetItemPath(id, &folderContent);
                Console.WriteLine($"GetItemPath(\"{item}\"): \"{path}\", folder content {folderContent}");
            }
        }

        IntPtr display = XOpenDisplay(IntPtr.Zero);
        if (display == IntPtr.Zero)
        {
            Console.WriteLine("GetWindowHandle: no X display (run under xvfb-run)");
        }
        else
        {
            IntPtr root = XDefaultRootWindow(display);
            // Offset from the root so that it names no live window, for which GetWindowHandle
            // returns zero.
            IntPtr noWindow = new IntPtr(root.ToInt64() + 0x7654321);
            Console.WriteLine($"GetWindowHandle(root window 0x{root.ToInt64():x}): 0x{Module1.GetWindowHandle(null, (HWND__*)root).ToInt64():x}");
            Console.WriteLine($"GetWindowHandle(no window 0x{noWindow.ToInt64():x}): 0x{Module1.GetWindowHandle(null, (HWND__*)noWindow).ToInt64():x}");
        }

        PickerSlot slot;
        Picker picker = new Picker();
        // The slot holds a GCHandle to the picker as a 64-bit value and must be freed to release
        // it.
        Module1.AllocPickerHandle(&slot, picker);
        Console.WriteLine($"Picker slot: the same Picker read back {ReferenceEquals(Module1.GetPicker(&slot), picker)}");
        Module1.FreePickerHandle(&slot);

        // Added after the module's own handler, so it runs after it.
        AppDomain.CurrentDomain.ProcessExit += (source, arguments) =>
            Console.WriteLine($"on exit: process list freed {Module1.__onexitbegin_m == null}, app domain list freed {Module1.__onexitbegin_app_domain == null}, lock released {!Module1.IsLockInitialized()}");
    }
}
