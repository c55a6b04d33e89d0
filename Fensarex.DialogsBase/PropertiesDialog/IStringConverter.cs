using System;

namespace Fensarex.DialogsBase.PropertiesDialog {
    /// <summary>
    /// Converts between string and T.
    /// Can be used for passing information as string to dialogs 
    /// and getting information as string from dialogs.
    /// </summary>
    /// <typeparam name="T">Type of the converted value</typeparam>
    public interface IStringConverter<T> {
        /// <summary>
        /// Parses a string and returns an object of type T.
        /// </summary>
        /// <param name="s">String to parse</param>
        T Parse(string s);
        /// <summary>
        /// Returns the string of an object of type T.
        /// </summary>
        string ToString(T t);
    }
}
