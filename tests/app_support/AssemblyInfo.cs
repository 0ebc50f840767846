using Xunit;

// The program keeps process-wide state (main window, log view, settings): its tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
