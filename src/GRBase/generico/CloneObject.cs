using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace GRBase.generico
{
    public static class CloneObject<T>
    {
        /// <summary>
        /// A deep copy of the public properties, through XML serialization.
        /// </summary>
        public static T Clone(T objeto)
        {
            var serializador = new XmlSerializer(typeof(T));
            using (var memoria = new MemoryStream())
            {
                serializador.Serialize(memoria, objeto);
                memoria.Position = 0;
                return (T)serializador.Deserialize(memoria);
            }
        }

        /// <summary>
        /// Copies a deep copy of each writable property of the source into the target instance itself,
        /// so whoever holds the target sees the change.
        /// </summary>
        public static void Clone(T origem, ref T destino)
        {
            T copia = Clone(origem);
            foreach (var propriedade in typeof(T).GetProperties().Where(p => p.CanWrite && p.GetIndexParameters().Length == 0))
            {
                propriedade.SetValue(destino, propriedade.GetValue(copia));
            }
        }
    }
}
