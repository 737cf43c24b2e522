/*
 * Checks Module1's start and unload code through its static state. Loading the assembly must
 * initialize the module once. A failing load step must surface as a ModuleLoadException with its
 * cleanup done. A second DomainUnload must change nothing.
 */
using System;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public unsafe class ModuleStartTests
{
    [Fact]
    public void LoadingTheAssemblyInitializesTheModuleOnce()
    {
        Assert.Equal(1, Module1.s_moduleInitialized);
        Assert.True(Module1.IsInitialized());
    }

    [Fact]
    public void AFailingLoadStepRaisesItsMessage()
    {
        var uninitializer = CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer;
        int domains = Module1.s_domainCount;
        // With the uninitializer gone, registering for the unload events throws
        // NullReferenceException, which the load wraps. The finally block puts it back for later
        // tests.
        CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer = null;
        try
        {
            Bridge.LanguageSupport languageSupport;
            Module1.LanguageSupportConstruct(&languageSupport);
            Bridge.ModuleLoadException error = null;
            try { Module1.LanguageSupportInitialize(&languageSupport); }
            catch (Bridge.ModuleLoadException e) { error = e; }
            Module1.LanguageSupportDestruct(&languageSupport);
            Assert.NotNull(error);
            Assert.Equal("The C++ module failed to load during registration for the unload events.\n", error.Message);
            Assert.IsType<NullReferenceException>(error.InnerException);
            // Cleanup took back the domain count and ran the exit lists.
            Assert.Equal(domains, Module1.s_domainCount);
            Assert.True(Module1.__onexitbegin_app_domain == null);
        }
        finally
        {
            CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer = uninitializer;
        }
    }

    [Fact]
    public void DomainUnloadRunsOnceAndEmptiesTheExitLists()
    {
        int domains = Module1.s_domainCount;
        Module1.DomainUnload(null, EventArgs.Empty);
        // The second call must not count down again, as the assertion after the pair checks.
        Module1.DomainUnload(null, EventArgs.Empty);
        Assert.Equal(domains - 1, Module1.s_domainCount);
        Assert.True(Module1.__onexitbegin_app_domain == null);
        // The last domain also ran the process exit.
        Assert.True(Module1.s_onExitBegin == null);
        Assert.False(Module1.s_runtimeStarted);
    }
}
