/*
 * Field holding a map from keys to replacement strings.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Fensarex.DialogsBase.PropertiesDialog {
	public interface IFieldWithSymbolReplacing{
		Dictionary<Keys, string> ReplacingMap { get; set; }
	}
}
