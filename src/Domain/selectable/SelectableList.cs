using System;
using System.Collections.Generic;

namespace Domain.selectable
{
    [Serializable]
    public class SelectableList
    {
        public List<SelectableItem> Itens { get; set; } = new List<SelectableItem>();
    }

    [Serializable]
    public class SelectableItem
    {
        public string Texto { get; set; }
        public bool Selecionado { get; set; }
    }
}
