using System;

namespace Fensarex.StrakonDialogs
{
    /// <summary>
    /// What a data list dialog lets the user do: Input adds and deletes rows, LoadFromFile opens a
    /// file, Edit changes the values.
    /// </summary>
    [Flags]
    public enum DialogOptions
    {
        None = 0,
        Input = 1,
        LoadFromFile = 2,
        Edit = 4
    }
}
