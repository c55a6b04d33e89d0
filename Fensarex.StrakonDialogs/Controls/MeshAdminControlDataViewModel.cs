/*
 * Holds the bindable Items list for one MeshType. The constructor picks the wrapper and properties
 * model types for that MeshType. MeshAdminData must be assigned before AddItem or FillItems is
 * called, because both read from it. FillItems clears Items and rebuilds it, wrapping each core
 * object in a new wrapper. AddItem stores the new object in MeshAdminData and then calls
 * FillItems, so Items matches MeshAdminData after either call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Fensarex.StrakonInterfaces.MeshAdmin;
using Fensarex.StrakonInterfaces.Core;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Fensarex.Util;
using Fensarex.DialogsBase;
using Fensarex.StrakonDialogs;


namespace Fensarex.StrakonDialogs.Controls
{
    public class MeshAdminControlDataViewModel
    {
        public MeshType MeshType { get; private set; }
        public Type PropertiesModelType { get; private set; }
        public Type CoreObjectWrapperType { get; private set; }
        public MeshAdminData MeshAdminData { get; set; }
        public IBindingList Items { get; private set; }

        /// <summary>
        /// Supporters are shown through their own wrapper and properties model, the three mesh
        /// kinds through the mesh ones.
        /// </summary>
        public MeshAdminControlDataViewModel(MeshType meshType)
        {
            MeshType = meshType;
            // Every MeshType other than Supporters takes the mesh branch.
            if (meshType == MeshType.Supporters)
            {
                PropertiesModelType = typeof(SupporterPropertyModel);
                CoreObjectWrapperType = typeof(SupporterDataPresentationWrapper);
                Items = new SortableBindingList<SupporterDataPresentationWrapper>();
            }
            else
            {
                PropertiesModelType = typeof(MeshPropertyModel);
                CoreObjectWrapperType = typeof(MeshDataPresentationWrapper);
                Items = new SortableBindingList<MeshDataPresentationWrapper>();
            }
        }


        /// <summary>
        /// MeshData goes into the meshes and SupporterData into the supporters. Any other object
        /// goes into neither, yet both lists are still written back and Items is still rebuilt.
        /// </summary>
        public void AddItem(StrakonInterfaces.Core.Object value)
        {
            // ToList copies each sequence into a new list; the copies, with the appended item, are
            // what SetMeshes and SetSupporters receive.
            List<MeshData> meshes = MeshAdminData.GetMeshes().ToList();
            List<SupporterData> supporters = MeshAdminData.GetSupporters().ToList();
            if (value is MeshData)
                meshes.Add(value as MeshData);
            else if (value is SupporterData)
                supporters.Add(value as SupporterData);

            MeshAdminData.SetMeshes(meshes);
            MeshAdminData.SetSupporters(supporters);

            FillItems();
        }

        public void FillItems()
        {
            // Clearing first means each call replaces the content instead of appending, and
            // wrappers from the previous call are dropped.
            Items.Clear();

            System.Collections.IEnumerable coreItems = null;
            // The three mesh kinds pass their own MeshType to GetSubsetMeshes; Supporters read
            // GetSupporters.
            switch (MeshType)
            {
                case MeshType.DesignedMesh:
                case MeshType.SpecialMesh:
                case MeshType.StandardMesh:
                    coreItems = MeshAdminData.GetSubsetMeshes(MeshType);
                    break;
                case MeshType.Supporters:
                    coreItems = MeshAdminData.GetSupporters();
                    break;
            }

            foreach (StrakonInterfaces.Core.Object item in coreItems)
            {
                // CoreObjectWrapperType was fixed in the constructor to match MeshType.
                // Activator.CreateInstance needs a public parameterless constructor on it.
                var tmp = (ICoreObjectWrapper)Activator.CreateInstance(CoreObjectWrapperType);
                // AdminDataUnit is set before DataSource because the DataSource setter immediately
                // calls FromModelToView, and the mesh wrapper converts lengths into AdminDataUnit
                // there.
                tmp.AdminDataUnit = MeshAdminData.Unit;
                tmp.DataSource = item;
                Items.Add(tmp);
            }
        }
    }
}
