using System;
using System.IO;
using System.Threading;
using Xunit;

/// <summary>
/// Start-up, its failure report, shut-down and the module lock share the module's global state,
/// which each test leaves as it found it.
/// </summary>
public unsafe class ModuleTests
{
    private static void AssertStarted()
    {
        Assert.Equal(1, Module1.exitHandlersEnabled);
        Assert.Equal(
            new[] { Progress.State.Finished, Progress.State.Finished, Progress.State.Finished, Progress.State.Finished },
            new[] { Module1.firstStageState, Module1.secondStageState, Module1.thirdStageState, Module1.fourthStageState });
        Assert.Equal(32uL, Module1.__exit_list_size_m);
        Assert.True(Module1.__onexitbegin_m != null && Module1.__onexitbegin_m == Module1.__onexitend_m);
        Assert.Equal(32uL, Module1.__exit_list_size_app_domain);
        Assert.True(Module1.__onexitbegin_app_domain != null && Module1.__onexitbegin_app_domain == Module1.__onexitend_app_domain);
        Assert.Equal(2, Module1.lockReferenceCount);
        Assert.True(Module1.IsLockInitialized());
        Assert.Equal(1, Module1.startCount);
        Assert.False(Module1.NeedsInitialization());
    }

    private static void AssertShutDown()
    {
        Assert.True(Module1.__onexitbegin_m == null && Module1.__onexitend_m == null && Module1.__exit_list_size_m == 0);
        Assert.True(Module1.__onexitbegin_app_domain == null && Module1.__exit_list_size_app_domain == 0);
        Assert.False(Module1.IsLockInitialized());
        Assert.Equal(0, Module1.lockReferenceCount);
        Assert.Equal(0, Module1.startCount);
        Assert.Equal(__enative_startup_state.__uninitialized, Module1.__native_startup_state);
        Assert.True(Module1.NeedsInitialization());
    }

    /// <summary>
    /// The one test that shuts the module down: each step starts from the state the one before
    /// leaves, beginning with the start-up that ran on the first use of Module1.
    /// </summary>
    [Fact]
    public void StartsOnLoadShutsDownReportsAFailedStartAndStartsAgain()
    {
        AssertStarted();

        Module1.OnDomainUnload(null, EventArgs.Empty);
        AssertShutDown();
        Assert.False(Module1.TryEnterLock());
        Module1.OnDomainUnload(null, EventArgs.Empty);
        Assert.Equal(0, Module1.startCount);

        // A stage that refuses (here: inside the loader lock) is reported with its message and
        // cause, and the count it raised is undone.
        Module1.__native_dllmain_reason = 1;
        try
        {
            FileLoadException report = Assert.Throws<FileLoadException>(() => Module1.Start());
            const string stage = "The C++ module failed to load during native initialization.\n";
            Assert.Equal(stage, report.Message);
            Assert.Equal(stage, Assert.IsType<FileLoadException>(report.InnerException).Message);
            Assert.Equal(Progress.State.Started, Module1.firstStageState);
            AssertShutDown();
        }
        finally
        {
            Module1.__native_dllmain_reason = uint.MaxValue;
        }

        Module1.Start();
        AssertStarted();
    }

    /// <summary>
    /// Another app domain starts the module on its first use there, through the branch for a
    /// domain that is not the default one: no process stages, but its own app-domain exit list.
    /// </summary>
    [Fact]
    public void StartsInAnotherAppDomainOnFirstUse()
    {
        AppDomain domain = AppDomain.CreateDomain("second", null, new AppDomainSetup { ApplicationBase = Path.GetDirectoryName(typeof(ModuleTests).Assembly.Location) });
        try
        {
            domain.DoCallBack(ReadStartUp);
            Assert.Equal(
                new[] { Progress.State.Uninitialized, Progress.State.Uninitialized, Progress.State.Finished, Progress.State.Finished },
                (Progress.State[])domain.GetData("stages"));
            Assert.Equal(32uL, domain.GetData("app-domain list"));
            Assert.Equal(true, domain.GetData("app-domain list allocated"));
            Assert.Equal(1, domain.GetData("exit handlers enabled"));
        }
        finally
        {
            AppDomain.Unload(domain);
        }
    }

    private static void ReadStartUp()
    {
        AppDomain.CurrentDomain.SetData("stages", new[] { Module1.firstStageState, Module1.secondStageState, Module1.thirdStageState, Module1.fourthStageState });
        AppDomain.CurrentDomain.SetData("app-domain list", Module1.__exit_list_size_app_domain);
        AppDomain.CurrentDomain.SetData("app-domain list allocated", Module1.__onexitbegin_app_domain != null);
        AppDomain.CurrentDomain.SetData("exit handlers enabled", Module1.exitHandlersEnabled);
    }

    [Fact]
    public void ChecksTheLoaderLock()
    {
        try
        {
            Assert.True(Module1.IsOutsideLoaderLock());
            Module1.__native_dllmain_reason = 1;
            Assert.False(Module1.IsOutsideLoaderLock());
            Module1.__native_dllmain_reason = 0;
            Assert.False(Module1.IsOutsideLoaderLock());
            Module1.__native_vcclrit_reason = 0;
            Assert.True(Module1.IsOutsideLoaderLock());
            Module1.__native_vcclrit_reason = uint.MaxValue;
            Module1.__native_dllmain_reason = 2;
            Assert.True(Module1.IsOutsideLoaderLock());
        }
        finally
        {
            Module1.__native_dllmain_reason = uint.MaxValue;
            Module1.__native_vcclrit_reason = uint.MaxValue;
        }
    }

    [Fact]
    public void LocksOutOtherThreadsWhileReferenced()
    {
        Module1.AddLockReference();
        Assert.Equal(3, Module1.lockReferenceCount);
        bool otherThreadEntered = true;
        Assert.True(Module1.TryEnterLock());
        Thread other = new Thread(() => otherThreadEntered = Monitor.TryEnter(Module1.GetLockObject()));
        other.Start();
        other.Join();
        Assert.True(Module1.TryExitLock());
        Assert.False(otherThreadEntered);

        Module1.ReleaseLockReference();
        Assert.Equal(2, Module1.lockReferenceCount);
        Assert.True(Module1.IsLockInitialized());
    }
}
