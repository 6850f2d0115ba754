using Xunit;

// The WinForms tests answer modal dialogs from timers that look for the open dialog of the
// process, so test classes must not show their forms at the same time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
