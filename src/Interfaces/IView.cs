/*
 * What a view offers its view model: wait and default cursors, error messages, yes/no
 * confirmation, and closing with a result.
 */
using System;

namespace CydaLor.Interfaces
{
    public interface IView
    {
        void showWaitCursor();

        void showDefaultCursor();

        void showMessage(Exception e);

        bool Confirma(string mensagem);

        void Fecha(bool resultado);
    }
}
