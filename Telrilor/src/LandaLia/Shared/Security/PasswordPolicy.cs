/*
 * Five settings a password must meet: four character-class flags and an int MinimumLength; nothing
 * here checks a password against them.
 */
using System;

namespace LandaLia.Shared.Security
{
    public class PasswordPolicy
    {
        public Boolean LowerCase { get; set; }
        public Boolean UpperCase { get; set; }
        public Boolean Digits { get; set; }
        public Boolean Symbols { get; set; }
        public int MinimumLength { get; set; }
    }
}
