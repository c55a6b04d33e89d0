/*
 * Orders DesignMeshData items by comparing their Distance values with CompareTo, for example when
 * sorting bars by position.
 */
using System;
using System.Collections.Generic;
using Fensarex.StrakonInterfaces.Mesh;

namespace Fensarex.StrakonDialogs
{
    class DesignMeshDataComparer : IComparer<DesignMeshData>
    {
        #region IComparer<DesignMeshData> Members

        public int Compare(DesignMeshData x, DesignMeshData y)
        {
            return x.Distance.CompareTo(y.Distance);                        
        }

        #endregion
    }
}
