using Xunit;

// The library keeps its log, parsed data and municipality list in static members, so the tests
// run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
