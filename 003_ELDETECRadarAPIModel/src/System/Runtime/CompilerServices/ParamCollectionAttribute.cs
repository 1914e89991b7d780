#pragma warning disable IDE0130
namespace System.Runtime.CompilerServices;

/// <summary>
/// Marks a parameter as a params collection.
/// </summary>
[AttributeUsage(AttributeTargets.Parameter, Inherited = true, AllowMultiple = false)]
#if SYSTEM_PRIVATE_CORELIB
public
#endif
sealed class ParamCollectionAttribute : Attribute;
