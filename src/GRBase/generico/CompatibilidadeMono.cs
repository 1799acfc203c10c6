using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GRBase.generico
{
    /// <summary>
    /// What the forms' bases do under Mono to behave as under .NET; elsewhere nothing.
    /// </summary>
    public static class CompatibilidadeMono
    {
        private static readonly bool mono = Type.GetType("Mono.Runtime") != null;

        /// <summary>
        /// Mono scales the controls to the font but not their minimum sizes, which would then keep an
        /// auto-sized dialog narrower than its scaled contents.
        /// </summary>
        public static void EscalaMinimos(Control control, SizeF factor)
        {
            if (!mono)
            {
                return;
            }

            foreach (Control item in new[] { control }.Concat(controles(control)))
            {
                item.MinimumSize = new Size((int)Math.Round(item.MinimumSize.Width * factor.Width), (int)Math.Round(item.MinimumSize.Height * factor.Height));
            }
        }

        /// <summary>
        /// Once the form has loaded: Mono's bindings do not follow INotifyPropertyChanged, so each
        /// binding of the form reads its value again when its source notifies its property; and Mono
        /// does not size the grid columns set to fit their cells, so they are sized whenever the
        /// grid's list or its visible columns change, and the columns that fill the rest follow.
        /// </summary>
        public static void AoCarregar(Control form)
        {
            if (!mono)
            {
                return;
            }

            var bindings = controles(form).SelectMany(c => c.DataBindings.Cast<Binding>()).ToList();
            foreach (var fonte in bindings.Select(b => b.DataSource).OfType<INotifyPropertyChanged>().Distinct())
            {
                fonte.PropertyChanged += (sender, e) =>
                {
                    foreach (Binding binding in bindings.Where(b => b.DataSource == fonte && b.BindingMemberInfo.BindingField == e.PropertyName))
                    {
                        binding.ReadValue();
                    }
                };
            }

            foreach (DataGridView grid in controles(form).OfType<DataGridView>())
            {
                IBindingList lista = null;
                ListChangedEventHandler ajusta = (sender, e) => ajustaColunas(grid);
                EventHandler acompanha = (sender, e) =>
                {
                    if (lista != null)
                    {
                        lista.ListChanged -= ajusta;
                    }

                    lista = grid.DataSource as IBindingList;
                    if (lista != null)
                    {
                        lista.ListChanged += ajusta;
                    }

                    ajustaColunas(grid);
                };
                grid.DataSourceChanged += acompanha;

                // Showing or hiding a column only invalidates the grid under Mono, so the columns
                // are sized again when the grid is invalidated with other columns visible.
                string visiveis = colunasVisiveis(grid);
                grid.Invalidated += (sender, e) =>
                {
                    string agora = colunasVisiveis(grid);
                    if (agora != visiveis)
                    {
                        visiveis = agora;
                        ajustaColunas(grid);
                    }
                };
                acompanha(grid, EventArgs.Empty);
            }
        }

        private static void ajustaColunas(DataGridView grid)
        {
            foreach (DataGridViewColumn coluna in grid.Columns.Cast<DataGridViewColumn>()
                .Where(c => c.Visible && (c.InheritedAutoSizeMode == DataGridViewAutoSizeColumnMode.AllCells || c.InheritedAutoSizeMode == DataGridViewAutoSizeColumnMode.DisplayedCells)))
            {
                grid.AutoResizeColumn(coluna.Index, coluna.InheritedAutoSizeMode);
            }

            grid.PerformLayout();
        }

        private static string colunasVisiveis(DataGridView grid)
        {
            return string.Join(",", grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.Index));
        }

        private static IEnumerable<Control> controles(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(controles(c)));
        }
    }
}
