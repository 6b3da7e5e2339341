using Xunit;

// Mono's WinForms runs one message loop safely at a time: the tests that show forms must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
