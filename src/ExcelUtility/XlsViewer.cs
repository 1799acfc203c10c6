using System;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using Facilities.classes;

namespace ExcelUtility
{
    public static class XlsViewer
    {
        /// <summary>
        /// Writes the program's name and the title, then the grid's visible columns and rows as the
        /// grid shows them, to a spreadsheet, and opens it.
        /// </summary>
        public static void View(DataGridView grid, string nomeDoAplicativo, string titulo)
        {
            var colunas = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();

            using (var pasta = new XLWorkbook())
            {
                IXLWorksheet planilha = pasta.Worksheets.Add("Planilha1");
                planilha.Cell(1, 1).Value = nomeDoAplicativo;
                planilha.Cell(2, 1).Value = titulo;
                for (int c = 0; c < colunas.Count; c++)
                {
                    planilha.Cell(4, c + 1).Value = colunas[c].HeaderText.Replace("\n", " ");
                    planilha.Cell(4, c + 1).Style.Font.Bold = true;
                    foreach (DataGridViewRow linha in grid.Rows)
                    {
                        planilha.Cell(linha.Index + 5, c + 1).Value = Convert.ToString(linha.Cells[colunas[c].Index].FormattedValue);
                    }
                }

                ArquivoTemporario.Abre(titulo + ".xlsx", pasta.SaveAs);
            }
        }
    }
}
