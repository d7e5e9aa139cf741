using Xunit;

// The data tables are static: tests that load them run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
