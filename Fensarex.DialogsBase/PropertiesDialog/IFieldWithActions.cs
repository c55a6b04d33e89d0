/*
 * Field carrying a list of ActionDescriptor entries and an editable switch.
 */
using System.Collections.Generic;

namespace Fensarex.DialogsBase.PropertiesDialog{
	public interface IFieldWithActions{
        IList<ActionDescriptor> ActionDescriptors { get; set; }
        bool Editable { get; set; }
	}
}
