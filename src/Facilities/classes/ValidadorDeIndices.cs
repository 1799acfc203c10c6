/*
 * Guards record operations on the selected row indexes: it throws when none is selected, or when
 * apenasUm is set and more than one is.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Facilities.classes
{
    public static class ValidadorDeIndices
    {
        public static void Valida(IEnumerable<int> indices, bool apenasUm = false)
        {
            if (!indices.Any())
            {
                throw new Exception("Nenhum registro selecionado!");
            }

            if (apenasUm && indices.Count() > 1)
            {
                throw new Exception("Para esta operação selecione apenas um registro!");
            }
        }
    }
}
