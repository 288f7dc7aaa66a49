// Stand-in for the settings coordinator of the outside Sage.LS1.Messaging assembly, which no registry
// serves: in place of the server's settings buckets it keeps each bucket as a local folder of files
// written with XmlSerializer.
using System;
using System.IO;
using System.Xml.Serialization;

namespace Sage.LS1.Messaging
{
    public class SettingsCoordinator
    {
        public string BucketName { get; set; }

        public void Store(string fileName, object data, bool perUser)
        {
            string path = BucketPath(fileName, perUser);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (FileStream stream = File.Create(path))
            {
                new XmlSerializer(data.GetType()).Serialize(stream, data);
            }
        }

        public object Load(string fileName, Type type, bool perUser)
        {
            using (FileStream stream = File.OpenRead(BucketPath(fileName, perUser)))
            {
                return new XmlSerializer(type).Deserialize(stream);
            }
        }

        public static object GenericDeserialize(string xml, Type type)
        {
            using (StringReader reader = new StringReader(xml))
            {
                return new XmlSerializer(type).Deserialize(reader);
            }
        }

        private string BucketPath(string fileName, bool perUser)
        {
            string root = Environment.GetFolderPath(perUser
                ? Environment.SpecialFolder.LocalApplicationData
                : Environment.SpecialFolder.CommonApplicationData);
            return Path.Combine(root, BucketName, fileName);
        }
    }
}
