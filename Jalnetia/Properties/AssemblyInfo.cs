using System.Runtime.CompilerServices;

// The tests drive LogManager's internal loading and stopping.
[assembly: InternalsVisibleTo("Jalnetia.Tests")]
