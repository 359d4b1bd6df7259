using System.Runtime.CompilerServices;

// The engine sets the Inspector fields of all scripts; its host example (and the tests that run it)
// need to see the scripts that are not public.
[assembly: InternalsVisibleTo("SimHost")]
[assembly: InternalsVisibleTo("RLD.Tests")]
