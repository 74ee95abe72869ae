// The scene graph, the registry and the application are static state shared by every test.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
