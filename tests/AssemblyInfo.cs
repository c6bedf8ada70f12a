using Xunit;

// The program keeps its state in statics (tags, controllers, settings), so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
