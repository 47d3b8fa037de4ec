// The start: does the Silverlight plug-in's part, which creates the application and runs it.
new SimpleSLReport.App().Run();
