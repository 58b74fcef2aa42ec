/*
 * Key and value pair sent over the object stream, serializable so the marshaller can carry it.
 */
using System;

namespace MEdiaSpaceCore
{
    [Serializable]
    class ValuePacket
    {
        public string key;
        public object value;

        public ValuePacket(string key, object value)
        {
            this.key = key;
            this.value = value;
        }
    }
}
