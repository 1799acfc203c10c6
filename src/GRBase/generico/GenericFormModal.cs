/*
 * A property bound to the form's controls must be followed by a call to NotifyPropertyChanged with
 * its name for those controls to refresh. Under Mono, ScaleControl and OnLoad hand off to
 * CompatibilidadeMono so that minimum sizes, bindings and grid column widths behave as under .NET;
 * elsewhere those calls do nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Presentation.Infra.Context;

namespace GRBase.generico
{
    /// <summary>
    /// Base of the modal dialogs: the form itself is the binding source of its controls, through
    /// INotifyPropertyChanged.
    /// </summary>
    public class GenericFormModal : Form, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            // Runs after the base scaling, so minimum sizes are scaled by the same factor the
            // controls just received.
            base.ScaleControl(factor, specified);
            CompatibilidadeMono.EscalaMinimos(this, factor);
        }

        protected override void OnLoad(EventArgs e)
        {
            // Runs after base.OnLoad, so bindings and grids set up in Load handlers are already in
            // place when CompatibilidadeMono hooks them.
            base.OnLoad(e);
            CompatibilidadeMono.AoCarregar(this);
        }

        public virtual void AtribuiDataSources()
        {
        }

        public virtual void AtribuiDataBindings()
        {
        }

        /// <summary>
        /// Makes every input of the control and its children read-only or disabled, and hides every
        /// button; the caller shows again the one that closes.
        /// </summary>
        public void AplicaModoConsulta(Control control)
        {
            foreach (Control filho in control.Controls)
            {
                // Button is matched before ButtonBase, so plain buttons are hidden, while check
                // boxes and radio buttons, which are also ButtonBase, are only disabled.
                switch (filho)
                {
                    case Button botao:
                        botao.Visible = false;
                        break;
                    case TextBoxBase texto:
                        texto.ReadOnly = true;
                        break;
                    case DataGridView grid:
                        grid.ReadOnly = true;
                        break;
                    case ComboBox _:
                    case ButtonBase _:
                    case UpDownBase _:
                    case DateTimePicker _:
                        filho.Enabled = false;
                        break;
                }

                // Recurses into every child, containers such as panels included, so nested inputs
                // are covered too.
                AplicaModoConsulta(filho);
            }
        }

        public void showMessage(Exception e)
        {
            // Uses this form as owner, so the message box stays above the dialog.
            MessageBox.Show(this, e.Message, Context.NomeDoAplicativo, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void showWaitCursor()
        {
            Cursor = Cursors.WaitCursor;
        }

        public void showDefaultCursor()
        {
            Cursor = Cursors.Default;
        }
    }
}
