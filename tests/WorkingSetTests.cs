/*
 * Runs the same IWorkingSet checks against WorkingSet and WorkingSetV2. The checks cover local
 * values that hide AppDomain values, updates and removals that return the previous value, and
 * export followed by import. They also check that disposing clears only local values, that Machine
 * scope is rejected, and that missing keys, null values and duplicate keys are rejected. AppDomain
 * values live beyond any one instance, so the tests clear them at the start and the end.
 */
using System;
using System.Collections;
using Sage.AOF;
using Xunit;

namespace Tests
{
    public class WorkingSetTests
    {
        [Theory]
        [InlineData(typeof(WorkingSet))]
        [InlineData(typeof(WorkingSetV2))]
        public void StoresScopedValuesExportsImportsAndClears(Type type)
        {
            IWorkingSet set = (IWorkingSet)Activator.CreateInstance(type);
            set.ClearAll();
            set.AddValue("Key", "shared", WorkingSetScope.AppDomain);
            // The same key now exists in both scopes; an unscoped GetValue returns the local
            // "local" first.
            set.AddValue("Key", "local");
            set.SetValue("Count", 1);
            // UpdateValue returns the old value 1 and stores 2.
            Assert.Equal(1, set.UpdateValue("Count", 2));
            Assert.Equal("local", set.GetValue("Key"));
            Assert.Equal("shared", set.GetValue("Key", WorkingSetScope.AppDomain));

            IWorkingSet other = (IWorkingSet)Activator.CreateInstance(type);
            // The new instance has no local Key, so the lookup falls back to the AppDomain value
            // "shared".
            Assert.Equal("shared", other.GetValue("Key"));
            other.ImportValues(set.ExportValues(new[] { "Key", "Count" }));
            // Imported values land in local scope, so Key reads "local" and Count reads 2.
            Assert.Equal("local", other.GetValue("Key", WorkingSetScope.Local));
            Assert.Equal(2, other.RemoveValue("Count"));
            Assert.False(other.Contains("Count"));

            bool disposed = false;
            set.Disposed += delegate { disposed = true; };
            // Dispose raises Disposed and clears local values, while the AppDomain "shared" value
            // stays readable.
            set.Dispose();
            Assert.True(disposed);
            Assert.False(set.Contains("Key", WorkingSetScope.Local));
            Assert.Equal("shared", set.GetValue("Key"));
            // Clearing AppDomain scope stops the shared value from leaking into other tests.
            set.Clear(WorkingSetScope.AppDomain);
            Assert.False(set.Contains("Key", WorkingSetScope.AppDomain));
        }

        [Theory]
        [InlineData(typeof(WorkingSet))]
        [InlineData(typeof(WorkingSetV2))]
        public void RejectsMachineScopeMissingKeysAndNullValues(Type type)
        {
            IWorkingSet set = (IWorkingSet)Activator.CreateInstance(type);
            // Value operations reject Machine scope with ArgumentException.
            ArgumentException error = Assert.Throws<ArgumentException>(() => set.AddValue("Key", "value", WorkingSetScope.Machine));
            Assert.StartsWith("Machine scope is not supported", error.Message);
            Assert.Throws<ArgumentException>(() => set.GetValue("Key", WorkingSetScope.Machine));
            Assert.Throws<ArgumentException>(() => set.Contains("Key", WorkingSetScope.Machine));
            Assert.Throws<ArgumentException>(() => set.Clear(WorkingSetScope.Machine));
            // MessageBoard, unlike the value operations, throws InvalidOperationException for
            // Machine scope.
            Assert.Throws<InvalidOperationException>(() => set.MessageBoard(WorkingSetScope.Machine));

            // These calls rely on no "Absent" key being left in either scope; every lookup of a
            // missing key throws ArgumentException.
            Assert.Throws<ArgumentException>(() => set.GetValue("Absent"));
            Assert.Throws<ArgumentException>(() => set.UpdateValue("Absent", 1, WorkingSetScope.Local));
            Assert.Throws<ArgumentException>(() => set.RemoveValue("Absent"));
            Assert.Throws<ArgumentException>(() => set.ExportValues(new[] { "Absent" }));
            // A null value is refused with ArgumentNullException rather than stored.
            Assert.Throws<ArgumentNullException>(() => set.AddValue("Key", null));
        }

        [Theory]
        [InlineData(typeof(WorkingSet))]
        [InlineData(typeof(WorkingSetV2))]
        public void AddValueRejectsAnExistingKey(Type type)
        {
            IWorkingSet set = (IWorkingSet)Activator.CreateInstance(type);
            set.ClearAll();
            set.AddValue("Key", "first");
            // Adding a key that already exists throws with the key named in the message and keeps
            // the first value.
            ArgumentException error = Assert.Throws<ArgumentException>(() => set.AddValue("Key", "second"));
            Assert.Contains("Key", error.Message);
            Assert.Equal("first", set.GetValue("Key"));

            set.AddValue("Shared", "first", WorkingSetScope.AppDomain);
            // The Machine-scope error is raised for a key that already exists in AppDomain scope.
            error = Assert.Throws<ArgumentException>(() => set.AddValue("Shared", "second", WorkingSetScope.Machine));
            Assert.StartsWith("Machine scope is not supported", error.Message);
            set.ClearAll();
        }
    }
}
