using Xunit;

// The Unity stand-in keeps one scene and one clock for the process, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
