/*
 * Declares a contract for types that expose one IntPtr through a getter-only property.
 */
using System;


public interface IHasSharedPtr
{
   /// <summary>
   /// Callers can only read this value through the interface, never assign it.
   /// </summary>
   IntPtr SharedPtr { get;}
}
