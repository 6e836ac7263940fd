// The engine stand-in is static state: one test at a time, each resetting it.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
