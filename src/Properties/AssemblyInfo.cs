using System.Runtime.CompilerServices;

// The tests read and restore Properties.Settings, which is internal.
[assembly: InternalsVisibleTo("TSxpress.Tests")]
