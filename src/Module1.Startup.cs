using CloudStoragePicker.Slots;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Nothing here runs inside a native DllMain, so no reason is recorded at start.
    /// </summary>
    [FixedAddressValueType]
    internal static uint __native_dllmain_reason = uint.MaxValue;

    [FixedAddressValueType]
    internal static uint __native_vcclrit_reason = uint.MaxValue;

    [FixedAddressValueType]
    internal static __enative_startup_state __native_startup_state;

    /// <summary>
    /// Which start-up work ran: the process stage, start-up in the default domain, the native
    /// stage, and native start-up done here that owes its teardown.
    /// </summary>
    [FixedAddressValueType]
    internal static bool perProcessInitialized;

    [FixedAddressValueType]
    internal static bool defaultDomainInitialized;

    [FixedAddressValueType]
    internal static bool nativeInitialized;

    [FixedAddressValueType]
    internal static bool nativeInitializedHere;

    /// <summary>
    /// Starts not yet shut down: raised by Initialize, lowered by OnDomainUnload and
    /// CleanupAfterFailure.
    /// </summary>
    [FixedAddressValueType]
    internal static int startCount;

    /// <summary>
    /// The process exit list, twin of the app-domain list: size in entries, encoded begin and end.
    /// </summary>
    [FixedAddressValueType]
    internal static ulong __exit_list_size_m;

    [FixedAddressValueType]
    internal static unsafe void** __onexitbegin_m;

    [FixedAddressValueType]
    internal static unsafe void** __onexitend_m;

    internal static unsafe void StoreLockObject(object value)
    {
        if (lockHandle == null)
        {
            lockHandle = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer();
            return;
        }

        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(lockHandle));
        handle.Target = value;
    }

    internal static unsafe object GetLockObject() => lockHandle == null ? null : GCHandle.FromIntPtr(new IntPtr(lockHandle)).Target;

    internal static unsafe void FreeLockHandle()
    {
        if (lockHandle != null)
        {
            GCHandle.FromIntPtr(new IntPtr(lockHandle)).Free();
            lockHandle = null;
        }
    }

    /// <summary>
    /// The module has both per-process and native start-up work.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasPerProcess() => true;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasNative() => true;

    /// <summary>
    /// No public call reaches the default domain from another one, so the callback runs in the
    /// current one.
    /// </summary>
    internal static unsafe void RunDefaultDomainCallback() => KeepAliveCallback(null);

    internal static unsafe void RunStartupStages(LanguageSupport* languageSupport)
    {
        // A start after a shut-down begins clean.
        ResetExitHandlersEnabled();
        ResetExitCallbackStarted();
        ResetInitializationFlag();
        ResetFirstStageState();
        ResetSecondStageState();
        ResetThirdStageState();
        ResetFourthStageState();
        initializationFlag = AppDomain.CurrentDomain.IsDefaultAppDomain();
        if (initializationFlag)
        {
            defaultDomainInitialized = true;
            firstStageState = Progress.State.Started;
            string message = "The C++ module failed to load during native initialization.\n";
            SetStringHandle((StringSlot*)languageSupport, message);
            if (!IsOutsideLoaderLock())
            {
                ThrowModuleLoadException(message);
            }

            if (__native_startup_state == __enative_startup_state.__uninitialized)
            {
                __native_startup_state = __enative_startup_state.__initialized;
                nativeInitializedHere = true;
            }

            nativeInitialized = true;
            firstStageState = Progress.State.Finished;
            secondStageState = Progress.State.Started;
            SetStringHandle((StringSlot*)languageSupport, "The C++ module failed to load during process initialization.\n");
            _initatexit_m();
            perProcessInitialized = true;
            secondStageState = Progress.State.Finished;
        }
        else if (NeedsInitialization())
        {
            InitializeDefaultDomain(languageSupport);
        }

        thirdStageState = Progress.State.Started;
        SetStringHandle((StringSlot*)languageSupport, "The C++ module failed to load during appdomain initialization.\n");
        _initatexit_app_domain();
        thirdStageState = Progress.State.Finished;
        exitHandlersEnabled = 1;
        fourthStageState = Progress.State.Started;
        RegisterUnloadEvents(languageSupport);
        fourthStageState = Progress.State.Finished;
    }

    internal static unsafe void UninitializeDefaultDomain()
    {
        if (GetInitializedFlag())
        {
            DomainExitCallback(null);
        }
    }

    /// <summary>
    /// Nothing in this module adds exit entries, so freeing the list is all there is to do.
    /// </summary>
    internal static unsafe void _exit_callback()
    {
        if (__onexitbegin_m != null)
        {
            Marshal.FreeHGlobal(new IntPtr(_decode_pointer(__onexitbegin_m)));
            __exit_list_size_m = 0;
            __onexitbegin_m = null;
            __onexitend_m = null;
            DecrementLockReference();
        }
    }

    internal static unsafe void _app_exit_callback()
    {
        if (__onexitbegin_app_domain != null)
        {
            Marshal.FreeHGlobal(new IntPtr(_decode_pointer(__onexitbegin_app_domain)));
            __exit_list_size_app_domain = 0;
            __onexitbegin_app_domain = null;
            __onexitend_app_domain = null;
            DecrementLockReference();
        }
    }

    /// <summary>
    /// The start: runs on the first use of Module1 in each app domain.
    /// </summary>
    static Module1() => Start();

    internal static unsafe void Start()
    {
        LanguageSupport languageSupport;
        ConstructLanguageSupport(&languageSupport);
        try
        {
            Initialize(&languageSupport);
        }
        finally
        {
            DestructLanguageSupport(&languageSupport);
        }
    }
}
