// The device is one per process (each Boot resets it and points HOME at its own folder), so the app's tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
