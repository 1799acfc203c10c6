/*
 * Text options that each carry a selected flag; FilterManager builds one for each filtered
 * property.
 */
using System.Collections.Generic;

namespace Domain.selectable
{
    public class SelectableList
    {
        public List<SelectableItem> Itens { get; set; } = new List<SelectableItem>();
    }

    public class SelectableItem
    {
        public string Texto { get; set; }
        public bool Selecionado { get; set; }
    }
}
