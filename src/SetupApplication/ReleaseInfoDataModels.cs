/*
 * Data contracts for a serialized release description: a release type and version string, plus
 * nested objects keyed by literal file names or paths, each holding a link string.
 */
using System.Runtime.Serialization;

namespace WindowsFormsApplication1
{
    [DataContract]
    public class ReleaseInfoDataFile
    {
        [DataMember(Name = "link")]
        public string Link { get; set; }
    }

    [DataContract]
    public class ReleaseInfoOtherFiles
    {
        [DataMember(Name = "updt.dll")]
        public ReleaseInfoDataFile UpdateDll { get; set; }
    }


    /// <summary>
    /// The member name is a relative path with slashes, so the serialized key must match that text
    /// exactly for the property to be filled.
    /// </summary>
    [DataContract]
    public class ReleaseInfoDataFiles
    {
        [DataMember(Name = "data/pre/thugpro_qb.prx")]
        public ReleaseInfoDataFile ThugProQBPrx { get; set; }
    }


    [DataContract]
    public class ReleaseInfo
    {
        [DataMember(Name = "release")]
        public string ReleaseType { get; set; }

        [DataMember(Name = "version")]
        public string ReleaseVersion { get; set; }

        [DataMember(Name = "other_files")]
        public ReleaseInfoOtherFiles OtherFiles { get; set; }

        [DataMember(Name = "data_files")]
        public ReleaseInfoDataFiles DataFiles { get; set; }
    }
}
