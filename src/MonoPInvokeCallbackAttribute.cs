using System;

/// <summary>
/// A delegate can only be marshaled from native to managed code if the method
/// that it represents has the <code>MonoPInvokeCallbackAttribute</code>. We
/// should apply this attribute to all methods that will be called by native
/// code. For more information see the
/// <a href="http://www.mono-project.com/Interop_with_Native_Libraries#Delegates_and_Callbacks">Mono
/// documentation on interop</a>.
/// </summary>
public sealed class MonoPInvokeCallbackAttribute : Attribute {
  /// <param name="type">
  /// The type of the delegate that the attributed method will match.
  /// </param>
  public MonoPInvokeCallbackAttribute(Type type) { }
}
