using Xunit;

// Every test drives windows and one pseudo-terminal path, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
