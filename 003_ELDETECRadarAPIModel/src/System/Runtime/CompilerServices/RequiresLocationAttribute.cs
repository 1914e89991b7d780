using System.ComponentModel;
#pragma warning disable IDE0130
namespace System.Runtime.CompilerServices;

/// <summary>
/// Marks a parameter declared as ref readonly.
/// </summary>
[AttributeUsage(AttributeTargets.Parameter, Inherited = false)]
[EditorBrowsable(EditorBrowsableState.Never)]
#if SYSTEM_PRIVATE_CORELIB
public
#endif
sealed class RequiresLocationAttribute : Attribute;
