/*
 * Checks that a JSON release document deserializes into ReleaseInfo. The top-level release and
 * version fields, and the links nested under other_files and data_files, must each land in the
 * matching property.
 */
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;
using WindowsFormsApplication1;
using Xunit;

namespace SetupApplication.Tests
{
    public class ReleaseInfoTests
    {
        [Fact]
        public void ReadsReleaseInfoDocument()
        {
            // The assertions pass only if the serializer maps the keys "updt.dll" and
            // "data/pre/thugpro_qb.prx" exactly onto UpdateDll and ThugProQBPrx.
            string json = "{\"release\":\"stable\",\"version\":\"1.2.3\","
                + "\"other_files\":{\"updt.dll\":{\"link\":\"http://example.com/updt.dll\"}},"
                + "\"data_files\":{\"data/pre/thugpro_qb.prx\":{\"link\":\"http://example.com/thugpro_qb.prx\"}}}";

            // The serializer reads from a stream, so the JSON text is first encoded as UTF-8
            // bytes.
            using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(json)))
            {
                ReleaseInfo info = (ReleaseInfo)new DataContractJsonSerializer(typeof(ReleaseInfo)).ReadObject(stream);

                Assert.Equal("stable", info.ReleaseType);
                Assert.Equal("1.2.3", info.ReleaseVersion);
                Assert.Equal("http://example.com/updt.dll", info.OtherFiles.UpdateDll.Link);
                Assert.Equal("http://example.com/thugpro_qb.prx", info.DataFiles.ThugProQBPrx.Link);
            }
        }
    }
}
