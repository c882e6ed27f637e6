using System.Runtime.CompilerServices;

// The module's classes are internal; its tests (and NXI3200's, which runs on this code) drive them
// as the module joins them.
[assembly: InternalsVisibleTo("N61100.Tests")]
[assembly: InternalsVisibleTo("NXI3200.Tests")]
