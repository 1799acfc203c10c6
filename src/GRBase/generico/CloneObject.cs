using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;

namespace GRBase.generico
{
    public static class CloneObject<T>
    {
        /// <summary>
        /// A deep copy, through binary serialization, so T must be [Serializable].
        /// </summary>
        public static T Clone(T objeto)
        {
            using (var memoria = new MemoryStream())
            {
                var formatador = new BinaryFormatter();
                formatador.Serialize(memoria, objeto);
                memoria.Position = 0;
                return (T)formatador.Deserialize(memoria);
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
