using System.Runtime.CompilerServices;

// The module's classes are internal; its tests drive them as the module joins them.
[assembly: InternalsVisibleTo("N3918.Tests")]
