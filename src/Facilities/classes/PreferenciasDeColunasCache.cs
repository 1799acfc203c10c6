using System.Linq;
using System.Windows.Forms;

namespace Facilities.classes
{
    /// <summary>
    /// The columns each user hid on each screen, kept as a preference: the names of the hidden
    /// columns, separated by commas.
    /// </summary>
    public static class PreferenciasDeColunasCache
    {
        public static void AplicaPreferencias(string formulario, DataGridViewColumnCollection columns)
        {
            string preferencia = Login.GetPreferencia(chave(formulario));
            if (preferencia == null)
            {
                return;
            }

            var ocultas = preferencia.Split(',');
            foreach (DataGridViewColumn column in columns)
            {
                column.Visible = !ocultas.Contains(column.Name);
            }
        }

        public static void SalvaPreferencias(string formulario, DataGridViewColumnCollection columns)
        {
            Login.SetPreferencia(chave(formulario), string.Join(",", columns.Cast<DataGridViewColumn>().Where(c => !c.Visible).Select(c => c.Name)));
        }

        private static string chave(string formulario) => "Colunas." + formulario;
    }
}
