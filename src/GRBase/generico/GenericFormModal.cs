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

        /// <summary>
        /// Mono scales the controls to the font but not their minimum sizes, which would then keep an
        /// auto-sized dialog narrower than its scaled contents.
        /// </summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
            if (Type.GetType("Mono.Runtime") != null)
            {
                escalaMinimos(this, factor);
            }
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

                AplicaModoConsulta(filho);
            }
        }

        private static void escalaMinimos(Control control, SizeF factor)
        {
            control.MinimumSize = new Size((int)Math.Round(control.MinimumSize.Width * factor.Width), (int)Math.Round(control.MinimumSize.Height * factor.Height));
            foreach (Control filho in control.Controls)
            {
                escalaMinimos(filho, factor);
            }
        }

        public void showMessage(Exception e)
        {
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
