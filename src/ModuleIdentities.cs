namespace ZalleVo
{
    using System.Xml.Serialization;

    /// <summary>
    /// A catalog file: its identities and one release entry per module file.
    /// </summary>
    public class ModuleIdentities
    {
        public ModuleIdentitiesIdentities identities;
        [XmlArrayItem("list")]
        public ModuleIdentitiesList[] release;
    }

    public class ModuleIdentitiesIdentities
    {
        public string title;
        public string savepath;
        public string version;
        public string date;
    }

    /// <summary>
    /// One module file with its install settings and MD5 checksum.
    /// </summary>
    public class ModuleIdentitiesList
    {
        public ModuleIdentitiesListTitle title;
        public ModuleIdentitiesListModule module;
        public string version;
        public string comparison;
        public string type;
        public string destination;
        public string copytowork;
        public string execution;
        public string parameter;
        public string deleted;
        public string reset;
        public string checksum;
    }

    public class ModuleIdentitiesListTitle
    {
        [XmlAttribute]
        public string disp;
        [XmlText]
        public string Value;
    }

    public class ModuleIdentitiesListModule
    {
        [XmlAttribute]
        public string attr;
        [XmlText]
        public string Value;
    }
}
