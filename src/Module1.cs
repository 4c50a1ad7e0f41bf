/*
 * Connects managed and native code for a cloud storage picker module. It declares the native entry
 * points the module calls, runs module startup and teardown, and keeps managed objects reachable
 * from native memory through GC handles. Startup goes through Initialize, which stores a failure
 * message in the LanguageSupport string slot, counts the start in startCount and runs the startup
 * stages; a failure goes through CleanupAfterFailure and comes out as a FileLoadException.
 * Teardown comes from OnDomainUnload, which is hooked to both domain unload and process exit, and
 * from DomainExitCallback; both clear state so NeedsInitialization can report true again. The many
 * slot helpers share one layout: an eight-byte field holding a GCHandle as a long, created by an
 * Alloc method, changed by Set, read by Get or Read, and released by Free, which writes 0 back.
 */
using CloudStoragePicker;
using CloudStoragePicker.Slots;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using WzWXF;

internal partial class Module1
{
    /// <summary>
    /// FixedAddressValueType keeps this static at one address for its whole lifetime, so native
    /// code can hold a pointer to it. ResetFirstStageState puts it back to
    /// Progress.State.Uninitialized.
    /// </summary>
    [FixedAddressValueType]
    internal static Progress.State firstStageState;

    /// <summary>
    /// Pinned at a fixed address like the other statics here. ResetInitializationFlag stores false,
    /// which is the only write to it in this class.
    /// </summary>
    [FixedAddressValueType]
    internal static bool initializationFlag;

    /// <summary>
    /// Stage state for the second startup stage. ResetSecondStageState returns it to
    /// Progress.State.Uninitialized, the same value the other three stage fields reset to.
    /// </summary>
    [FixedAddressValueType]
    internal static Progress.State secondStageState;

    /// <summary>
    /// Stage state for the third startup stage, cleared by ResetThirdStageState.
    /// </summary>
    [FixedAddressValueType]
    internal static Progress.State thirdStageState;

    /// <summary>
    /// One-shot guard for OnDomainUnload. The first call swaps it from 0 to 1 with
    /// Interlocked.Exchange, and every later call sees 1 and skips the exit path until
    /// ResetExitCallbackStarted stores 0. RegisterUnloadHandler attaches the handler to two events,
    /// so without this guard one shutdown could run the exit callbacks twice.
    /// </summary>
    [FixedAddressValueType]
    internal static int exitCallbackStarted;

    /// <summary>
    /// Gate for OnDomainUnload: while this is 0 the handler returns at once and never touches
    /// exitCallbackStarted. ResetExitHandlersEnabled sets it back to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int exitHandlersEnabled;

    /// <summary>
    /// Stage state for the fourth startup stage, cleared by ResetFourthStageState.
    /// </summary>
    [FixedAddressValueType]
    internal static Progress.State fourthStageState;

    /// <summary>
    /// Capacity of the app-domain exit list, counted in entries. _initatexit_app_domain sets it to
    /// 32, which matches a 256-byte buffer of eight-byte pointers.
    /// </summary>
    [FixedAddressValueType]
    internal static ulong __exit_list_size_app_domain;

    /// <summary>
    /// Start of the app-domain exit list. It holds the value returned by _encode_pointer for the
    /// buffer, not the raw address that Marshal.AllocHGlobal returned.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe void** __onexitbegin_app_domain;

    /// <summary>
    /// End of the filled part of the app-domain exit list. _initatexit_app_domain sets it equal to
    /// the start, so the list begins empty.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe void** __onexitend_app_domain;

    /// <summary>
    /// Count of outstanding lock references. AddLockReference sets it to 0 when it makes a new lock
    /// object and then adds one. ReleaseLockReference and DecrementLockReference call
    /// FreeLockHandle when the count comes back to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int lockReferenceCount;

    /// <summary>
    /// Raw form of a GCHandle to the lock object. GetLockHandle rebuilds the handle from it and
    /// returns null while it is null. AddLockReference and SetLockObject clear it before they store
    /// a new object.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe void* lockHandle;

    /// <summary>
    /// Declared with MethodImplOptions.Unmanaged and PreserveSig but without DllImport, so the body
    /// is native code and no library name is involved. Every other declaration in this class that
    /// has no DllImport takes the same form.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* _getFiberPtrId();

    /// <summary>
    /// Like every DllImport in this class, this binds to CloudStoragePicker.Native with the cdecl
    /// calling convention and SetLastError set. After the call, Marshal.GetLastWin32Error reads the
    /// error code the native side left.
    /// </summary>
    [DllImport("CloudStoragePicker.Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern void _amsg_exit(int p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void __security_init_cookie();

    [DllImport("CloudStoragePicker.Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern void Sleep(uint p0);

    /// <summary>
    /// Always throws. The exception is a FileLoadException carrying the given message and the
    /// caught exception as its inner cause. Initialize passes in the text it read back from the
    /// LanguageSupport slot.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    public static void ThrowModuleLoadException(string message, Exception innerException) => throw new System.IO.FileLoadException(message, innerException);

    /// <summary>
    /// Same throw as the overload above, but with no inner exception. It is used when the failure
    /// was not an Exception object.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    public static void ThrowModuleLoadException(string message) => throw new System.IO.FileLoadException(message);

    [DllImport("CloudStoragePicker.Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern void agm();

    /// <summary>
    /// Always throws a FileLoadException with the default message. Its inner AggregateException
    /// keeps only the causes that are not null. Example: a load failure with no cleanup failure
    /// gives an AggregateException with one inner exception, and two nulls give an empty one.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    public static void ThrowNestedModuleLoadException(Exception innerException, Exception cleanupException) => throw new System.IO.FileLoadException(null, new AggregateException(Array.FindAll(new[] { innerException, cleanupException }, cause => cause != null)));

    /// <summary>
    /// Attaches one handler to both DomainUnload and ProcessExit. The same delegate can therefore
    /// fire twice in one shutdown, and OnDomainUnload depends on exitCallbackStarted to act only
    /// once.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    public static void RegisterUnloadHandler(EventHandler handler)
    {
        AppDomain.CurrentDomain.DomainUnload += handler;
        AppDomain.CurrentDomain.ProcessExit += handler;
    }

    [DllImport("CloudStoragePicker.Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern void _cexit();

    /// <summary>
    /// _initatexit_m and _initatexit_app_domain pass each new exit-list buffer through this before
    /// they store it. The fields then hold its result and not the raw buffer address.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    [DllImport("CloudStoragePicker.Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    public static extern unsafe void* _encode_pointer(void* p0);

    [DllImport("CloudStoragePicker.Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* _decode_pointer(void* p0);

    [DllImport("CloudStoragePicker.Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* _encoded_null();

    [DllImport("CloudStoragePicker.Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    /// <summary>
    /// The bool results of the native methods in this class are marshaled as one byte through
    /// MarshalAs(UnmanagedType.U1), and so are the bool parameters of the longer declarations.
    /// Changing that width would shift the arguments the native side reads.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool agq(WzCloudSvcProvider* p0, HWND__* p1, WzSvcProviderCaps p2, WzWizardPageTypes p3);

    /// <summary>
    /// From here on, most declarations take a WzCloudSvcProvider pointer as their first argument,
    /// followed by enum, buffer or list arguments.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe WzOptionsDlgCommandIDs agr(WzCloudSvcProvider* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ags(WzCloudSvcProvider* p0);

    /// <summary>
    /// agt, aie and aif share one shape: provider, caps value, char buffer and int pointer. agx has
    /// the same arguments plus a trailing void pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int agt(WzCloudSvcProvider* p0, WzSvcProviderCaps p1, char* p2, int* p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe WzWizardPageTypes agu(WzCloudSvcProvider* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void agv(WzCloudSvcProvider* p0, WzWizardPageTypes p1);

    /// <summary>
    /// agw takes the same arguments as agq plus a trailing void pointer, and returns a one-byte
    /// bool the same way.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool agw(WzCloudSvcProvider* p0, HWND__* p1, WzSvcProviderCaps p2, WzWizardPageTypes p3, void* p4);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int agx(WzCloudSvcProvider* p0, WzSvcProviderCaps p1, char* p2, int* p3, void* p4);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool agy(WzCloudSvcProvider* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe WzSvcProviderCaps agz(WzCloudSvcProvider* p0);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe WzOsVersionInfo aha(WzCloudSvcProvider* p0);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe WzSvcProviderErrors ahb(WzCloudSvcProvider* p0);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe long ahc(WzCloudSvcProvider* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ahd(WzCloudSvcProvider* p0, char* p1, int* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ahe(WzCloudSvcProvider* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ahf(WzCloudSvcProvider* p0, WzSvcProviderErrors p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ahg(WzCloudSvcProvider* p0, long p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ahh(WzCloudSvcProvider* p0, char* p1);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void ahi(WzCloudSvcProvider* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ahj(WzCloudSvcProvider* p0);

    /// <summary>
    /// ahk takes seventeen arguments in a fixed order, four of them one-byte bools. Native code
    /// reads them by position, so any change to the order or to the U1 marshaling must match the
    /// native side exactly.
    /// </summary>
    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool ahk(WzCloudSvcProvider* p0, WXFDownloadList2* p1, WXFDownloadList2* p2, HWND__* p3, char* p4, char* p5, char* p6, [MarshalAs(UnmanagedType.U1)] bool p7, [MarshalAs(UnmanagedType.U1)] bool p8, [MarshalAs(UnmanagedType.U1)] bool p9, [MarshalAs(UnmanagedType.U1)] bool p10, char* p11, int* p12, char* p13, _GUID* p14, ulong p15, ulong p16);

    /// <summary>
    /// ahl, ahm and ahn take a LocalFavoritesProvider pointer as their first argument instead of
    /// WzCloudSvcProvider.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* ahl(LocalFavoritesProvider* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool ahm(LocalFavoritesProvider* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ulong ahn(LocalFavoritesProvider* p0, WzSvcProviderCaps p1);

    /// <summary>
    /// The @ prefix lets the C# keyword new serve as the name of this import. The call takes a
    /// single ulong and returns a raw pointer.
    /// </summary>
    [DllImport("CloudStoragePicker.Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* @new(ulong p0);

    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    [DllImport("CloudStoragePicker.Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    public static extern int __CxxQueryExceptionSize();

    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    [DllImport("CloudStoragePicker.Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    public static extern unsafe int __CxxDetectRethrow(void* p0);

    [DllImport("CloudStoragePicker.Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int wcscpy_s(char* p0, ulong p1, char* p2);

    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    [DllImport("CloudStoragePicker.Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    public static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

    [DllImport("CloudStoragePicker.Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void delete(void* p0);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged), DllImport("CloudStoragePicker.Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    public static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

    [DllImport("CloudStoragePicker.Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

    [DllImport("CloudStoragePicker.Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* __RTDynamicCast(void* p0, int p1, void* p2, void* p3, int p4);

    [DllImport("CloudStoragePicker.Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int wcsncpy_s(char* p0, ulong p1, char* p2, ulong p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe char* wcsrchr(char* p0, [MarshalAs(UnmanagedType.U2)] char p1);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int aho(_GUID* p0, _GUID* p1);

    /// <summary>
    /// ahp and ahq take an IWzCloudSvcProvider2 pointer as their first argument, where the
    /// neighbouring declarations take WzCloudSvcProvider.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool ahp(IWzCloudSvcProvider2* p0, WXFDownloadList2* p1, HWND__* p2, char* p3, char* p4, char* p5, [MarshalAs(UnmanagedType.U1)] bool p6, [MarshalAs(UnmanagedType.U1)] bool p7, [MarshalAs(UnmanagedType.U1)] bool p8, [MarshalAs(UnmanagedType.U1)] bool p9, [MarshalAs(UnmanagedType.U1)] bool p10, [MarshalAs(UnmanagedType.U1)] bool p11, char* p12, int* p13, WzAddDialogActions* p14, char* p15, char* p16, ulong p17, _GUID* p18, ulong p19);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool ahq(IWzCloudSvcProvider2* p0, WzCloudItem2* p1, HWND__* p2, char* p3, char* p4, [MarshalAs(UnmanagedType.U1)] bool p5, char* p6, char* p7, char* p8, int* p9, char* p10, char* p11, ulong p12, _GUID* p13, ulong p14);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool ahr(WzCloudSvcProvider* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ahs(WzCloudSvcProvider* p0);

    /// <summary>
    /// aht here and akn further down take the same shape: a provider pointer and a ushort,
    /// returning a one-byte bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool aht(WzCloudSvcProvider* p0, ushort p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool ahu(WzCloudSvcProvider* p0, HWND__* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* ahv(WzCloudSvcProvider* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ahw(WzCloudSvcProvider* p0, void* p1);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool ahx(WzCloudSvcProvider* p0, HWND__* p1, void* p2);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool ahy(WzCloudSvcProvider* p0);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe ulong ahz(WzCloudSvcProvider* p0, WzSvcProviderCaps p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool aia(WzCloudSvcProvider* p0, WzSvcProviderCaps p1, ulong p2);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool aib(WzCloudSvcProvider* p0, void* p1);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe WzSvcProviderIDs aic(WzCloudSvcProvider* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe char* aid(WzCloudSvcProvider* p0);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int aie(WzCloudSvcProvider* p0, WzSvcProviderCaps p1, char* p2, int* p3);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int aif(WzCloudSvcProvider* p0, WzSvcProviderCaps p1, char* p2, int* p3);

    /// <summary>
    /// aig and aih return HICON__ and HBITMAP__ handles for a caps value and an image size. akr and
    /// aks repeat this shape for CloudProvider.
    /// </summary>
    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe HICON__* aig(WzCloudSvcProvider* p0, WzSvcProviderCaps p1, WzWxfImageSizes p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe HBITMAP__* aih(WzCloudSvcProvider* p0, WzSvcProviderCaps p1, WzWxfImageSizes p2);

    /// <summary>
    /// aii writes its outputs through an HINSTANCE__ double pointer and an int pointer, so the
    /// caller must pass writable storage for both. akt has the same shape for CloudProvider.
    /// </summary>
    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool aii(WzCloudSvcProvider* p0, WzSvcProviderCaps p1, WzWxfResourceTypes p2, WzWxfImageSizes p3, HINSTANCE__** p4, int* p5);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe WzHostAppIDs aij(WzCloudSvcProvider* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void aik(WzCloudSvcProvider* p0, WzHostAppIDs p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool ail(WzCloudSvcProvider* p0, void* p1, char* p2, ulong* p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool aim(WzCloudSvcProvider* p0, char* p1, void* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool ain(WzCloudSvcProvider* p0, WzWxfCallback* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void aio(WzCloudSvcProvider* p0);

    /// <summary>
    /// From aip to aja the declarations alternate. One returns a list pointer of a given type, and
    /// the next takes a pointer of that same type as its second argument.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe WXFDownloadList* aip(WzCloudSvcProvider* p0);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void aiq(WzCloudSvcProvider* p0, WXFDownloadList* p1);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe WXFDownloadList2* air(WzCloudSvcProvider* p0);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void ais(WzCloudSvcProvider* p0, WXFDownloadList2* p1);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe WXFDownloadList3* ait(WzCloudSvcProvider* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void aiu(WzCloudSvcProvider* p0, WXFDownloadList3* p1);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe WXFUploadList* aiv(WzCloudSvcProvider* p0);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void aiw(WzCloudSvcProvider* p0, WXFUploadList* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe WXFUploadList2* aix(WzCloudSvcProvider* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void aiy(WzCloudSvcProvider* p0, WXFUploadList2* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe WXFUploadList3* aiz(WzCloudSvcProvider* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void aja(WzCloudSvcProvider* p0, WXFUploadList3* p1);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe WXFSharedList* ajb(WzCloudSvcProvider* p0);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void ajc(WzCloudSvcProvider* p0, WXFSharedList* p1);

    /// <summary>
    /// ajd passes two char buffers, each followed by a ulong. akd extends the same pattern to six
    /// buffer and ulong pairs.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool ajd(WzCloudSvcProvider* p0, char* p1, ulong p2, char* p3, ulong p4);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool aje(WzCloudSvcProvider* p0, ulong* p1, ulong* p2);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int ajf(WzCloudSvcProvider* p0);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe ulong ajg(WzCloudSvcProvider* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool ajh(WzCloudSvcProvider* p0, char* p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool aji(WzCloudSvcProvider* p0);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool ajj(WzCloudSvcProvider* p0);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool ajk(WzCloudSvcProvider* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool ajl(WzCloudSvcProvider* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool ajm(WzCloudSvcProvider* p0, WXFDownloadList* p1, HWND__* p2, char* p3, char* p4, char* p5, [MarshalAs(UnmanagedType.U1)] bool p6, [MarshalAs(UnmanagedType.U1)] bool p7, [MarshalAs(UnmanagedType.U1)] bool p8, [MarshalAs(UnmanagedType.U1)] bool p9, [MarshalAs(UnmanagedType.U1)] bool p10, [MarshalAs(UnmanagedType.U1)] bool p11, char* p12, int* p13, WzAddDialogActions* p14, char* p15, _GUID* p16);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool ajn(WzCloudSvcProvider* p0, WzCloudItem* p1, HWND__* p2, char* p3, char* p4, [MarshalAs(UnmanagedType.U1)] bool p5, char* p6, char* p7, char* p8, int* p9, char* p10, _GUID* p11);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool ajo(WzCloudSvcProvider* p0, WXFDownloadList2* p1, HWND__* p2, char* p3, char* p4, char* p5, [MarshalAs(UnmanagedType.U1)] bool p6, [MarshalAs(UnmanagedType.U1)] bool p7, [MarshalAs(UnmanagedType.U1)] bool p8, [MarshalAs(UnmanagedType.U1)] bool p9, [MarshalAs(UnmanagedType.U1)] bool p10, [MarshalAs(UnmanagedType.U1)] bool p11, char* p12, int* p13, WzAddDialogActions* p14, char* p15, char* p16, ulong p17, _GUID* p18, ulong p19);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool ajp(WzCloudSvcProvider* p0, WzCloudItem2* p1, HWND__* p2, char* p3, char* p4, [MarshalAs(UnmanagedType.U1)] bool p5, char* p6, char* p7, char* p8, int* p9, char* p10, char* p11, ulong p12, _GUID* p13, ulong p14);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool ajq(WzCloudSvcProvider* p0, WXFDownloadList2* p1, char* p2, HWND__* p3, char* p4, char* p5, [MarshalAs(UnmanagedType.U1)] bool p6, [MarshalAs(UnmanagedType.U1)] bool p7, [MarshalAs(UnmanagedType.U1)] bool p8, [MarshalAs(UnmanagedType.U1)] bool p9, [MarshalAs(UnmanagedType.U1)] bool p10, [MarshalAs(UnmanagedType.U1)] bool p11, [MarshalAs(UnmanagedType.U1)] bool p12, char* p13, char* p14);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool ajr(WzCloudSvcProvider* p0, WXFDownloadList* p1, char* p2, HWND__* p3, char* p4, char* p5, [MarshalAs(UnmanagedType.U1)] bool p6, [MarshalAs(UnmanagedType.U1)] bool p7);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool ajs(WzCloudSvcProvider* p0, WXFUploadList2* p1, HWND__* p2, char* p3, char* p4, [MarshalAs(UnmanagedType.U1)] bool p5, [MarshalAs(UnmanagedType.U1)] bool p6, [MarshalAs(UnmanagedType.U1)] bool p7, [MarshalAs(UnmanagedType.U1)] bool p8);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool ajt(WzCloudSvcProvider* p0, WXFUploadList* p1, HWND__* p2, char* p3, char* p4, [MarshalAs(UnmanagedType.U1)] bool p5, [MarshalAs(UnmanagedType.U1)] bool p6);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool aju(WzCloudSvcProvider* p0, WXFDownloadList* p1, WXFSharedList* p2);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool ajv(WzCloudSvcProvider* p0, WXFDownloadList2* p1);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool ajw(WzCloudSvcProvider* p0, HWND__* p1, char* p2);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool ajx(WzCloudSvcProvider* p0, char* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool ajy(WzCloudSvcProvider* p0, char* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool ajz(WzCloudSvcProvider* p0, WXFDownloadList2* p1, HWND__* p2, char* p3, char* p4, char* p5, [MarshalAs(UnmanagedType.U1)] bool p6, [MarshalAs(UnmanagedType.U1)] bool p7, [MarshalAs(UnmanagedType.U1)] bool p8, [MarshalAs(UnmanagedType.U1)] bool p9, [MarshalAs(UnmanagedType.U1)] bool p10, [MarshalAs(UnmanagedType.U1)] bool p11, [MarshalAs(UnmanagedType.U1)] bool p12, char* p13, int* p14, WzAddDialogActions* p15, char* p16, char* p17, ulong p18, _GUID* p19, ulong p20, ulong p21);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool aka(WzCloudSvcProvider* p0, WzCloudItem2* p1, HWND__* p2, char* p3, char* p4, [MarshalAs(UnmanagedType.U1)] bool p5, char* p6, char* p7, char* p8, int* p9, char* p10, char* p11, ulong p12, _GUID* p13, ulong p14, ulong p15);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool akb(WzCloudSvcProvider* p0, WXFDownloadList2* p1, char* p2, HWND__* p3, char* p4, char* p5, [MarshalAs(UnmanagedType.U1)] bool p6, [MarshalAs(UnmanagedType.U1)] bool p7, [MarshalAs(UnmanagedType.U1)] bool p8, [MarshalAs(UnmanagedType.U1)] bool p9, [MarshalAs(UnmanagedType.U1)] bool p10, [MarshalAs(UnmanagedType.U1)] bool p11, [MarshalAs(UnmanagedType.U1)] bool p12, int p13, char* p14, char* p15);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool akc(WzCloudSvcProvider* p0, WXFUploadList2* p1, HWND__* p2, char* p3, char* p4, [MarshalAs(UnmanagedType.U1)] bool p5, [MarshalAs(UnmanagedType.U1)] bool p6, [MarshalAs(UnmanagedType.U1)] bool p7, [MarshalAs(UnmanagedType.U1)] bool p8, int p9);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool akd(WzCloudSvcProvider* p0, char* p1, ulong p2, char* p3, ulong p4, char* p5, ulong p6, char* p7, ulong p8, char* p9, ulong p10, char* p11, ulong p12);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool ake(WzCloudSvcProvider* p0, WXFDownloadList2* p1, [MarshalAs(UnmanagedType.U1)] bool p2, HWND__* p3, char* p4, char* p5, [MarshalAs(UnmanagedType.U1)] bool p6, [MarshalAs(UnmanagedType.U1)] bool p7, int p8);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe WXFRenameList* akf(WzCloudSvcProvider* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void akg(WzCloudSvcProvider* p0, WXFRenameList* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool akh(WzCloudSvcProvider* p0, WXFRenameList* p1, HWND__* p2, char* p3, char* p4, [MarshalAs(UnmanagedType.U1)] bool p5, [MarshalAs(UnmanagedType.U1)] bool p6, int p7);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe WXFMoveCopyList* aki(WzCloudSvcProvider* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void akj(WzCloudSvcProvider* p0, WXFMoveCopyList* p1);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool akk(WzCloudSvcProvider* p0, WXFMoveCopyList* p1, HWND__* p2, char* p3, char* p4, [MarshalAs(UnmanagedType.U1)] bool p5, [MarshalAs(UnmanagedType.U1)] bool p6, [MarshalAs(UnmanagedType.U1)] bool p7, int p8);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* akl(WzCloudSvcProvider* p0, uint p1);

    /// <summary>
    /// From akm to amn the first argument is a CloudProvider pointer, and many of these repeat a
    /// shape already declared for WzCloudSvcProvider.
    /// </summary>
    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void* akm(CloudProvider* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool akn(CloudProvider* p0, ushort p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool ako(CloudProvider* p0);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe WzSvcProviderIDs akp(CloudProvider* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe char* akq(CloudProvider* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe HICON__* akr(CloudProvider* p0, WzSvcProviderCaps p1, WzWxfImageSizes p2);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe HBITMAP__* aks(CloudProvider* p0, WzSvcProviderCaps p1, WzWxfImageSizes p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool akt(CloudProvider* p0, WzSvcProviderCaps p1, WzWxfResourceTypes p2, WzWxfImageSizes p3, HINSTANCE__** p4, int* p5);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe WzHostAppIDs aku(CloudProvider* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void akv(CloudProvider* p0, WzHostAppIDs p1);

    /// <summary>
    /// akw to alp follow the same alternation as aip to aja: return a list pointer, then take one
    /// of the same type. The set here also includes WXFRangeDownloadList.
    /// </summary>
    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe WXFDownloadList* akw(CloudProvider* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void akx(CloudProvider* p0, WXFDownloadList* p1);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe WXFDownloadList2* aky(CloudProvider* p0);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void akz(CloudProvider* p0, WXFDownloadList2* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe WXFRangeDownloadList* ala(CloudProvider* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void alb(CloudProvider* p0, WXFRangeDownloadList* p1);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe WXFDownloadList3* alc(CloudProvider* p0);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void ald(CloudProvider* p0, WXFDownloadList3* p1);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe WXFUploadList* ale(CloudProvider* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void alf(CloudProvider* p0, WXFUploadList* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe WXFUploadList2* alg(CloudProvider* p0);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void alh(CloudProvider* p0, WXFUploadList2* p1);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe WXFUploadList3* ali(CloudProvider* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void alj(CloudProvider* p0, WXFUploadList3* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe WXFSharedList* alk(CloudProvider* p0);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void all(CloudProvider* p0, WXFSharedList* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe WXFRenameList* alm(CloudProvider* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void aln(CloudProvider* p0, WXFRenameList* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe WXFMoveCopyList* alo(CloudProvider* p0);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void alp(CloudProvider* p0, WXFMoveCopyList* p1);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int alq(CloudProvider* p0);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe ulong alr(CloudProvider* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool als(CloudProvider* p0, char* p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool alt(CloudProvider* p0);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool alu(CloudProvider* p0);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool alv(CloudProvider* p0);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool alw(CloudProvider* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ulong alx(CloudProvider* p0, WzSvcProviderCaps p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool aly(CloudProvider* p0, WzSvcProviderCaps p1, ulong p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool alz(CloudProvider* p0, WXFDownloadList* p1, char* p2, HWND__* p3, char* p4, char* p5, [MarshalAs(UnmanagedType.U1)] bool p6, [MarshalAs(UnmanagedType.U1)] bool p7);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool ama(CloudProvider* p0, WXFDownloadList2* p1, char* p2, HWND__* p3, char* p4, char* p5, [MarshalAs(UnmanagedType.U1)] bool p6, [MarshalAs(UnmanagedType.U1)] bool p7, [MarshalAs(UnmanagedType.U1)] bool p8, [MarshalAs(UnmanagedType.U1)] bool p9, [MarshalAs(UnmanagedType.U1)] bool p10, [MarshalAs(UnmanagedType.U1)] bool p11, [MarshalAs(UnmanagedType.U1)] bool p12, char* p13, char* p14);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool amb(CloudProvider* p0, WXFDownloadList2* p1, char* p2, HWND__* p3, char* p4, char* p5, [MarshalAs(UnmanagedType.U1)] bool p6, [MarshalAs(UnmanagedType.U1)] bool p7, [MarshalAs(UnmanagedType.U1)] bool p8, [MarshalAs(UnmanagedType.U1)] bool p9, [MarshalAs(UnmanagedType.U1)] bool p10, [MarshalAs(UnmanagedType.U1)] bool p11, [MarshalAs(UnmanagedType.U1)] bool p12, int p13, char* p14, char* p15);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool amc(CloudProvider* p0, WzCloudItem2* p1, char* p2, HWND__* p3, char* p4, char* p5, [MarshalAs(UnmanagedType.U1)] bool p6, [MarshalAs(UnmanagedType.U1)] bool p7, [MarshalAs(UnmanagedType.U1)] bool p8, [MarshalAs(UnmanagedType.U1)] bool p9, [MarshalAs(UnmanagedType.U1)] bool p10, int p11, char* p12, ulong p13, ulong p14, char* p15, char* p16);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool amd(CloudProvider* p0, WXFDownloadList3* p1, WXFDownloadList3* p2, char* p3, HWND__* p4, char* p5, char* p6, [MarshalAs(UnmanagedType.U1)] bool p7, [MarshalAs(UnmanagedType.U1)] bool p8, [MarshalAs(UnmanagedType.U1)] bool p9, [MarshalAs(UnmanagedType.U1)] bool p10, [MarshalAs(UnmanagedType.U1)] bool p11, [MarshalAs(UnmanagedType.U1)] bool p12, [MarshalAs(UnmanagedType.U1)] bool p13, int p14, char* p15, char* p16);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool ame(CloudProvider* p0, WXFUploadList* p1, HWND__* p2, char* p3, char* p4, [MarshalAs(UnmanagedType.U1)] bool p5, [MarshalAs(UnmanagedType.U1)] bool p6);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool amf(CloudProvider* p0, WXFUploadList2* p1, HWND__* p2, char* p3, char* p4, [MarshalAs(UnmanagedType.U1)] bool p5, [MarshalAs(UnmanagedType.U1)] bool p6, [MarshalAs(UnmanagedType.U1)] bool p7, [MarshalAs(UnmanagedType.U1)] bool p8);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool amg(CloudProvider* p0, WXFUploadList2* p1, HWND__* p2, char* p3, char* p4, [MarshalAs(UnmanagedType.U1)] bool p5, [MarshalAs(UnmanagedType.U1)] bool p6, [MarshalAs(UnmanagedType.U1)] bool p7, [MarshalAs(UnmanagedType.U1)] bool p8, int p9);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool amh(CloudProvider* p0, WXFUploadList2* p1, HWND__* p2, char* p3, char* p4, [MarshalAs(UnmanagedType.U1)] bool p5, [MarshalAs(UnmanagedType.U1)] bool p6, [MarshalAs(UnmanagedType.U1)] bool p7, [MarshalAs(UnmanagedType.U1)] bool p8, int p9, WXFDownloadList3* p10);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool ami(CloudProvider* p0, WXFDownloadList* p1, WXFSharedList* p2);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool amj(CloudProvider* p0, WXFDownloadList2* p1);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool amk(CloudProvider* p0, WXFRenameList* p1, HWND__* p2, char* p3, char* p4, [MarshalAs(UnmanagedType.U1)] bool p5, [MarshalAs(UnmanagedType.U1)] bool p6, int p7);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool aml(CloudProvider* p0, WXFMoveCopyList* p1, HWND__* p2, char* p3, char* p4, [MarshalAs(UnmanagedType.U1)] bool p5, [MarshalAs(UnmanagedType.U1)] bool p6, [MarshalAs(UnmanagedType.U1)] bool p7, int p8);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool amm(CloudProvider* p0, void* p1, char* p2, ulong* p3);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool amn(CloudProvider* p0, char* p1, void* p2);

    [DllImport("CloudStoragePicker.Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int RegCloseKey(HKEY__* p0);

    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    [DllImport("CloudStoragePicker.Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    public static extern unsafe char* _wcsdup(char* p0);

    [DllImport("CloudStoragePicker.Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int RegOpenKeyExW(HKEY__* p0, char* p1, uint p2, uint p3, HKEY__** p4);

    [DllImport("CloudStoragePicker.Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern int _purecall();

    [DllImport("CloudStoragePicker.Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ReleaseActCtx(void* p0);

    [DllImport("CloudStoragePicker.Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint GetModuleFileNameW(HINSTANCE__* p0, char* p1, uint p2);

    [DllImport("CloudStoragePicker.Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern unsafe char* asd(char* p0, [MarshalAs(UnmanagedType.U2)] char p1);

    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    [DllImport("CloudStoragePicker.Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    public static extern unsafe int RegQueryValueExW(HKEY__* p0, char* p1, uint* p2, uint* p3, byte* p4, uint* p5);

    [DllImport("CloudStoragePicker.Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* CreateActCtxW(tagACTCTXW* p0);

    [DllImport("CloudStoragePicker.Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern unsafe char* PathFindFileNameW(char* p0);

    [DllImport("CloudStoragePicker.Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern unsafe HBITMAP__* LoadBitmapW(HINSTANCE__* p0, char* p1);

    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    [DllImport("CloudStoragePicker.Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    public static extern unsafe int StringFromGUID2(_GUID* p0, char* p1, int p2);

    /// <summary>
    /// GetWindowHandle treats a result of 0 as meaning the window pointer it was given is no longer
    /// valid.
    /// </summary>
    [DllImport("CloudStoragePicker.Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int IsWindow(HWND__* p0);

    [DllImport("CloudStoragePicker.Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void free(void* p0);

    [DllImport("CloudStoragePicker.Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int _wcsicmp(char* p0, char* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int amo(a.cn* p0, char* p1, ulong p2);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int amp(a.co* p0, char* p1, ulong p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int amq(a.cp* p0, char* p1, ulong p2);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int amr(a.cq* p0, char* p1, ulong p2);

    [DllImport("CloudStoragePicker.Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern int DeactivateActCtx(uint p0, ulong p1);

    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    [DllImport("CloudStoragePicker.Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    public static extern unsafe int ActivateActCtx(void* p0, ulong* p1);

    [DllImport("CloudStoragePicker.Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern unsafe HINSTANCE__* GetModuleHandleW(char* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ams(a.dm* p0, char* p1, ulong p2);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int amt(a.dn* p0, char* p1, ulong p2);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int amu(a.dp* p0, char* p1, ulong p2);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern ushort get_quavotor_default_langid();

    [DllImport("CloudStoragePicker.Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern ushort GetUserDefaultUILanguage();

    [DllImport("CloudStoragePicker.Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int wcscat_s(char* p0, ulong p1, char* p2);

    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    [DllImport("CloudStoragePicker.Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    public static extern unsafe int RegEnumValueW(HKEY__* p0, uint p1, char* p2, uint* p3, uint* p4, uint* p5, byte* p6, uint* p7);

    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    [DllImport("CloudStoragePicker.Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    public static extern unsafe int VerifyVersionInfoW(_OSVERSIONINFOEXW* p0, uint p1, ulong p2);

    [DllImport("CloudStoragePicker.Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern unsafe char* wcsstr(char* p0, char* p1);

    [DllImport("CloudStoragePicker.Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int _wmakepath_s(char* p0, ulong p1, char* p2, char* p3, char* p4, char* p5);

    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    [DllImport("CloudStoragePicker.Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    public static extern unsafe int _wcslwr_s(char* p0, ulong p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe HINSTANCE__* LoadMUILibraryW(char* p0, uint p1, ushort p2);

    [DllImport("CloudStoragePicker.Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern ushort SetThreadUILanguage(ushort p0);

    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    [DllImport("CloudStoragePicker.Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    public static extern unsafe int _wsplitpath_s(char* p0, char* p1, ulong p2, char* p3, ulong p4, char* p5, ulong p6, char* p7, ulong p8);

    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    [DllImport("CloudStoragePicker.Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    public static extern ulong VerSetConditionMask(ulong p0, uint p1, byte p2);

    [DllImport("CloudStoragePicker.Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern unsafe HINSTANCE__* LoadLibraryExW(char* p0, void* p1, uint p2);

    [SuppressUnmanagedCodeSecurity, DllImport("CloudStoragePicker.Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int _wtoi(char* p0);

    [DllImport("CloudStoragePicker.Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int FreeLibrary(HINSTANCE__* p0);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int FreeMUILibrary(HINSTANCE__* p0);

    /// <summary>
    /// uint.MaxValue means no DllMain reason is recorded, and any other value counts as a recorded
    /// reason.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasNativeDllMainReason() => __native_dllmain_reason != uint.MaxValue;

    /// <summary>
    /// Reason 1 is the Windows DllMain code for process attach.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNativeProcessAttach() => __native_dllmain_reason == 1;

    /// <summary>
    /// Reason 0 is the Windows DllMain code for process detach.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNativeProcessDetach() => __native_dllmain_reason == 0;

    /// <summary>
    /// Same sentinel test as HasNativeDllMainReason, applied to the vcclrit reason.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasVcclritReason() => __native_vcclrit_reason != uint.MaxValue;

    /// <summary>
    /// Returns false only when a DllMain reason of attach (1) or detach (0) is recorded and no
    /// vcclrit reason is. Example: a DllMain reason of 1 with the vcclrit reason at uint.MaxValue
    /// returns false, and the same DllMain reason with any vcclrit value returns true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsOutsideLoaderLock()
    {
        if (__native_dllmain_reason == uint.MaxValue)
        {
            return true;
        }

        if (__native_vcclrit_reason != uint.MaxValue)
        {
            return true;
        }

        // Any other recorded DllMain reason also returns true, for instance the Windows codes 2
        // and 3 for thread attach and thread detach.
        if (__native_dllmain_reason != 1 && __native_dllmain_reason != 0)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Does not read cookie and always returns 0. The GC.KeepAlive call on a boxed constant has no
    /// effect on any state in this class.
    /// </summary>
    internal static unsafe int KeepAliveCallback(void* cookie)
    {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool NeedsInitialization()
    {
        // Initialization is needed in two cases. The first is when HasPerProcess() holds and
        // perProcessInitialized is false. The second is when HasNative() holds, nativeInitialized
        // is false and the native startup state is still uninitialized. Both perProcessInitialized
        // and nativeInitialized are cleared in DomainExitCallback, so after a domain exit this can
        // return true again.
        if ((HasPerProcess() && !perProcessInitialized) || (HasNative() && !nativeInitialized && __native_startup_state == __enative_startup_state.__uninitialized))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Returns defaultDomainInitialized as it is, with no locking and no side effects.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool GetInitializedFlag() => defaultDomainInitialized;

    /// <summary>
    /// With 0 stored here, the first test in OnDomainUnload fails before exitCallbackStarted is
    /// touched, so unload events do nothing.
    /// </summary>
    internal static void ResetExitHandlersEnabled() => exitHandlersEnabled = 0;

    /// <summary>
    /// Re-arms the one-shot guard in OnDomainUnload, so the next unload event can run the exit path
    /// again.
    /// </summary>
    internal static void ResetExitCallbackStarted() => exitCallbackStarted = 0;

    internal static void ResetInitializationFlag() => initializationFlag = false;

    /// <summary>
    /// Each of the four stage resets stores Progress.State.Uninitialized and nothing else. None of
    /// them touches startCount, the exit flags or the lock.
    /// </summary>
    internal static void ResetFirstStageState() => firstStageState = Progress.State.Uninitialized;

    internal static void ResetThirdStageState() => thirdStageState = Progress.State.Uninitialized;

    internal static void ResetFourthStageState() => fourthStageState = Progress.State.Uninitialized;

    internal static void ResetSecondStageState() => secondStageState = Progress.State.Uninitialized;

    /// <summary>
    /// The caller must already have built the string slot with ConstructLanguageSupport.
    /// SetStringHandle uses the handle that is already in the slot and does not create one.
    /// </summary>
    internal unsafe static void InitializeDefaultDomain(LanguageSupport* languageSupport)
    {
        // The stage-specific message is stored before the work starts. A failure inside
        // RunDefaultDomainCallback() is then reported with this text.
        SetStringHandle((StringSlot*)languageSupport, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        RunDefaultDomainCallback();
    }

    [DebuggerStepThrough]
    internal unsafe static void RegisterUnloadEvents(LanguageSupport* languageSupport)
    {
        SetStringHandle((StringSlot*)languageSupport, "The C++ module failed to load during registration for the unload events.\n");
        RegisterUnloadHandler(new EventHandler(OnDomainUnload));
    }

    /// <summary>
    /// Calls _app_exit_callback directly. It skips the exitHandlersEnabled check and the one-shot
    /// guard that OnDomainUnload applies.
    /// </summary>
    internal static void CallAppExitCallback() => _app_exit_callback();

    /// <summary>
    /// Does not read cookie and always returns 0, whichever branch runs.
    /// </summary>
    internal unsafe static int DomainExitCallback(void* cookie)
    {
        // The domain exit callback runs first. After that, perProcessInitialized is cleared and the
        // native teardown may follow.
        _exit_callback();
        perProcessInitialized = false;
        // _cexit runs only when nativeInitializedHere is set. Resetting the startup state to
        // uninitialized afterwards lets NeedsInitialization report true again if the module is
        // started a second time.
        if (nativeInitializedHere)
        {
            _cexit();
            __native_startup_state = __enative_startup_state.__uninitialized;
            nativeInitializedHere = false;
        }

        // nativeInitialized is cleared last, after any native teardown. NeedsInitialization reads
        // it together with __native_startup_state.
        nativeInitialized = false;
        return 0;
    }

    /// <summary>
    /// PrePrepareMethod and the reliability contract mark this handler for preparation as part of a
    /// constrained execution region. It can then run during unload without first needing to be
    /// compiled.
    /// </summary>
    [PrePrepareMethod]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static void OnDomainUnload(object source, EventArgs arguments)
    {
        // Both tests must pass. Because of short-circuit evaluation, the swap runs only when exit
        // handlers are enabled, so a disabled module leaves exitCallbackStarted at 0 for a later
        // call.
        if (exitHandlersEnabled != 0 && Interlocked.Exchange(ref exitCallbackStarted, 1) == 0)
        {
            // The counter is decremented and tested in one atomic step before the app exit callback
            // runs. Only the caller that takes it from 1 to 0 goes on to call
            // UninitializeDefaultDomain. Concurrent unloads therefore cannot both take that branch.
            bool lastStart = Interlocked.Decrement(ref startCount) == 0;
            // _app_exit_callback runs on every call that passes the guard, whatever the counter
            // says. Only the default-domain teardown waits for the last start.
            _app_exit_callback();
            if (lastStart)
            {
                UninitializeDefaultDomain();
            }
        }
    }

    /// <summary>
    /// Initialize calls this only when its own increment of startCount took place. The decrement
    /// below therefore always has a matching increment.
    /// </summary>
    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal unsafe static void CleanupAfterFailure(LanguageSupport* languageSupport, Exception innerException)
    {
        // Failures during cleanup are not allowed to escape. Both the original exception and the
        // cleanup exception are handed to ThrowNestedModuleLoadException, so the first cause is not
        // lost.
        try
        {
            // This mirrors the increment done in Initialize. The counter drops by one, and
            // UninitializeDefaultDomain runs only when this was the last outstanding increment.
            bool lastStart = Interlocked.Decrement(ref startCount) == 0;
            CallAppExitCallback();
            if (lastStart)
            {
                UninitializeDefaultDomain();
            }
        }
        catch (Exception cleanupException)
        {
            // ThrowNestedModuleLoadException always throws. This method either returns normally
            // after a successful cleanup or leaves with a FileLoadException that carries both
            // causes.
            ThrowNestedModuleLoadException(innerException, cleanupException);
        }
        catch
        {
            // Reached for thrown objects that are not Exception instances. No cleanup exception
            // object is available, so only the original cause is passed on.
            ThrowNestedModuleLoadException(innerException, null);
        }
    }

    /// <summary>
    /// Counts one start and runs the startup stages. On any failure it undoes the count before it
    /// reports a FileLoadException. The LanguageSupport slot must already hold a handle from
    /// ConstructLanguageSupport, or the first SetStringHandle call fails before the count is taken.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DebuggerStepThrough]
    internal unsafe static void Initialize(LanguageSupport* languageSupport)
    {
        bool incremented = false;
        // Marks the following try as a constrained execution region, so the runtime prepares its
        // catch blocks before the try body starts.
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            // The message is stored before any work starts. If a later step fails, the catch
            // blocks read this text back and pass it to ThrowModuleLoadException.
            SetStringHandle((StringSlot*)languageSupport, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                // The increment sits in an empty try with its work in the finally block. A thread
                // abort then cannot land between the increment and setting incremented. The catch
                // blocks below depend on that: they undo the increment only when incremented shows
                // it happened.
                Interlocked.Increment(ref startCount);
                incremented = true;
            }

            // If RunStartupStages stores a newer message in the slot, the catch blocks report that
            // text and not the one set above.
            RunStartupStages(languageSupport);
        }
        catch (Exception ex)
        {
            // The message is read only after cleanup. CleanupAfterFailure does not change the
            // stored string, so ThrowModuleLoadException still sees the load-failure text set at
            // the top.
            if (incremented)
            {
                // If cleanup itself throws, that nested exception leaves Initialize here and the
                // ThrowModuleLoadException call below is never reached.
                CleanupAfterFailure(languageSupport, ex);
            }

            ThrowModuleLoadException(GetStringHandle((StringSlot*)languageSupport), ex);
        }
        catch
        {
            // Handles throws that are not Exception objects the same way, with no inner cause. The
            // same incremented check guards the undo.
            if (incremented)
            {
                CleanupAfterFailure(languageSupport, null);
            }

            ThrowModuleLoadException(GetStringHandle((StringSlot*)languageSupport), null);
        }
    }

    /// <summary>
    /// Creates the empty string handle at the start of the LanguageSupport block; the cast shows
    /// the slot is its first eight bytes. Returns the same pointer, so the call can be chained.
    /// </summary>
    internal unsafe static LanguageSupport* ConstructLanguageSupport(LanguageSupport* languageSupport)
    {
        AllocStringHandle((StringSlot*)languageSupport);
        return languageSupport;
    }

    /// <summary>
    /// Frees the handle and zeroes the slot. A later SetStringHandle or GetStringHandle on this
    /// block then fails, because GCHandle rejects a zero value with InvalidOperationException.
    /// </summary>
    internal unsafe static void DestructLanguageSupport(LanguageSupport* languageSupport)
    {
        FreeStringHandle((StringSlot*)languageSupport);
    }

    /// <summary>
    /// Writes the handle's IntPtr as a long into the slot's first eight bytes. GCHandle.Alloc(null)
    /// makes a normal handle with no target, so the slot is usable but GetStringHandle returns null
    /// until SetStringHandle runs.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static StringSlot* AllocStringHandle(StringSlot* slot)
    {
        *(long*)slot = GCHandle.ToIntPtr(GCHandle.Alloc(null)).ToInt64();
        return slot;
    }

    /// <summary>
    /// Pair each Alloc with exactly one Free. A second Free finds 0 in the slot, and the conversion
    /// of that zero back to a GCHandle throws InvalidOperationException.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static void FreeStringHandle(StringSlot* slot)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)slot);
        handle.Free();
        *(long*)slot = 0L;
    }

    /// <summary>
    /// Changes the handle's target in place and leaves the value stored in the slot as it is. Every
    /// holder of this slot pointer sees the new string on its next read.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static StringSlot* SetStringHandle(StringSlot* slot, string message)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)slot);
        handle.Target = message;
        return slot;
    }

    /// <summary>
    /// Returns null when nothing has been set. A target that is not a string makes the cast throw
    /// InvalidCastException.
    /// </summary>
    internal unsafe static string GetStringHandle(StringSlot* slot) => (string)((GCHandle)new IntPtr(*(long*)slot)).Target;

    /// <summary>
    /// Boxes the GCHandle rebuilt from lockHandle, or returns null while lockHandle is null. The
    /// handle is not checked for validity and not freed here.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static ValueType GetLockHandle()
    {
        if (lockHandle != null)
        {
            return GCHandle.FromIntPtr(new IntPtr(lockHandle));
        }

        return null;
    }

    /// <summary>
    /// Replaces the lock object without changing lockReferenceCount, so references counted against
    /// the previous object still count against the new one.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static void SetLockObject(object value)
    {
        // This follows the same order as AddLockReference: clear lockHandle, then hand the object
        // to StoreLockObject.
        lockHandle = null;
        StoreLockObject(value);
    }

    /// <summary>
    /// True once GetLockObject returns an object that is not null. AddLockReference and
    /// TryEnterLock use this to decide what to do.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    [DebuggerStepThrough]
    internal static bool IsLockInitialized() => GetLockObject() != null;

    /// <summary>
    /// Example: on a fresh module the first call creates the object and sets the count to 0 and
    /// then to 1. A second call only raises it to 2, and two releases are then needed before
    /// FreeLockHandle runs.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static void AddLockReference()
    {
        if (!IsLockInitialized())
        {
            object lockObject = new object();
            // lockHandle is cleared before StoreLockObject stores the new object, so the old
            // pointer is never used together with the new one.
            lockHandle = null;
            StoreLockObject(lockObject);
            // The count starts again at 0 for a new object, so the increment below leaves it at
            // exactly 1.
            lockReferenceCount = 0;
        }

        // Each call adds one reference. ReleaseLockReference or DecrementLockReference must be
        // called once per reference, because FreeLockHandle runs when the count returns to 0.
        lockReferenceCount++;
    }

    [DebuggerStepThrough]
    internal static void ReleaseLockReference()
    {
        // This decrement does not check for zero. It must be balanced by an earlier
        // AddLockReference or InitializeLock. FreeLockHandle runs exactly when the count reaches 0.
        lockReferenceCount--;
        if (lockReferenceCount == 0)
        {
            FreeLockHandle();
        }
    }

    /// <summary>
    /// No initialization check is made here. GetLockObject() must already return the lock object,
    /// so call this only after InitializeLock or AddLockReference.
    /// </summary>
    [DebuggerStepThrough]
    internal static void EnterLock() => Monitor.Enter(GetLockObject());

    /// <summary>
    /// Must pair with an EnterLock on the same thread. Monitor.Exit throws
    /// SynchronizationLockException when the calling thread does not own the monitor.
    /// </summary>
    [DebuggerStepThrough]
    internal static void ExitLock() => Monitor.Exit(GetLockObject());

    /// <summary>
    /// Returns false and enters nothing when no lock object exists. Call TryExitLock only after a
    /// true result, so enters and exits stay balanced.
    /// </summary>
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryEnterLock()
    {
        bool result = false;
        if (IsLockInitialized())
        {
            Monitor.Enter(GetLockObject());
            result = true;
        }

        return result;
    }

    /// <summary>
    /// Exits only when a lock object exists. The calling thread must hold the monitor, or
    /// Monitor.Exit throws SynchronizationLockException.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    [DebuggerStepThrough]
    internal static bool TryExitLock()
    {
        bool result = false;
        if (IsLockInitialized())
        {
            Monitor.Exit(GetLockObject());
            result = true;
        }

        return result;
    }

    /// <summary>
    /// Adds one reference and then reports whether a lock object now exists. Both _initatexit
    /// methods check this result before they allocate their exit-list buffer.
    /// </summary>
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool InitializeLock()
    {
        AddLockReference();
        return IsLockInitialized();
    }

    [DebuggerStepThrough]
    internal static void DecrementLockReference()
    {
        // This does the same as ReleaseLockReference: one decrement, and FreeLockHandle when the
        // count reaches 0.
        lockReferenceCount--;
        if (lockReferenceCount == 0)
        {
            FreeLockHandle();
        }
    }

    /// <summary>
    /// Sets up the module-wide exit list: 256 bytes from AllocHGlobal, with start and end both at
    /// the encoded buffer and a capacity of 32. Returns 1 on success, or 0 with nothing allocated
    /// when InitializeLock reports no lock object.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static int _initatexit_m()
    {
        int result = 0;
        if (InitializeLock())
        {
            // 256 bytes hold 32 eight-byte pointers, which is why the size field is set to 32
            // below.
            IntPtr buffer = Marshal.AllocHGlobal(256);
            __onexitbegin_m = (void**)_encode_pointer(buffer.ToPointer());
            // Equal start and end pointers mean the list holds no entries yet.
            __onexitend_m = __onexitbegin_m;
            __exit_list_size_m = 32uL;
            result = 1;
        }

        return result;
    }

    /// <summary>
    /// Same setup as _initatexit_m, but for the app-domain list. This one returns 1 whether or not
    /// the lock and the buffer were set up.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static int _initatexit_app_domain()
    {
        if (InitializeLock())
        {
            IntPtr buffer = Marshal.AllocHGlobal(256);
            __onexitbegin_app_domain = (void**)_encode_pointer(buffer.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32uL;
        }

        return 1;
    }

    /// <summary>
    /// Returns the module of the assembly that defines ThisModule. ResolveMethodPointer resolves
    /// its tokens against this module.
    /// </summary>
    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle() => typeof(ThisModule).Module.ModuleHandle;

    /// <summary>
    /// Treats the incoming pointer value as a metadata token, not as an address. The value is
    /// narrowed through nint to int, looked up with ResolveMethodHandle in this module, and the
    /// runtime entry point is returned. A value that is not a method token of this module makes
    /// ResolveMethodHandle throw.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
    {
        return (delegate*<void*>)GetThisModuleHandle().ResolveMethodHandle((int)(nint)methodToken).GetFunctionPointer()
            .ToPointer();
    }

    /// <summary>
    /// Frees the callback handle and writes 0, like the other Free helpers. The slot must not be
    /// read again until it is allocated anew.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static void FreeCallbackHandle(CallbackSlot* slot)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)slot);
        handle.Free();
        *(long*)slot = 0L;
    }

    /// <summary>
    /// GetCallback and ReadCallback do the same read and cast the target to CloudCallback. The
    /// result is null when nothing has been set.
    /// </summary>
    internal unsafe static CloudCallback GetCallback(CallbackSlot* slot) => (CloudCallback)((GCHandle)new IntPtr(*(long*)slot)).Target;

    /// <summary>
    /// Unlike the one-argument overload, which starts with no target, this allocates a new handle
    /// that already targets value.
    /// </summary>
    internal unsafe static PickerSlot* AllocPickerHandle(PickerSlot* slot, Picker value)
    {
        *(long*)slot = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToInt64();
        return slot;
    }

    [DebuggerStepThrough]
    internal unsafe static void FreePickerHandle(PickerSlot* slot)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)slot);
        handle.Free();
        *(long*)slot = 0L;
    }

    /// <summary>
    /// Splits on ';' and drops empty pieces. Example: "*.zip;;*.txt;" gives ["*.zip", "*.txt"]. A
    /// null pointer gives null rather than an empty array, while an empty string gives an empty
    /// array.
    /// </summary>
    internal unsafe static string[] SplitFilter(char* filter)
    {
        if (null == filter)
        {
            return null;
        }

        return new string(filter).Split(new char[1] { ';' }, StringSplitOptions.RemoveEmptyEntries);
    }

    /// <summary>
    /// Wraps the native window pointer in an IntPtr and returns IntPtr.Zero for a pointer that
    /// IsWindow rejects. A null hwnd skips the IsWindow call and still gives IntPtr.Zero, since new
    /// IntPtr(null) is zero. The provider argument is not read.
    /// </summary>
    internal unsafe static IntPtr GetWindowHandle(CloudProvider* provider, HWND__* hwnd)
    {
        if (hwnd != null && IsWindow(hwnd) == 0)
        {
            return IntPtr.Zero;
        }

        return new IntPtr(hwnd);
    }

    /// <summary>
    /// The five list Free helpers below share one body: free the handle, then zero the slot. After
    /// that, any read of the slot throws and cannot reach a freed handle.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static void FreeDownloadListHandle(DownloadListSlot* slot)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)slot);
        handle.Free();
        *(long*)slot = 0L;
    }

    [DebuggerStepThrough]
    internal unsafe static void FreeUploadListHandle(UploadListSlot* slot)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)slot);
        handle.Free();
        *(long*)slot = 0L;
    }

    [DebuggerStepThrough]
    internal unsafe static void FreeSharedListHandle(SharedListSlot* slot)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)slot);
        handle.Free();
        *(long*)slot = 0L;
    }

    [DebuggerStepThrough]
    internal unsafe static void FreeRenameListHandle(RenameListSlot* slot)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)slot);
        handle.Free();
        *(long*)slot = 0L;
    }

    [DebuggerStepThrough]
    internal unsafe static void FreeMoveCopyListHandle(MoveCopyListSlot* slot)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)slot);
        handle.Free();
        *(long*)slot = 0L;
    }

    /// <summary>
    /// Starts the callback slot with an untargeted handle. SetCallbackHandle or the copying
    /// overload below supplies the CloudCallback.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static CallbackSlot* AllocCallbackHandle(CallbackSlot* slot)
    {
        *(long*)slot = GCHandle.ToIntPtr(GCHandle.Alloc(null)).ToInt64();
        return slot;
    }

    /// <summary>
    /// Copy form: allocates a second, independent handle to the object that source holds. Each slot
    /// then owns its own handle, and each must be freed separately with FreeCallbackHandle.
    /// </summary>
    [SpecialName]
    internal unsafe static CallbackSlot* AllocCallbackHandle(CallbackSlot* slot, CallbackSlot* source)
    {
        *(long*)slot = GCHandle.ToIntPtr(GCHandle.Alloc(((GCHandle)new IntPtr(*(long*)source)).Target)).ToInt64();
        return slot;
    }

    /// <summary>
    /// Changes the target of the handle already in the slot. AllocCallbackHandle must have run
    /// first, or the slot holds no valid handle to change.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static CallbackSlot* SetCallbackHandle(CallbackSlot* slot, CloudCallback value)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)slot);
        handle.Target = value;
        return slot;
    }

    internal unsafe static CloudCallback ReadCallback(CallbackSlot* slot) => (CloudCallback)((GCHandle)new IntPtr(*(long*)slot)).Target;

    /// <summary>
    /// Starts the picker slot with a handle whose target is null. SetPickerHandle fills it in
    /// later.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static PickerSlot* AllocPickerHandle(PickerSlot* slot)
    {
        *(long*)slot = GCHandle.ToIntPtr(GCHandle.Alloc(null)).ToInt64();
        return slot;
    }

    [DebuggerStepThrough]
    internal unsafe static PickerSlot* SetPickerHandle(PickerSlot* slot, Picker value)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)slot);
        handle.Target = value;
        return slot;
    }

    /// <summary>
    /// Copies only the Picker reference: the slot keeps its own handle, which now targets the same
    /// object as source. A non-Picker target in source throws InvalidCastException here, before the
    /// slot changes.
    /// </summary>
    internal unsafe static PickerSlot* SetPickerHandle(PickerSlot* slot, PickerSlot* source)
    {
        Picker picker = (Picker)((GCHandle)new IntPtr(*(long*)source)).Target;
        GCHandle handle = (GCHandle)new IntPtr(*(long*)slot);
        handle.Target = picker;
        return slot;
    }

    /// <summary>
    /// GetPicker and ReadPicker do the same read and return null when no Picker has been set.
    /// </summary>
    internal unsafe static Picker GetPicker(PickerSlot* slot) => (Picker)((GCHandle)new IntPtr(*(long*)slot)).Target;

    internal unsafe static Picker ReadPicker(PickerSlot* slot) => (Picker)((GCHandle)new IntPtr(*(long*)slot)).Target;

    /// <summary>
    /// This overload sets the target at allocation, so no separate SetStringHandle call is needed.
    /// ReadStringHandle then returns text.
    /// </summary>
    internal unsafe static StringSlot* AllocStringHandle(StringSlot* slot, string text)
    {
        *(long*)slot = GCHandle.ToIntPtr(GCHandle.Alloc(text)).ToInt64();
        return slot;
    }

    internal unsafe static string ReadStringHandle(StringSlot* slot) => (string)((GCHandle)new IntPtr(*(long*)slot)).Target;

    /// <summary>
    /// Allocates a handle that already targets value. The slot owns it until FreeDownloadListHandle
    /// releases it.
    /// </summary>
    internal unsafe static DownloadListSlot* AllocDownloadListHandle(DownloadListSlot* slot, DownloadList value)
    {
        *(long*)slot = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToInt64();
        return slot;
    }

    /// <summary>
    /// Points the existing handle at a new DownloadList without freeing it, so the value stored in
    /// the slot stays the same.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static DownloadListSlot* SetDownloadListHandle(DownloadListSlot* slot, DownloadList value)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)slot);
        handle.Target = value;
        return slot;
    }

    /// <summary>
    /// GetDownloadList and ReadDownloadList do the same read. A target of another type throws
    /// InvalidCastException.
    /// </summary>
    internal unsafe static DownloadList GetDownloadList(DownloadListSlot* slot) => (DownloadList)((GCHandle)new IntPtr(*(long*)slot)).Target;

    internal unsafe static DownloadList ReadDownloadList(DownloadListSlot* slot) => (DownloadList)((GCHandle)new IntPtr(*(long*)slot)).Target;

    /// <summary>
    /// Allocates the upload-list handle with its target given at allocation. FreeUploadListHandle
    /// releases it.
    /// </summary>
    internal unsafe static UploadListSlot* AllocUploadListHandle(UploadListSlot* slot, UploadList value)
    {
        *(long*)slot = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToInt64();
        return slot;
    }

    internal unsafe static UploadList GetUploadList(UploadListSlot* slot) => (UploadList)((GCHandle)new IntPtr(*(long*)slot)).Target;

    internal unsafe static UploadList ReadUploadList(UploadListSlot* slot) => (UploadList)((GCHandle)new IntPtr(*(long*)slot)).Target;

    /// <summary>
    /// Same allocation pattern for shared lists. SetSharedListHandle can later point the handle at
    /// a different SharedList.
    /// </summary>
    internal unsafe static SharedListSlot* AllocSharedListHandle(SharedListSlot* slot, SharedList value)
    {
        *(long*)slot = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToInt64();
        return slot;
    }

    [DebuggerStepThrough]
    internal unsafe static SharedListSlot* SetSharedListHandle(SharedListSlot* slot, SharedList value)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)slot);
        handle.Target = value;
        return slot;
    }

    internal unsafe static SharedList GetSharedList(SharedListSlot* slot) => (SharedList)((GCHandle)new IntPtr(*(long*)slot)).Target;

    internal unsafe static SharedList ReadSharedList(SharedListSlot* slot) => (SharedList)((GCHandle)new IntPtr(*(long*)slot)).Target;

    /// <summary>
    /// Same allocation pattern for rename lists, released by FreeRenameListHandle.
    /// </summary>
    internal unsafe static RenameListSlot* AllocRenameListHandle(RenameListSlot* slot, RenameList value)
    {
        *(long*)slot = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToInt64();
        return slot;
    }

    [DebuggerStepThrough]
    internal unsafe static RenameListSlot* SetRenameListHandle(RenameListSlot* slot, RenameList value)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)slot);
        handle.Target = value;
        return slot;
    }

    internal unsafe static RenameList GetRenameList(RenameListSlot* slot) => (RenameList)((GCHandle)new IntPtr(*(long*)slot)).Target;

    internal unsafe static RenameList ReadRenameList(RenameListSlot* slot) => (RenameList)((GCHandle)new IntPtr(*(long*)slot)).Target;

    /// <summary>
    /// Same allocation pattern for move and copy lists, released by FreeMoveCopyListHandle.
    /// </summary>
    internal unsafe static MoveCopyListSlot* AllocMoveCopyListHandle(MoveCopyListSlot* slot, MoveCopyList value)
    {
        *(long*)slot = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToInt64();
        return slot;
    }

    internal unsafe static MoveCopyList GetMoveCopyList(MoveCopyListSlot* slot) => (MoveCopyList)((GCHandle)new IntPtr(*(long*)slot)).Target;

    internal unsafe static MoveCopyList ReadMoveCopyList(MoveCopyListSlot* slot) => (MoveCopyList)((GCHandle)new IntPtr(*(long*)slot)).Target;

    /// <summary>
    /// The culture slot starts untargeted like the string and callback slots, and SetCultureHandle
    /// supplies the CultureInfo.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static CultureSlot* AllocCultureHandle(CultureSlot* slot)
    {
        *(long*)slot = GCHandle.ToIntPtr(GCHandle.Alloc(null)).ToInt64();
        return slot;
    }

    [DebuggerStepThrough]
    internal unsafe static void FreeCultureHandle(CultureSlot* slot)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)slot);
        handle.Free();
        *(long*)slot = 0L;
    }

    [DebuggerStepThrough]
    internal unsafe static CultureSlot* SetCultureHandle(CultureSlot* slot, CultureInfo value)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)slot);
        handle.Target = value;
        return slot;
    }

    /// <summary>
    /// Returns null until SetCultureHandle has run on this slot.
    /// </summary>
    internal unsafe static CultureInfo GetCulture(CultureSlot* slot) => (CultureInfo)((GCHandle)new IntPtr(*(long*)slot)).Target;

    /// <summary>
    /// The sync-context slot follows the same lifecycle: allocate untargeted, set, read, then free
    /// and zero.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static SyncContextSlot* AllocSyncContextHandle(SyncContextSlot* slot)
    {
        *(long*)slot = GCHandle.ToIntPtr(GCHandle.Alloc(null)).ToInt64();
        return slot;
    }

    [DebuggerStepThrough]
    internal unsafe static void FreeSyncContextHandle(SyncContextSlot* slot)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)slot);
        handle.Free();
        *(long*)slot = 0L;
    }

    [DebuggerStepThrough]
    internal unsafe static SyncContextSlot* SetSyncContextHandle(SyncContextSlot* slot, SynchronizationContext value)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)slot);
        handle.Target = value;
        return slot;
    }

    /// <summary>
    /// Returns null until SetSyncContextHandle has stored a SynchronizationContext.
    /// </summary>
    internal unsafe static SynchronizationContext GetSyncContext(SyncContextSlot* slot) => (SynchronizationContext)((GCHandle)new IntPtr(*(long*)slot)).Target;

    /// <summary>
    /// Turns a native item id into a managed path and reports whether the id named a folder's
    /// contents. Example: C:\Docs\*.* gives C:\Docs with *folder_content true, and C:\Docs\a.txt
    /// comes back unchanged with false. A null id gives null and false.
    /// </summary>
    internal unsafe static string GetItemPath(char* id, bool* folder_content)
    {
        string path;
        bool isFolderContent;
        if (null == id)
        {
            path = null;
            isFolderContent = false;
        }
        else
        {
            path = new string(id);
            // The suffix checked is four characters: backslash, star, dot, star. EndsWith with a
            // string argument compares using the current culture.
            isFolderContent = path.EndsWith("\\*.*");
            if (isFolderContent)
            {
                // Removes exactly those four characters, so the result has no trailing backslash.
                path = path.Remove(path.Length - 4);
            }
        }

        // The flag is written only when the caller passed a place to store it. A null pointer
        // skips the write, and the path is still returned.
        if (folder_content != null)
        {
            *folder_content = isFolderContent;
        }

        return path;
    }
}
