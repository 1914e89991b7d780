#pragma warning disable IDE0130
namespace System.Runtime.CompilerServices;

/// <summary>
/// Indicates that the specified method should be called when its containing module is initialized.
/// </summary>
/// <remarks>
/// The specified method must be <see langword="static"/>, parameterless, non-generic,
/// return <see cref="void"/>, and be directly accessible from the containing module (i.e. not nested in a type).
/// </remarks>
[AttributeUsage(AttributeTargets.Method, Inherited = false)]
#if SYSTEM_PRIVATE_CORELIB
public
#endif
sealed class ModuleInitializerAttribute : Attribute;
