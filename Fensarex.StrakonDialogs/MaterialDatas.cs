/*
 * Copies the MaterialData items of a BindingList into a plain list exposed as Items. The wrappers
 * are shared with the source list, not cloned, and Items can be replaced as a whole.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Fensarex.StrakonDialogs
{
    public class MaterialDatas
    {
        public List<MaterialData> Items { get { return _items; } set { _items = value; } }

        private List<MaterialData> _items = new List<MaterialData>();

        public MaterialDatas(BindingList<MaterialData> materials)
        {
            foreach (MaterialData material in materials)
            {
                _items.Add(material);
            }
        }


    }
}
