using Xunit;

// The engine stand-in and the platform ServiceRegistry are static, as the engine's are: tests run
// one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
