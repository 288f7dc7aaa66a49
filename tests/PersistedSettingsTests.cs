/*
 * Round-trips ExportSettings through PersistedSettings in a bucket that is unique per test, and
 * checks that a failed load or save returns false rather than throwing. xUnit builds a new
 * instance for each test, so each one gets its own Guid bucket, and Dispose removes it afterwards.
 */
using System;
using System.IO;
using Sage.AOF;
using Xunit;

namespace Tests
{
    public class PersistedSettingsTests : IDisposable
    {
        private readonly string _bucket = "Tests-" + Guid.NewGuid();

        public void Dispose()
        {
            // The stub coordinator keeps per-user buckets under LocalApplicationData, so this is
            // the folder cleaned.
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), _bucket);
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void SavedDataLoadsBack()
        {
            PersistedSettings<ExportSettings> saved = new PersistedSettings<ExportSettings>(_bucket, "export.xml");
            saved.Data.ExportFolder = "/reports";
            saved.Data.OpenInExcel = false;
            Assert.True(saved.Save());

            // A second instance makes the values come from the file rather than from memory.
            PersistedSettings<ExportSettings> loaded = new PersistedSettings<ExportSettings>(_bucket, "export.xml");
            Assert.True(loaded.Load());
            Assert.Equal("/reports", loaded.Data.ExportFolder);
            Assert.False(loaded.Data.OpenInExcel);
        }

        [Fact]
        public void AFailedLoadReturnsFalseAndKeepsData()
        {
            PersistedSettings<ExportSettings> settings = new PersistedSettings<ExportSettings>(_bucket, "absent.xml");
            ExportSettings data = settings.Data;

            Assert.False(settings.Load());
            // A failed load keeps the existing Data object instead of replacing it.
            Assert.Same(data, settings.Data);
            settings.Data = null;
            // With Data null there is nothing to store, and Save reports false.
            Assert.False(settings.Save());
        }
    }
}
