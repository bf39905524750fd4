using Xunit;

// The tests create forms and some change the working directory.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
