using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Domain.selectable;

namespace Domain.service
{
    /// <summary>
    /// Filters a copy of the original data by the values chosen for each property, each value as
    /// the grid shows it: a date without its time of day.
    /// </summary>
    public class FilterManager<T>
    {
        private List<T> originalData = new List<T>();
        private readonly Dictionary<string, SelectableList> opcoes = new Dictionary<string, SelectableList>();

        public List<T> FilteredData { get; private set; } = new List<T>();

        /// <summary>
        /// Keeps a copy of the data; each property's options are rebuilt from it, and a value left
        /// unselected before stays unselected.
        /// </summary>
        public void ReplaceOriginalData(IEnumerable<T> dados)
        {
            originalData = dados.ToList();
            foreach (var opcao in opcoes)
            {
                var desmarcados = opcao.Value.Itens.Where(i => !i.Selecionado).Select(i => i.Texto).ToList();
                opcao.Value.Itens = criaItens(opcao.Key, texto => !desmarcados.Contains(texto));
            }

            ApplyFilters();
        }

        /// <summary>
        /// The distinct values of the property over the original data, all selected at first; the same
        /// instance each time.
        /// </summary>
        public SelectableList GetOptions(string propriedade)
        {
            if (!opcoes.TryGetValue(propriedade, out SelectableList lista))
            {
                lista = new SelectableList { Itens = criaItens(propriedade, texto => true) };
                opcoes.Add(propriedade, lista);
            }

            return lista;
        }

        public void ApplyFilters()
        {
            FilteredData = originalData.Where(item => opcoes.All(o =>
            {
                string texto = textoDe(valorDe(item, o.Key));
                return o.Value.Itens.Any(i => i.Selecionado && i.Texto == texto);
            })).ToList();
        }

        public bool IsFiltered(string propriedade)
        {
            return opcoes.TryGetValue(propriedade, out SelectableList lista) && lista.Itens.Any(i => !i.Selecionado);
        }

        private List<SelectableItem> criaItens(string propriedade, Func<string, bool> selecionado)
        {
            return originalData.Select(item => valorDe(item, propriedade)).OrderBy(v => v).Select(textoDe).Distinct()
                .Select(texto => new SelectableItem { Texto = texto, Selecionado = selecionado(texto) }).ToList();
        }

        private static string textoDe(object valor)
        {
            return valor is DateTime data ? data.ToString("dd/MM/yyyy") : Convert.ToString(valor);
        }

        private static object valorDe(T item, string propriedade)
        {
            return TypeDescriptor.GetProperties(typeof(T))[propriedade].GetValue(item);
        }
    }
}
