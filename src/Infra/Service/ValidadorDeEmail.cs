/*
 * Accepts a trimmed address with one @ and a dot before a last part that has no dot; null is
 * rejected.
 */
using System.Text.RegularExpressions;

namespace Infra.Service
{
    public static class ValidadorDeEmail
    {
        public static bool Valida(string email)
        {
            return email != null && Regex.IsMatch(email.Trim(), @"^[^@\s]+@[^@\s]+\.[^@\s.]+$");
        }
    }
}
