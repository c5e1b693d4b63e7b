[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
[assembly: PLUManager.Tests.WatchWindows]
