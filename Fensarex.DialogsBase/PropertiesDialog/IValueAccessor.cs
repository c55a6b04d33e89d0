namespace Fensarex.DialogsBase.PropertiesDialog {
    /// <summary>
    /// Provides access to a value member.
    /// </summary>
    public interface IValueAccessor<T> {
        /// <summary>
        /// Read and write access to the wrapped value.
        /// </summary>
        T Value { get; set; }
    }
}
