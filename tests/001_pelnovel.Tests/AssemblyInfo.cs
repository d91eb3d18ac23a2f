using Xunit;

// The tests share the host stand-in's one model.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
