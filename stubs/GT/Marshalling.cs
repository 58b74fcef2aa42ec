// Stand-in for the GT groupware toolkit (no registry serves it): turns objects into bytes and back.
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace GT.Net
{
    public interface IMarshaller
    {
        byte[] Marshal(object message);
        object Unmarshal(byte[] bytes);
    }

    /// <summary>.NET binary serialization: every message must be [Serializable].</summary>
    public class DotNetSerializingMarshaller : IMarshaller
    {
        public byte[] Marshal(object message)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, message);
                return stream.ToArray();
            }
        }

        public object Unmarshal(byte[] bytes)
        {
            using (MemoryStream stream = new MemoryStream(bytes))
            {
                return new BinaryFormatter().Deserialize(stream);
            }
        }
    }
}
