/*
 * Round-trips a string list through Serialization's save and load, and checks that loading a
 * missing file reports false.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace TangibleFramework.Tests
{
    public class SerializationTests
    {
        [Fact]
        public void ASavedListLoadsBackEqual()
        {
            // GetTempFileName creates an empty file, so the save writes to a path that already
            // exists.
            string file = Path.GetTempFileName();
            List<string> saved = new List<string> { "7197860FED2002E0", "AB12" };
            List<string> loaded = new List<string>();

            // Both calls report success as a bool, which each assertion checks.
            Assert.True(Serialization.SerializeObject(ref saved, file));
            Assert.True(Serialization.DeserializeObject(ref loaded, file));
            Assert.Equal(saved, loaded);
        }

        [Fact]
        public void LoadingAMissingFileReturnsFalse()
        {
            List<string> list = new List<string>();
            Assert.False(Serialization.DeserializeObject(ref list, Path.Combine(Path.GetTempPath(), "no-such-list.xml")));
        }
    }
}
