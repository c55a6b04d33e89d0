/*
 * Field whose editability can be switched on or off.
 */
namespace Fensarex.DialogsBase.PropertiesDialog
{
    public interface IFieldWithOptionalUserRigths
    {
        bool Editable { get; set; }
    }
}
