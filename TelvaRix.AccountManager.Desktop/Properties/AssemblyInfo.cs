using System.Runtime.CompilerServices;

// The tests run the dashboard's menu commands (internal) as the explorer bar's menu does.
[assembly: InternalsVisibleTo("TelvaRix.Tests")]
