using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace GRBase.generico
{
    /// <summary>
    /// A BindingList that keeps the rows last set by Replace, AddItem and ClearAll, and shows them
    /// searched or sorted.
    /// </summary>
    public class ExtendedBindingList<T> : BindingList<T>
    {
        private List<T> itens = new List<T>();
        private string propriedadeOrdenada;
        private bool ordemDecrescente;

        public void AddItem(T item)
        {
            itens.Add(item);
            Add(item);
        }

        public void ClearAll()
        {
            itens.Clear();
            Clear();
        }

        public void Replace(List<T> novosItens)
        {
            itens = new List<T>(novosItens);
            exibe(itens);
        }

        /// <summary>
        /// Shows the kept rows whose displayed values contain the text, in any case; an empty text
        /// shows them all.
        /// </summary>
        public void Search(string texto)
        {
            if (string.IsNullOrEmpty(texto))
            {
                exibe(itens);
                return;
            }

            var propriedades = TypeDescriptor.GetProperties(typeof(T)).Cast<PropertyDescriptor>()
                .Where(p => Type.GetTypeCode(Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType) != TypeCode.Object)
                .ToList();

            exibe(itens.Where(i => propriedades.Any(p => (Convert.ToString(p.GetValue(i)) ?? string.Empty)
                .IndexOf(texto, StringComparison.CurrentCultureIgnoreCase) >= 0)).ToList());
        }

        /// <summary>
        /// Orders by the property; the same property again reverses the order.
        /// </summary>
        public void Sort(string nomeDaPropriedade)
        {
            ordemDecrescente = nomeDaPropriedade == propriedadeOrdenada && !ordemDecrescente;
            propriedadeOrdenada = nomeDaPropriedade;

            PropertyDescriptor propriedade = TypeDescriptor.GetProperties(typeof(T))[nomeDaPropriedade];
            Func<List<T>, List<T>> ordena = lista => (ordemDecrescente
                ? lista.OrderByDescending(i => propriedade.GetValue(i))
                : lista.OrderBy(i => propriedade.GetValue(i))).ToList();

            itens = ordena(itens);
            exibe(ordena(this.ToList()));
        }

        protected override void RemoveItem(int index)
        {
            itens.Remove(this[index]);
            base.RemoveItem(index);
        }

        private void exibe(List<T> linhas)
        {
            bool notifica = RaiseListChangedEvents;
            RaiseListChangedEvents = false;
            ClearItems();
            foreach (T linha in linhas)
            {
                Add(linha);
            }

            RaiseListChangedEvents = notifica;
            if (notifica)
            {
                ResetBindings();
            }
        }
    }
}
