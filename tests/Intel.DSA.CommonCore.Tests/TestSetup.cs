using Xunit;

// Global (logging, registry, telemetry) is process-wide state: run the tests one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
