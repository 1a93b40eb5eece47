using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using Xunit.Abstractions;

[assembly: TestCollectionOrderer("Attendance.Tests.Device.ClassesByName", "Attendance.Tests")]

namespace Attendance.Tests.Device
{
    /// <summary>
    /// Runs the test classes in name order, whatever order the runner's hashing would pick (it
    /// changes with the test config). The classes that show forms on the runner's thread then run
    /// before WinFormsTests starts its UI thread: under Mono two threads reading X events can hang
    /// (a grid scroll waits for an event the other thread took).
    /// </summary>
    public class ClassesByName : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> testCollections)
        {
            return testCollections.OrderBy(c => c.DisplayName, StringComparer.Ordinal);
        }
    }
}
