/*
 * Attribute that attaches a Descricao string to a single field once, not inherited, set through
 * the primary constructor.
 */
using System;

[AttributeUsage(AttributeTargets.Field, Inherited = false, AllowMultiple = false)]
internal sealed class EnumDescricaoAttribute(string descricao) : Attribute
{
    public string Descricao { get; } = descricao;
}
