/*
 * Uses the IView it is given only for the wait cursor and error messages. Importa opens a
 * multi-select file dialog titled with the description, then sends each file's name and bytes with
 * the current Login.SessionId.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CydaLor.Interfaces;
using Facilities.classes;
using WebserviceClients.Services;

namespace GRBase.servicos
{
    /// <summary>
    /// Sends the files the user picks to the service, each linked to one record.
    /// </summary>
    public class ImportadorDeDocumentosCompartilhados
    {
        private readonly IView view;

        public ImportadorDeDocumentosCompartilhados(IView view)
        {
            this.view = view;
        }

        public void Importa(string descricao, string tipo, int id)
        {
            using (var dialogo = new OpenFileDialog { Multiselect = true, Title = $"Anexar documentos - {descricao}" })
            {
                // Cancelling the dialog sends nothing.
                if (dialogo.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                try
                {
                    view.showWaitCursor();
                    foreach (string arquivo in dialogo.FileNames)
                    {
                        // Reads each whole file into memory before sending it. Files go one at a
                        // time, so an error stops at that file: earlier files were already sent,
                        // and later ones are not.
                        Servicos2.SalvaDocumento(Login.SessionId, descricao, tipo, id, Path.GetFileName(arquivo), File.ReadAllBytes(arquivo));
                    }
                }
                catch (Exception e)
                {
                    view.showMessage(e);
                }
                finally
                {
                    // Runs even after an error, so the cursor is always restored.
                    view.showDefaultCursor();
                }
            }
        }
    }
}
